/*
 * Maps a heatmap colour level (0 for no traffic, up to 4 for the busiest) to its brush, a green
 * scale with one palette for light and one for dark. GetBrush serves code that draws the heatmap;
 * as a converter it takes the level and uses the app's active theme.
 */
using AnywhereWinUI.Helpers;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AnywhereWinUI.Converters;

public sealed class HeatmapColorConverter : IValueConverter
{
    private static readonly Color[] Light =
    {
        Color.FromArgb(255, 0xEB, 0xED, 0xF0),
        Color.FromArgb(255, 0x9B, 0xE9, 0xA8),
        Color.FromArgb(255, 0x40, 0xC4, 0x63),
        Color.FromArgb(255, 0x30, 0xA1, 0x4E),
        Color.FromArgb(255, 0x21, 0x6E, 0x39)
    };

    private static readonly Color[] Dark =
    {
        Color.FromArgb(255, 0x2D, 0x33, 0x3B),
        Color.FromArgb(255, 0x0E, 0x44, 0x29),
        Color.FromArgb(255, 0x00, 0x6D, 0x32),
        Color.FromArgb(255, 0x26, 0xA6, 0x41),
        Color.FromArgb(255, 0x39, 0xD3, 0x53)
    };

    /// <summary>Levels outside 0..4 are clamped.</summary>
    public static Brush GetBrush(int level, bool dark)
        => new SolidColorBrush((dark ? Dark : Light)[Math.Clamp(level, 0, 4)]);

    public object Convert(object value, Type targetType, object parameter, string language)
        => GetBrush(value is int level ? level : 0, ContentDialogExtensions.IsDarkThemeActive());

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
