namespace CRSim.Core.Models.Plugin;

public class PluginManifest
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Author { get; set; } = "";
    public string Version { get; set; } = "";
    public Uri? Url { get; set; }
    public string Description { get; set; } = "";
    /// <summary>File name of the plugin's assembly in its folder.</summary>
    public string Assembly { get; set; } = "";
}
