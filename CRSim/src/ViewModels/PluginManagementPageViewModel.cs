/*
 * Backs the plugin page. _current holds either PluginService's installed list or the repository
 * index, and ShowCurrent rebuilds the author choices and the filtered list from it. Switching
 * source clears the author filter and refreshes. Install, pack and uninstall act on SelectedPlugin
 * and show any exception in a message dialog. Installs and uninstalls change only files and flags;
 * they take effect after Restart.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CRSim.Core.Models.Plugin;
using CRSim.Core.Services;
using CRSim.Services;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.AppLifecycle;

namespace CRSim.ViewModels;

public partial class PluginManagementPageViewModel : ObservableObject
{
    private readonly PluginService _plugins;
    private readonly IDialogService _dialogs;
    /// <summary>
    /// The unfiltered source: for installed plugins this is PluginService's own list, not a copy.
    /// </summary>
    private List<PluginInfo> _current;
    /// <summary>
    /// Tells Refresh which source to read.
    /// </summary>
    private bool _online;

    public string PageTitle => "Plugin management";

    [ObservableProperty]
    public partial PluginInfo? SelectedPlugin { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<PluginInfo> FilteredPlugins { get; set; } = [];

    [ObservableProperty]
    public partial string SearchText { get; set; } = "";

    [ObservableProperty]
    public partial List<string> Authors { get; set; } = [];

    [ObservableProperty]
    public partial string? SelectedAuthor { get; set; }

    public PluginManagementPageViewModel(PluginService plugins, IDialogService dialogs)
    {
        _plugins = plugins;
        _dialogs = dialogs;
        _current = plugins.Plugins;
        ShowCurrent();
    }

    [RelayCommand]
    private void PluginSelected(SelectionChangedEventArgs e) => SelectedPlugin = e.AddedItems.FirstOrDefault() as PluginInfo;

    /// <summary>Name or description contains the search text, ignoring case; author equal to the chosen one.</summary>
    [RelayCommand]
    private void Search() => FilteredPlugins = [.. _current.Where(p =>
        (p.Manifest.Name.Contains(SearchText, StringComparison.OrdinalIgnoreCase)
            || p.Manifest.Description.Contains(SearchText, StringComparison.OrdinalIgnoreCase))
        && (SelectedAuthor is null || p.Manifest.Author == SelectedAuthor))];

    /// <summary>
    /// Runs after every source change, so the authors and matches follow _current.
    /// </summary>
    private void ShowCurrent()
    {
        Authors = [.. _current.Select(p => p.Manifest.Author).Distinct()];
        Search();
    }

    /// <summary>
    /// The selector item whose text is Online chooses the repository; any other item, or none,
    /// chooses installed plugins.
    /// </summary>
    [RelayCommand]
    private Task SourceSelected(SelectorBarItem? item) => ShowSourceAsync(item?.Text == "Online");

    /// <summary>Lists the installed plugins, or the repository's.</summary>
    public async Task ShowSourceAsync(bool online)
    {
        _online = online;
        // Cleared because each source has its own authors.
        SelectedAuthor = null;
        await Refresh();
    }

    [RelayCommand]
    private async Task Refresh()
    {
        try
        {
            // On failure, the message is shown and the page lists nothing rather than the previous
            // source.
            _current = _online ? await _plugins.GetOnlinePluginsAsync() : _plugins.Plugins;
        }
        catch (Exception ex)
        {
            _current = [];
            await _dialogs.ShowMessageAsync("Plugin repository", ex.Message);
        }
        ShowCurrent();
    }

    [RelayCommand]
    private void OpenPluginFolder()
    {
        // Creating the folder first lets Explorer open it even before any plugin is installed.
        Directory.CreateDirectory(_plugins.PluginsFolder);
        Process.Start("explorer.exe", _plugins.PluginsFolder);
    }

    [RelayCommand]
    private async Task InstallPluginLocal()
    {
        if (await _dialogs.PickOpenFileAsync(".zip") is not { } path)
            return;
        try
        {
            var manifest = _plugins.InstallFromFile(path);
            // The installed list is not updated; the new plugin is loaded at the next start.
            await _dialogs.ShowMessageAsync("Plugin installed", $"{manifest.Name} is loaded at the next start.");
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Install failed", ex.Message);
        }
    }

    [RelayCommand]
    private async Task InstallPluginOnline()
    {
        // The plugin is captured when the command starts, so progress and flags go to it even if
        // the selection changes during the download.
        var plugin = SelectedPlugin!;
        try
        {
            // DownloadProgress receives values from 0 to 100 while the package downloads.
            await _plugins.InstallOnlineAsync(plugin, progress => plugin.DownloadProgress = progress);
            plugin.RestartRequired = true;
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Install failed", ex.Message);
        }
        finally
        {
            // The bar returns to 0 whether the install succeeded or failed.
            plugin.DownloadProgress = 0;
        }
    }

    [RelayCommand]
    private async Task PackPlugin()
    {
        var plugin = SelectedPlugin!;
        if (await _dialogs.PickSaveFileAsync(".zip", plugin.Manifest.Id) is not { } path)
            return;
        try
        {
            _plugins.Pack(plugin, path);
        }
        catch (Exception ex)
        {
            await _dialogs.ShowMessageAsync("Pack failed", ex.Message);
        }
    }

    [RelayCommand]
    private void UninstallPlugin()
    {
        _plugins.MarkForUninstall(SelectedPlugin!);
        // The mark file and the flags change together; the folder is deleted by LoadPlugins after
        // a restart.
        SelectedPlugin!.IsUninstalling = SelectedPlugin.RestartRequired = true;
    }

    [RelayCommand]
    private void CancelUninstallPlugin()
    {
        _plugins.UnmarkForUninstall(SelectedPlugin!);
        // Removing the mark before a restart keeps the plugin.
        SelectedPlugin!.IsUninstalling = SelectedPlugin.RestartRequired = false;
    }

    /// <summary>
    /// Relaunches the app with no arguments, so LoadPlugins runs again and applies pending installs
    /// and uninstalls.
    /// </summary>
    [RelayCommand]
    private void Restart() => AppInstance.Restart("");
}
