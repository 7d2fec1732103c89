/*
 * The window draws its own title bar from AppTitleBar and replaces the frame's page whenever the
 * navigation selection changes, choosing the page by the item's Tag.
 */
using CRSim.Views;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CRSim;

public sealed partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        ExtendsContentIntoTitleBar = true;
        SetTitleBar(AppTitleBar);
    }

    private void NavigationView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        // Any other tag, or a selection that is not a NavigationViewItem, opens the station page.
        var page = (args.SelectedItem as NavigationViewItem)?.Tag switch
        {
            "ScreenSimulatorPage" => typeof(ScreenSimulatorPage),
            "PluginManagementPage" => typeof(PluginManagementPage),
            _ => typeof(StationManagementPage)
        };
        ContentFrame.Navigate(page);
    }
}
