using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace CRSim.Converters;

/// <summary>With the parameter "true", Visible when the value is 0; with "false", when it is not 0.</summary>
public class IntToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        (System.Convert.ToInt32(value) == 0) == bool.Parse((string)parameter) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
