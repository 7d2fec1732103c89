/*
 * Joins a string sequence with spaces for display, for example A1 A2; any other value, including
 * null, gives an empty string.
 */
using Microsoft.UI.Xaml.Data;

namespace CRSim.Converters;

/// <summary>The strings joined by a space.</summary>
public class ListToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is IEnumerable<string> items ? string.Join(" ", items) : "";

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
