using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace CRSim.Converters;

/// <summary>Visible when the value is not null; with the parameter "invert", when it is null.</summary>
public class NullToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        (value is null) == (parameter as string == "invert") ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
