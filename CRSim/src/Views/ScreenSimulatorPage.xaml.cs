/*
 * Screen simulator page that takes its view model from the application's dependency injection
 * container and uses it as the binding source.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CRSim.Views;
public sealed partial class ScreenSimulatorPage : Page
{
    public ViewModels.ScreenSimulatorPageViewModel ViewModel { get; }
    = App.AppHost.Services.GetService<ViewModels.ScreenSimulatorPageViewModel>();

    public ScreenSimulatorPage()
    {
        InitializeComponent();
        // ViewModel's initializer runs before this constructor body, so it is already resolved
        // here; GetService returns null when the type isn't registered.
        DataContext = ViewModel;
    }
}
