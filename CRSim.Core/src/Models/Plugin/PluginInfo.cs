using CommunityToolkit.Mvvm.ComponentModel;

namespace CRSim.Core.Models.Plugin;

public partial class PluginInfo : ObservableObject
{
    public PluginManifest Manifest { get; set; } = new();
    public string? RealIconPath { get; set; }
    public StyleInfo? StyleInfo { get; set; }
    public PluginLoadStatus LoadStatus { get; set; }
    /// <summary>The installed plugin's folder; null for an online one.</summary>
    public string? Directory { get; set; }
    /// <summary>The object that implements the style contract, once loaded.</summary>
    public IStylePlugin? Style { get; set; }

    [ObservableProperty]
    public partial double DownloadProgress { get; set; }

    [ObservableProperty]
    public partial bool RestartRequired { get; set; }

    [ObservableProperty]
    public partial bool IsUninstalling { get; set; }
}
