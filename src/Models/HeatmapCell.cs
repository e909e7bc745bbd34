/*
 * One square of the traffic heatmap. A placeholder keeps its slot in the grid but is not drawn;
 * the others carry a colour level (0 for no traffic, 1 to 4 by share of the busiest value in view)
 * and the tooltip shown on hover.
 */
namespace AnywhereWinUI.Models;

public sealed class HeatmapCell
{
    public bool IsPlaceholder { get; init; }
    public int ColorLevel { get; init; }
    public string Tooltip { get; init; } = string.Empty;
}
