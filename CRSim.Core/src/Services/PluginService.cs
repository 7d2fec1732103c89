/*
 * Manages plugin folders on disk and a remote repository of packages. LoadPlugins rebuilds the
 * Plugins list by scanning PluginsFolder. It first deletes folders that carry an uninstall mark.
 * It then loads each remaining folder into its own load context and creates its style object,
 * recording any failure as Failed rather than throwing. Installing, from a download or a local
 * zip, extracts the package into a folder named by the manifest's Id and removes any mark, but it
 * leaves Plugins untouched, so the new files are seen only by the next LoadPlugins. Marking and
 * unmarking only write or delete the mark file.
 */
using System.IO.Compression;
using System.Net.Http.Json;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json;
using CRSim.Core.Models;
using CRSim.Core.Models.Plugin;

namespace CRSim.Core.Services;

/// <summary>
/// Loads, lists, installs, packs and uninstalls plugins. A plugin is a folder under PluginsFolder with
/// manifest.json, icon.png, for a screen style style.json, and its assembly.
/// </summary>
public class PluginService(string? pluginsFolder = null, HttpClient? repository = null)
{
    private const string ManifestFile = "manifest.json";
    private const string StyleInfoFile = "style.json";
    private const string IconFile = "icon.png";
    /// <summary>
    /// Only the presence of this empty file matters, not its content: it marks the folder for
    /// deletion at the next load.
    /// </summary>
    private const string UninstallMark = ".uninstall";

    /// <summary>
    /// When the constructor is given null, this falls back to CRSim\Plugins under the local
    /// application data folder.
    /// </summary>
    public string PluginsFolder { get; } = pluginsFolder ?? Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CRSim", "Plugins");

    /// <summary>
    /// Filled only by LoadPlugins; install, mark and unmark calls leave it as it is.
    /// </summary>
    public List<PluginInfo> Plugins { get; } = [];

    /// <summary>Deletes the folders marked for uninstall, then loads the others.</summary>
    public void LoadPlugins()
    {
        // Clearing first lets a later call rebuild the list instead of appending duplicates; a
        // missing folder leaves the list empty.
        Plugins.Clear();
        if (!Directory.Exists(PluginsFolder))
            return;
        foreach (var folder in Directory.GetDirectories(PluginsFolder))
        {
            // A marked folder is removed with all its contents and never listed.
            if (File.Exists(Path.Combine(folder, UninstallMark)))
                Directory.Delete(folder, true);
            else
                Plugins.Add(Load(folder));
        }
    }

    private static PluginInfo Load(string folder)
    {
        // These are set before the try, so a plugin that fails to load still carries its folder
        // and icon path.
        var plugin = new PluginInfo
        {
            Directory = folder,
            RealIconPath = Path.Combine(folder, IconFile)
        };
        try
        {
            // A missing or malformed manifest throws and ends in Failed, with Manifest left as the
            // empty default.
            plugin.Manifest = ReadManifest(File.ReadAllText(Path.Combine(folder, ManifestFile)));
            var styleInfo = Path.Combine(folder, StyleInfoFile);
            // style.json is optional; without it StyleInfo stays null.
            if (File.Exists(styleInfo))
                plugin.StyleInfo = JsonSerializer.Deserialize(File.ReadAllText(styleInfo), JsonContextWithCamelCase.Default.StyleInfo);
            // Each plugin gets its own load context, which resolves the plugin's dependencies from
            // paths relative to its main assembly.
            var assembly = new PluginLoadContext(Path.Combine(folder, plugin.Manifest.Assembly))
                .LoadFromAssemblyPath(Path.Combine(folder, plugin.Manifest.Assembly));
            // First throws when there is no concrete IStylePlugin type, which ends in Failed; with
            // several such types, the first one GetTypes returns is used.
            var styleType = assembly.GetTypes().First(t => typeof(IStylePlugin).IsAssignableFrom(t) && !t.IsAbstract);
            plugin.Style = (IStylePlugin)Activator.CreateInstance(styleType)!;
            plugin.LoadStatus = PluginLoadStatus.Loaded;
        }
        catch (Exception)
        {
            // Any exception (file, JSON, assembly or constructor) is swallowed; the plugin is
            // still listed, with Failed.
            plugin.LoadStatus = PluginLoadStatus.Failed;
        }
        return plugin;
    }

    /// <summary>
    /// A JSON null would give a null manifest, so it is turned into an exception instead.
    /// </summary>
    private static PluginManifest ReadManifest(string json) =>
        JsonSerializer.Deserialize(json, JsonContextWithCamelCase.Default.PluginManifest)
        ?? throw new InvalidDataException("The plugin's manifest is empty.");

    /// <summary>The repository's index; an installed plugin is given as the installed one.</summary>
    public async Task<List<PluginInfo>> GetOnlinePluginsAsync()
    {
        // A null body becomes an empty list; an HTTP failure, or no repository at all, throws to
        // the caller.
        var manifests = await Repository.GetFromJsonAsync("index.json", JsonContextWithCamelCase.Default.ListPluginManifest) ?? [];
        // Matching by Id returns the installed PluginInfo itself, so its folder and load status
        // show in the online list. Others get an icon URL such as icons/clock.png resolved against
        // the repository's base address.
        return [.. manifests.Select(m => Plugins.Find(p => p.Manifest.Id == m.Id) ?? new PluginInfo
        {
            Manifest = m,
            RealIconPath = new Uri(Repository.BaseAddress!, $"icons/{m.Id}.png").ToString()
        })];
    }

    /// <summary>
    /// Throws when the property is first used, not at construction, if the service was made without
    /// a repository client.
    /// </summary>
    private HttpClient Repository => repository ?? throw new InvalidOperationException("No plugin repository is set.");

    /// <summary>Downloads the plugin's package, reporting progress from 0 to 100, and installs it.</summary>
    public async Task InstallOnlineAsync(PluginInfo plugin, Action<int> progress)
    {
        // ResponseHeadersRead returns once the headers arrive, so the body can be read in chunks
        // and progress reported.
        using var response = await Repository.GetAsync($"packages/{plugin.Manifest.Id}.zip", HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();
        // Without a Content-Length header, total is 0 and no progress is reported.
        var total = response.Content.Headers.ContentLength ?? 0;
        using var download = new MemoryStream();
        await using (var stream = await response.Content.ReadAsStreamAsync())
        {
            var buffer = new byte[81920];
            int read;
            while ((read = await stream.ReadAsync(buffer)) > 0)
            {
                download.Write(buffer, 0, read);
                // Example: 40960 of 163840 bytes read gives 40960 * 100 / 163840 = 25. Multiplying
                // before dividing keeps the long arithmetic from truncating to 0.
                if (total > 0)
                    progress((int)(download.Length * 100 / total));
            }
        }
        // Rewinds the buffered package so the zip reader starts at its first byte.
        download.Position = 0;
        Install(download);
    }

    public PluginManifest InstallFromFile(string zipPath)
    {
        // The file stays open until Install has finished extracting it.
        using var stream = File.OpenRead(zipPath);
        return Install(stream);
    }

    /// <summary>
    /// Extracts a package that holds a manifest to the plugins folder, under the plugin's Id, without an
    /// uninstall mark (one packed with the folder, or left from an earlier uninstall).
    /// </summary>
    private PluginManifest Install(Stream package)
    {
        // manifest.json must sit at the zip's root and is read before extraction, so a package
        // without one writes nothing.
        using var zip = new ZipArchive(package);
        var entry = zip.GetEntry(ManifestFile) ?? throw new InvalidDataException("The package holds no plugin manifest.");
        using var reader = new StreamReader(entry.Open());
        var manifest = ReadManifest(reader.ReadToEnd());
        // The folder name is the manifest's Id; for example, Id clock extracts to
        // PluginsFolder\clock. Existing files are overwritten, and files that are not in the
        // package remain.
        var folder = Path.Combine(PluginsFolder, manifest.Id);
        zip.ExtractToDirectory(folder, true);
        // File.Delete does nothing when the mark is absent.
        File.Delete(Path.Combine(folder, UninstallMark));
        return manifest;
    }

    public void Pack(PluginInfo plugin, string zipPath)
    {
        // CreateFromDirectory fails if the target already exists, so an older file is removed
        // first. The folder's contents go to the zip's root, which is where Install looks for the
        // manifest.
        File.Delete(zipPath);
        ZipFile.CreateFromDirectory(plugin.Directory!, zipPath);
    }

    /// <summary>
    /// Writes an empty mark file; the folder itself is deleted only by the next LoadPlugins.
    /// </summary>
    public void MarkForUninstall(PluginInfo plugin) =>
        File.WriteAllText(Path.Combine(plugin.Directory!, UninstallMark), "");

    public void UnmarkForUninstall(PluginInfo plugin) =>
        File.Delete(Path.Combine(plugin.Directory!, UninstallMark));

    /// <summary>Loads a plugin's own assemblies; CRSim.Core, and what the plugin does not ship, come from the app.</summary>
    private class PluginLoadContext(string assemblyPath) : AssemblyLoadContext
    {
        /// <summary>
        /// Resolves dependency paths relative to the plugin's main assembly.
        /// </summary>
        private readonly AssemblyDependencyResolver _resolver = new(assemblyPath);

        /// <summary>
        /// Returning null defers to the default context. CRSim.Core is always taken from the app,
        /// so IStylePlugin is the same type on both sides and the cast in Load succeeds. Assemblies
        /// the resolver cannot find also come from the app.
        /// </summary>
        protected override Assembly? Load(AssemblyName name) =>
            name.Name == typeof(IStylePlugin).Assembly.GetName().Name || _resolver.ResolveAssemblyToPath(name) is not { } path
                ? null
                : LoadFromAssemblyPath(path);
    }
}
