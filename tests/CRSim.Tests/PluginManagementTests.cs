/*
 * Exercises PluginService and the plugin management view model against a temporary plugins folder
 * and the test server's repository. NewService loads plugins when created, so a fresh service
 * shows what is on disk at that moment. The tests cover online install and later loading, packing
 * and local install, search and author filters, uninstall marking and cancelling, refusing a
 * package without a manifest, and plugins that fail to load.
 */
using System.IO.Compression;
using CRSim.Core.Models.Plugin;
using CRSim.Core.Services;
using CRSim.ViewModels;

namespace CRSim.Tests;

[Collection("server")]
public class PluginManagementTests(StubServerFixture server)
{
    private readonly string _pluginsFolder = Paths.NewTempDirectory();
    private readonly ScriptedDialogs _dialogs = new();

    private PluginService NewService(string? folder = null)
    {
        // The trailing slash keeps relative paths under repository/ when combined with the base
        // address.
        var service = new PluginService(folder ?? _pluginsFolder, new HttpClient { BaseAddress = new Uri(server.BaseAddress, "repository/") });
        service.LoadPlugins();
        return service;
    }

    private PluginInfo InstallSample()
    {
        // Extracting the sample package gives an installed plugin folder without going through the
        // view model.
        ZipFile.ExtractToDirectory(Paths.SamplePackage, Path.Combine(_pluginsFolder, "sample-style"));
        return Assert.Single(NewService().Plugins);
    }

    [Fact]
    public async Task OnlinePluginIsInstalledLoadedPackedAndInstalledFromFile()
    {
        var viewModel = new PluginManagementPageViewModel(NewService(), _dialogs);
        // Shows the repository list, where the sample is not yet installed.
        await viewModel.ShowSourceAsync(true);
        var online = Assert.Single(viewModel.FilteredPlugins);
        Assert.Equal(PluginLoadStatus.NotLoaded, online.LoadStatus);

        List<double> progress = [];
        online.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(PluginInfo.DownloadProgress)) progress.Add(online.DownloadProgress); };
        viewModel.SelectedPlugin = online;
        await viewModel.InstallPluginOnlineCommand.ExecuteAsync(null);
        Assert.True(online.RestartRequired);
        // The last two progress values show the download reaching 100 and then resetting to 0.
        Assert.Equal([100, 0], progress[^2..]);

        // A new service loads the installed plugin; the running one only flags a restart.
        var installed = Assert.Single(NewService().Plugins);
        Assert.Equal(PluginLoadStatus.Loaded, installed.LoadStatus);
        Assert.Equal("SampleStyle", installed.Style!.GetType().Name);
        Assert.True(File.Exists(installed.RealIconPath));

        var package = Path.Combine(Paths.NewTempDirectory(), "packed.zip");
        viewModel.SelectedPlugin = installed;
        // The plugin is marked for uninstall before packing, and packing still produces a package.
        viewModel.UninstallPluginCommand.Execute(null);
        _dialogs.Answers.Enqueue(package);
        await viewModel.PackPluginCommand.ExecuteAsync(null);
        var otherFolder = Paths.NewTempDirectory();
        var other = new PluginManagementPageViewModel(NewService(otherFolder), _dialogs);
        _dialogs.Answers.Enqueue(package);
        await other.InstallPluginLocalCommand.ExecuteAsync(null);
        Assert.Equal(PluginLoadStatus.Loaded, Assert.Single(NewService(otherFolder).Plugins).LoadStatus);
    }

    [Fact]
    public async Task SearchAndAuthorFilterTheList()
    {
        var service = NewService();
        service.Plugins.AddRange([
            new PluginInfo { Manifest = new() { Name = "Platform screen", Description = "Departures", Author = "Li" } },
            new PluginInfo { Manifest = new() { Name = "Hall board", Description = "Large PLATFORM board", Author = "Wang" } },
            new PluginInfo { Manifest = new() { Name = "Clock", Description = "Time", Author = "Li" } }]);
        var viewModel = new PluginManagementPageViewModel(service, _dialogs);
        await viewModel.ShowSourceAsync(false);
        // Each author appears once in the filter list.
        Assert.Equal(["Li", "Wang"], viewModel.Authors);

        // Matching ignores case and covers the name and the description: "Hall board" matches only
        // through its description.
        viewModel.SearchText = "platform";
        viewModel.SearchCommand.Execute(null);
        Assert.Equal(["Platform screen", "Hall board"], viewModel.FilteredPlugins.Select(p => p.Manifest.Name));

        // The author filter narrows the search result further.
        viewModel.SelectedAuthor = "Wang";
        viewModel.SearchCommand.Execute(null);
        Assert.Equal("Hall board", Assert.Single(viewModel.FilteredPlugins).Manifest.Name);
    }

    [Fact]
    public async Task UninstallMarksTheFolderUntilCancelledAndTheNextLoadDeletesIt()
    {
        InstallSample();
        var viewModel = new PluginManagementPageViewModel(NewService(), _dialogs);
        await viewModel.ShowSourceAsync(false);
        viewModel.SelectedPlugin = Assert.Single(viewModel.FilteredPlugins);
        viewModel.UninstallPluginCommand.Execute(null);
        Assert.True(viewModel.SelectedPlugin.IsUninstalling && viewModel.SelectedPlugin.RestartRequired);
        viewModel.CancelUninstallPluginCommand.Execute(null);
        // Cancelling clears both flags, and the folder still loads.
        Assert.False(viewModel.SelectedPlugin.IsUninstalling || viewModel.SelectedPlugin.RestartRequired);
        Assert.Single(NewService().Plugins);

        await viewModel.ShowSourceAsync(true);
        viewModel.SelectedPlugin = Assert.Single(viewModel.FilteredPlugins);
        viewModel.UninstallPluginCommand.Execute(null);
        // Uninstall leaves a marker file; the next load deletes the folder and lists nothing.
        Assert.True(File.Exists(Path.Combine(_pluginsFolder, "sample-style", ".uninstall")));
        Assert.Empty(NewService().Plugins);
        Assert.Empty(Directory.GetDirectories(_pluginsFolder));
    }

    [Fact]
    public async Task PackageWithoutManifestIsRefused()
    {
        var source = Paths.NewTempDirectory();
        File.WriteAllText(Path.Combine(source, "readme.txt"), "no manifest");
        var package = Path.Combine(Paths.NewTempDirectory(), "bad.zip");
        ZipFile.CreateFromDirectory(source, package);
        var viewModel = new PluginManagementPageViewModel(NewService(), _dialogs);

        _dialogs.Answers.Enqueue(package);
        await viewModel.InstallPluginLocalCommand.ExecuteAsync(null);

        // The refusal names the missing manifest, and nothing is extracted.
        Assert.Contains("manifest", Assert.Single(_dialogs.Messages));
        Assert.Empty(Directory.GetDirectories(_pluginsFolder));
    }

    [Fact]
    public void PluginThatFailsToLoadStaysListedWithAnError()
    {
        var folder = Path.Combine(_pluginsFolder, "sample-style");
        ZipFile.ExtractToDirectory(Paths.SamplePackage, folder);
        // A corrupt assembly and a folder without a manifest must both stay listed with a Failed
        // status.
        File.WriteAllText(Path.Combine(folder, "SampleStylePlugin.dll"), "not an assembly");
        Directory.CreateDirectory(Path.Combine(_pluginsFolder, "folder-without-manifest"));

        var plugins = NewService().Plugins;

        Assert.Equal(2, plugins.Count);
        Assert.All(plugins, plugin => Assert.Equal(PluginLoadStatus.Failed, plugin.LoadStatus));
        Assert.Contains(plugins, plugin => plugin.Manifest.Name == "Sample style");
    }
}
