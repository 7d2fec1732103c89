/*
 * Shows a TimeSpan as two-digit hours and minutes, leaving days out; any other value, including
 * null, gives an empty string.
 */
using Microsoft.UI.Xaml.Data;

namespace CRSim.Converters;

/// <summary>hh:mm; empty for null.</summary>
public class TimeSpanToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is TimeSpan time ? time.ToString(@"hh\:mm") : "";

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotImplementedException();
}
