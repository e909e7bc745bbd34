/*
 * Keeps one process's traffic figures as bindable state. Each [ObservableProperty] field gets a
 * generated public property that raises change notifications. Numbers and their display text are
 * separate fields that nothing here links, so whoever updates a number must also set its text.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace AnywhereWinUI.Models;

/// <summary>
/// Per-process traffic state shown in the dashboard.
/// </summary>
public partial class AppTrafficItem : ObservableObject
{
    [ObservableProperty]
    private string appName = string.Empty;

    [ObservableProperty]
    private string primaryHost = string.Empty;

    [ObservableProperty]
    private int connectionCount;

    /// <summary>Text form of <see cref="ConnectionCount"/> for binding.</summary>
    [ObservableProperty]
    private string connectionCountText = string.Empty;

    [ObservableProperty]
    private long totalBytes;

    /// <summary>Human-readable <see cref="TotalBytes"/> for binding.</summary>
    [ObservableProperty]
    private string totalBytesText = "0 B";

    /// <summary>
    /// Its display text starts as a dash, unlike the total's 0 B.
    /// </summary>
    [ObservableProperty]
    private long currentRateBytes;

    /// <summary>Human-readable <see cref="CurrentRateBytes"/> for binding.</summary>
    [ObservableProperty]
    private string rateText = "—";

    [ObservableProperty]
    private double sharePercentage;

    [ObservableProperty]
    private bool isSelectedFilter;

    [ObservableProperty]
    private bool canAddProcessRule;
}
