/*
 * Pulls the page's view model from the app's service container, binds it as the data context, and
 * hands the page's XamlRoot to the dialog service once loaded.
 */
using CRSim.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CRSim.Services;

namespace CRSim.Views;

public sealed partial class PluginManagementPage : Page
{
    public PluginManagementPageViewModel ViewModel { get; } = App.AppHost.Services.GetService<PluginManagementPageViewModel>()!;

    public PluginManagementPage()
    {
        this.InitializeComponent();
        DataContext = ViewModel;
    }

    private void SelectorBar_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
    }


    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        // XamlRoot is only set after the page joins the visual tree, so this runs in Loaded rather
        // than the constructor.
        App.AppHost.Services.GetService<IDialogService>()!.XamlRoot = XamlRoot;
    }
}
