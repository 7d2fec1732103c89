using CRSim.Core.Models.Plugin;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace CRSim.Converters;

/// <summary>Visible when the plugin's load status is the one the parameter names (Loaded, NotLoaded).</summary>
public class PluginLoadStatusToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is PluginInfo plugin && plugin.LoadStatus.ToString() == parameter as string ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
