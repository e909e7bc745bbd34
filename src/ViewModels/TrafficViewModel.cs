/*
 * Feeds the Traffic screen. While the page is shown it samples the running engine's upload and
 * download totals from the API about once a second; what arrived since the last sample is added
 * to today's entry of a per-day history that is saved in the app-data folder, so month totals and
 * the heatmap survive restarts. Totals that went down mean the engine restarted, and count from
 * zero. From the history it builds the month texts, a year of heatmap cells in week columns
 * (Monday to Sunday) with their month labels, and the bars of the last days' chart; the session
 * texts are the engine's own totals since it started.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.Json;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media;

namespace AnywhereWinUI.ViewModels;

/// <summary>The numeric values follow the page's segment order.</summary>
public enum HeatmapViewMode
{
    Daily,
    Weekly,
    Cumulative
}

public partial class TrafficViewModel : ViewModelBase
{
    /// <summary>Days shown in the heatmap, today included.</summary>
    internal const int HeatmapDays = 365;
    internal const int ChartDays = 7;
    internal const double ChartBarMaxHeight = 120;

    private readonly Dictionary<DateOnly, DayTraffic> _history;
    private readonly PollingLoop _sampler;
    private long _lastUpload;
    private long _lastDownload;

    public TrafficViewModel()
    {
        _history = LoadHistory();
        _sampler = new PollingLoop(TimeSpan.FromSeconds(1), SampleOnceAsync);
        CoreManager.Instance.RunningStateChanged += (_, _) => PostToUi(() =>
        {
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusDotFill));
        });
        SessionTotalText = SessionDownloadText = SessionUploadText = TrafficFormatter.FormatBytes(0);
        ActiveConnectionsText = string.Format(L.Conn_StatusActive, 0);
        Refresh(DateOnly.FromDateTime(DateTime.Now));
    }

    public static string HistoryFilePath => System.IO.Path.Combine(CustomConfigService.AppDataDirectory, "traffic_history.json");

    [ObservableProperty]
    public partial string MonthTotalText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string MonthDownloadText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string MonthUploadText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string SessionTotalText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string SessionDownloadText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string SessionUploadText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string ActiveConnectionsText { get; set; } = string.Empty;

    public string StatusText => CoreManager.Instance.IsRunning ? L.Traffic_StatusActive : L.Traffic_StatusInactive;

    public Brush StatusDotFill => EngineStatusFill();

    public ObservableCollection<TrafficChartViewModel> ChartItems { get; } = new();

    /// <summary>Cells in columns of seven, Monday first; the page draws cell i at column i / 7.</summary>
    public List<HeatmapCell> HeatmapCellList { get; private set; } = new();

    /// <summary>One entry per week column: a month's short name on the column of its first day.</summary>
    public List<string> MonthLabelList { get; private set; } = new();

    public HeatmapViewMode CurrentHeatmapMode { get; private set; } = HeatmapViewMode.Daily;

    public event EventHandler? HeatmapUpdated;

    public void OnPageActivated() => _sampler.Start();

    public void OnPageDeactivated() => _sampler.Stop();

    public void SetHeatmapMode(HeatmapViewMode mode)
    {
        CurrentHeatmapMode = mode;
        RebuildHeatmap(DateOnly.FromDateTime(DateTime.Now));
    }

    internal async Task SampleOnceAsync(CancellationToken ct)
    {
        var message = await ClashApiClient.GetConnectionsAsync(ct).ConfigureAwait(false);
        if (message != null) PostToUi(() => ApplySample(message, DateTime.Now));
    }

    internal void ApplySample(ClashConnectionsMessage message, DateTime now)
    {
        var upload = message.UploadTotal >= _lastUpload ? message.UploadTotal - _lastUpload : message.UploadTotal;
        var download = message.DownloadTotal >= _lastDownload ? message.DownloadTotal - _lastDownload : message.DownloadTotal;
        _lastUpload = message.UploadTotal;
        _lastDownload = message.DownloadTotal;

        SessionDownloadText = TrafficFormatter.FormatBytes(message.DownloadTotal);
        SessionUploadText = TrafficFormatter.FormatBytes(message.UploadTotal);
        SessionTotalText = TrafficFormatter.FormatBytes(message.DownloadTotal + message.UploadTotal);
        ActiveConnectionsText = string.Format(L.Conn_StatusActive, message.Connections.Count);
        if (upload == 0 && download == 0) return;

        var today = DateOnly.FromDateTime(now);
        if (!_history.TryGetValue(today, out var day)) _history[today] = day = new DayTraffic();
        day.Upload += upload;
        day.Download += download;
        SaveHistory();
        Refresh(today);
    }

    private void Refresh(DateOnly today)
    {
        long monthUp = 0, monthDown = 0;
        foreach (var (date, day) in _history)
        {
            if (date.Year != today.Year || date.Month != today.Month) continue;
            monthUp += day.Upload;
            monthDown += day.Download;
        }
        MonthTotalText = TrafficFormatter.FormatBytes(monthUp + monthDown);
        MonthDownloadText = "↓ " + TrafficFormatter.FormatBytes(monthDown);
        MonthUploadText = "↑ " + TrafficFormatter.FormatBytes(monthUp);
        RebuildChart(today);
        RebuildHeatmap(today);
    }

    private DayTraffic DayOf(DateOnly date) => _history.TryGetValue(date, out var day) ? day : new DayTraffic();

    private void RebuildChart(DateOnly today)
    {
        var days = Enumerable.Range(0, ChartDays).Select(i => today.AddDays(i - ChartDays + 1)).ToList();
        var tallest = days.Select(DayOf).Max(d => Math.Max(d.Upload, d.Download));
        ChartItems.Clear();
        foreach (var date in days)
        {
            var day = DayOf(date);
            ChartItems.Add(new TrafficChartViewModel
            {
                UploadHeight = tallest == 0 ? 0 : ChartBarMaxHeight * day.Upload / tallest,
                DownloadHeight = tallest == 0 ? 0 : ChartBarMaxHeight * day.Download / tallest,
                UploadTooltip = string.Format(L.Traffic_UpTooltipFmt, TrafficFormatter.FormatBytes(day.Upload)),
                DownloadTooltip = string.Format(L.Traffic_DownTooltipFmt, TrafficFormatter.FormatBytes(day.Download)),
                DayLabel = date.ToString("MM-dd", CultureInfo.InvariantCulture)
            });
        }
    }

    /// <summary>
    /// The grid starts on the Monday on or before the first day in view and ends with today's
    /// week; days outside the view are placeholders. Each shown day gets a value by the mode: its
    /// own bytes (Daily), its week's (Weekly) or the running total from the first day (Cumulative),
    /// and a level by that value's share of the largest one.
    /// </summary>
    private void RebuildHeatmap(DateOnly today)
    {
        var first = today.AddDays(1 - HeatmapDays);
        var gridStart = first.AddDays(-(((int)first.DayOfWeek + 6) % 7));
        var columns = (today.DayNumber - gridStart.DayNumber) / 7 + 1;

        var values = new (string Label, long Up, long Down)?[columns * 7];
        long runningUp = 0, runningDown = 0;
        for (var i = 0; i < values.Length; i++)
        {
            var date = gridStart.AddDays(i);
            if (date < first || date > today) continue;
            var day = DayOf(date);
            runningUp += day.Upload;
            runningDown += day.Download;
            var label = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            values[i] = CurrentHeatmapMode switch
            {
                HeatmapViewMode.Weekly => WeekOf(gridStart.AddDays(i / 7 * 7), first, today),
                HeatmapViewMode.Cumulative => (label, runningUp, runningDown),
                _ => (label, day.Upload, day.Download)
            };
        }

        var largest = values.Max(v => v is { } x ? x.Up + x.Down : 0);
        HeatmapCellList = values.Select(v => v is not { } x
            ? new HeatmapCell { IsPlaceholder = true }
            : new HeatmapCell
            {
                ColorLevel = x.Up + x.Down == 0 ? 0 : Math.Clamp((int)Math.Ceiling(4.0 * (x.Up + x.Down) / largest), 1, 4),
                Tooltip = x.Up + x.Down == 0
                    ? string.Format(L.Traffic_NoTrafficTipFmt, x.Label)
                    : x.Label + "\n" + string.Format(L.Traffic_UpTooltipFmt, TrafficFormatter.FormatBytes(x.Up)) +
                      "\n" + string.Format(L.Traffic_DownTooltipFmt, TrafficFormatter.FormatBytes(x.Down))
            }).ToList();

        var monthNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames;
        MonthLabelList = Enumerable.Range(0, columns).Select(c =>
        {
            var firstOfMonth = Enumerable.Range(0, 7).Select(d => gridStart.AddDays(c * 7 + d))
                .FirstOrDefault(d => d.Day == 1 && d >= first && d <= today);
            return firstOfMonth == default ? string.Empty : monthNames[firstOfMonth.Month - 1];
        }).ToList();

        HeatmapUpdated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The totals of the week starting on monday, counting only days in view.</summary>
    private (string Label, long Up, long Down) WeekOf(DateOnly monday, DateOnly first, DateOnly today)
    {
        var days = Enumerable.Range(0, 7).Select(d => monday.AddDays(d)).Where(d => d >= first && d <= today).ToList();
        var label = days[0].ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " – " +
                    days[^1].ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        return (label, days.Sum(d => DayOf(d).Upload), days.Sum(d => DayOf(d).Download));
    }

    private static Dictionary<DateOnly, DayTraffic> LoadHistory()
    {
        var history = new Dictionary<DateOnly, DayTraffic>();
        try
        {
            if (!System.IO.File.Exists(HistoryFilePath)) return history;
            var stored = JsonSerializer.Deserialize<Dictionary<string, DayTraffic>>(System.IO.File.ReadAllText(HistoryFilePath));
            foreach (var (key, day) in stored ?? new Dictionary<string, DayTraffic>())
            {
                if (DateOnly.TryParseExact(key, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                    history[date] = day;
            }
        }
        catch (Exception)
        {
            // An unreadable history starts afresh; the next sample writes a new file.
        }
        return history;
    }

    private void SaveHistory()
    {
        try
        {
            var stored = _history.OrderBy(kv => kv.Key)
                .ToDictionary(kv => kv.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), kv => kv.Value);
            LocalSettingsHelper.WriteAllTextAtomic(HistoryFilePath, JsonSerializer.Serialize(stored));
        }
        catch (Exception)
        {
            // The totals stay in memory and are written with the next sample.
        }
    }
}
