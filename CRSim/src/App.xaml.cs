/*
 * The constructor builds a generic host with single instances of StationService, PluginService and
 * TimetableApiClient. The two HTTP clients take their base addresses from configuration. The host
 * also registers the dialog and window services and the page view models, which are created anew
 * on each request. OnLaunched then loads plugins before creating the main window.
 */
using CRSim.Core.Services;
using CRSim.Services;
using CRSim.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Xaml;

namespace CRSim;

public partial class App : Application
{
    public static IHost AppHost { get; private set; } = null!;

    /// <summary>The main window; file pickers are initialised with its handle.</summary>
    public static Window MainWindow { get; private set; } = null!;

    public App()
    {
        InitializeComponent();
        // The content root is the app folder, so the default builder reads appsettings.json from
        // beside the executable.
        AppHost = Host.CreateDefaultBuilder()
            .UseContentRoot(AppContext.BaseDirectory)
            .ConfigureServices((context, services) =>
            {
                var settings = context.Configuration;
                services.AddSingleton(new StationService());
                // A missing PluginRepository or TimetableApi setting passes null to the Uri
                // constructor, which throws at startup.
                services.AddSingleton(new PluginService(repository: new HttpClient { BaseAddress = new Uri(settings["PluginRepository"]!) }));
                services.AddSingleton(new TimetableApiClient(new HttpClient { BaseAddress = new Uri(settings["TimetableApi"]!) }));
                services.AddSingleton<IDialogService, DialogService>();
                services.AddSingleton<IWindowService, WindowService>();
                services.AddTransient<StationManagementPageViewModel>();
                services.AddTransient<ScreenSimulatorPageViewModel>();
                services.AddTransient<PluginManagementPageViewModel>();
            })
            .Build();
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        // Plugins are loaded before the window exists, so pages find the list already filled.
        AppHost.Services.GetRequiredService<PluginService>().LoadPlugins();
        MainWindow = new MainWindow();
        MainWindow.Activate();
    }
}
