/*
 * The outcome of loading a plugin; NotLoaded is the default value.
 */
namespace CRSim.Core.Models.Plugin;

public enum PluginLoadStatus
{
    NotLoaded,
    Loaded,
    Failed
}
