/*
 * Turns byte counts into the short texts the screens show: B, KB, MB or GB (1024 each), one
 * decimal from KB on.
 */
using System.Globalization;

namespace AnywhereWinUI.Helpers;

public static class TrafficFormatter
{
    private static readonly string[] Units = { "KB", "MB", "GB" };

    public static string FormatBytes(long bytes)
    {
        if (bytes < 1024) return $"{Math.Max(0, bytes)} B";
        double value = bytes;
        var unit = -1;
        while (value >= 1024 && unit < Units.Length - 1)
        {
            value /= 1024;
            unit++;
        }
        return value.ToString("0.0", CultureInfo.CurrentCulture) + " " + Units[unit];
    }

    public static string FormatRate(long bytesPerSecond) => FormatBytes(bytesPerSecond) + "/s";
}
