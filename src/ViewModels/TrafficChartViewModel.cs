/*
 * One day of the traffic chart: the two bar heights, already scaled to the tallest bar shown, the
 * tooltips with the day's byte counts and the day's label.
 */
namespace AnywhereWinUI.ViewModels;

public sealed class TrafficChartViewModel
{
    public double UploadHeight { get; init; }
    public double DownloadHeight { get; init; }
    public string UploadTooltip { get; init; } = string.Empty;
    public string DownloadTooltip { get; init; } = string.Empty;
    public string DayLabel { get; init; } = string.Empty;
}
