/*
 * Checks the visibility and text converters with the values and parameters the pages pass. Each
 * case calls the converter's Convert through one helper and compares the result with an expected
 * Visibility or string.
 */
using CRSim.Converters;
using CRSim.Core.Models.Plugin;
using Microsoft.UI.Xaml;

namespace CRSim.Tests;

public class ConverterTests
{
    /// <summary>
    /// Passes object as the target type and an empty language; null values and parameters go
    /// through unchanged.
    /// </summary>
    private static object Convert(Microsoft.UI.Xaml.Data.IValueConverter converter, object? value, string? parameter = null) =>
        converter.Convert(value!, typeof(object), parameter!, "");

    [Fact]
    public void VisibilityConvertersFollowTheParametersThePagesPass()
    {
        // With no parameter a non-null value is visible; "invert" flips both cases.
        Assert.Equal(Visibility.Visible, Convert(new NullToVisibilityConverter(), new object()));
        Assert.Equal(Visibility.Collapsed, Convert(new NullToVisibilityConverter(), null));
        Assert.Equal(Visibility.Visible, Convert(new NullToVisibilityConverter(), null, "invert"));
        Assert.Equal(Visibility.Collapsed, Convert(new NullToVisibilityConverter(), new object(), "invert"));

        // "true" shows the element for zero and "false" for a non-zero number; 42.0 shows that a
        // double is accepted as well as an int.
        Assert.Equal(Visibility.Visible, Convert(new IntToVisibilityConverter(), 0, "true"));
        Assert.Equal(Visibility.Collapsed, Convert(new IntToVisibilityConverter(), 3, "true"));
        Assert.Equal(Visibility.Visible, Convert(new IntToVisibilityConverter(), 42.0, "false"));
        Assert.Equal(Visibility.Collapsed, Convert(new IntToVisibilityConverter(), 0, "false"));

        Assert.Equal(Visibility.Visible, Convert(new BoolToVisibilityConverter(), true));
        Assert.Equal(Visibility.Collapsed, Convert(new BoolToVisibilityConverter(), false));

        // The parameter names the status for which the element shows; a null plugin is collapsed.
        var loaded = new PluginInfo { LoadStatus = PluginLoadStatus.Loaded };
        var online = new PluginInfo { LoadStatus = PluginLoadStatus.NotLoaded };
        Assert.Equal(Visibility.Visible, Convert(new PluginLoadStatusToVisibilityConverter(), loaded, "Loaded"));
        Assert.Equal(Visibility.Collapsed, Convert(new PluginLoadStatusToVisibilityConverter(), online, "Loaded"));
        Assert.Equal(Visibility.Visible, Convert(new PluginLoadStatusToVisibilityConverter(), online, "NotLoaded"));
        Assert.Equal(Visibility.Collapsed, Convert(new PluginLoadStatusToVisibilityConverter(), null, "NotLoaded"));
    }

    [Fact]
    public void TextConvertersFormatTimesAndLists()
    {
        // Times format as two-digit hours and minutes, null gives an empty string, and lists join
        // with single spaces.
        Assert.Equal("07:05", Convert(new TimeSpanToStringConverter(), new TimeSpan(7, 5, 0)));
        Assert.Equal("", Convert(new TimeSpanToStringConverter(), null));
        Assert.Equal("A1 A2", Convert(new ListToStringConverter(), new List<string> { "A1", "A2" }));
    }
}
