// Job 8: the Traffic screen's view model: samples of the engine's totals, the per-day history, the
// heatmap and the chart.
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using AnywhereWinUI.ViewModels;
using Xunit;

namespace AnywhereWinUI.Tests;

/// <summary>
/// Tests the Traffic screen's view model against a running engine and against history files seeded
/// on disk. Each test first resets shared state, optionally writes a per-day history JSON, then
/// builds a fresh view model and checks its formatted texts, heatmap cells, month labels or chart
/// bars. Samples come either from a real proxied HTTP request whose engine totals are polled, or
/// from hand-built totals passed to ApplySample. The engine is stopped after every test.
/// </summary>
public class TrafficViewModelTests : IAsyncLifetime
{
    /// <summary>
    /// Read once from the local clock when the type initializes and shared by every test, so all
    /// keys and grid indexes use the same day.
    /// </summary>
    private static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.Now);

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test.
    /// </summary>
    public TrafficViewModelTests() => TestEnvironment.Reset();

    public Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => CoreManager.Instance.StopAsync();

    /// <summary>
    /// The tests read back the saved history with this key, so it must match the key format the
    /// view model writes.
    /// </summary>
    private static string Key(DateOnly d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    private static void WriteHistory(params (DateOnly Day, long Up, long Down)[] days)
    {
        // WriteAllText needs the folder to exist. Duplicate days would make ToDictionary throw.
        Directory.CreateDirectory(CustomConfigService.AppDataDirectory);
        File.WriteAllText(TrafficViewModel.HistoryFilePath, JsonSerializer.Serialize(
            days.ToDictionary(d => Key(d.Day), d => new DayTraffic { Upload = d.Up, Download = d.Down })));
    }

    private static ClashConnectionsMessage Totals(long up, long down) => new() { UploadTotal = up, DownloadTotal = down };

    [Fact]
    public async Task TrafficThroughTheRunningEngineAddsUpIntoTodayAndTheSession()
    {
        AppSession.Instance.MixedPort = TestEnvironment.FreePort();
        Assert.True(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"));
        using var server = new LocalHttpServer(hold: false);
        using (var client = new TcpClient("127.0.0.1", AppSession.Instance.MixedPort))
        {
            var stream = client.GetStream();
            await stream.WriteAsync(Encoding.ASCII.GetBytes($"GET http://127.0.0.1:{server.Port}/20000 HTTP/1.1\r\nHost: x\r\n\r\n"));
            // Reads until the server closes the stream, so the whole response passes through the
            // engine before the totals are polled.
            await stream.CopyToAsync(Stream.Null);
        }
        ClashConnectionsMessage? totals = null;
        // Polls up to 50 times, 50 ms apart. It stops once no connections remain and the download
        // total passes 20000. A null result also keeps it going. If the limit is hit, the last
        // reply is what the assertions use.
        for (var i = 0; i < 50 && totals is not { Connections.Count: 0, DownloadTotal: > 20000 }; i++)
        {
            await Task.Delay(50);
            totals = await ClashApiClient.GetConnectionsAsync();
        }
        var vm = new TrafficViewModel();

        await vm.SampleOnceAsync(CancellationToken.None);

        Assert.Equal(TrafficFormatter.FormatBytes(totals!.DownloadTotal), vm.SessionDownloadText);
        Assert.Equal(TrafficFormatter.FormatBytes(totals.UploadTotal + totals.DownloadTotal), vm.SessionTotalText);
        Assert.Equal(string.Format(L.Conn_StatusActive, 0), vm.ActiveConnectionsText);
        Assert.Equal(L.Traffic_StatusActive, vm.StatusText);
        // With a single sample, today's saved entry equals the engine totals exactly.
        var saved = JsonSerializer.Deserialize<Dictionary<string, DayTraffic>>(File.ReadAllText(TrafficViewModel.HistoryFilePath))![Key(Today)];
        Assert.Equal((totals.UploadTotal, totals.DownloadTotal), (saved.Upload, saved.Download));
    }

    [Fact]
    public void AnEngineRestartCountsFromZeroAndMonthTotalsComeFromTheHistory()
    {
        // The day before the 1st always falls in the previous month, so this entry must not count
        // toward the month total of 3000.
        var lastMonth = new DateOnly(Today.Year, Today.Month, 1).AddDays(-1);
        WriteHistory((Today, 1000, 2000), (lastMonth, 5_000_000, 5_000_000));
        var vm = new TrafficViewModel();
        Assert.Equal(TrafficFormatter.FormatBytes(3000), vm.MonthTotalText);

        // The third sample is lower than the second, so it counts as a restart from zero. Download
        // adds 1024 + (2048 − 1024) + 512 = 2560, giving 4560. Upload adds 100 + 50 + 10 = 160,
        // giving 1160.
        vm.ApplySample(Totals(100, 1024), DateTime.Now);
        vm.ApplySample(Totals(150, 2048), DateTime.Now);
        vm.ApplySample(Totals(10, 512), DateTime.Now);

        Assert.Equal(TrafficFormatter.FormatBytes(512), vm.SessionDownloadText);
        Assert.Equal("↓ " + TrafficFormatter.FormatBytes(2000 + 2048 + 512), vm.MonthDownloadText);
        Assert.Equal("↑ " + TrafficFormatter.FormatBytes(1000 + 150 + 10), vm.MonthUploadText);
        // A fresh view model reads only the file, so this shows the samples were saved.
        Assert.Equal(TrafficFormatter.FormatBytes(1160 + 4560), new TrafficViewModel().MonthTotalText);
    }

    [Fact]
    public void TheHeatmapInAllThreeModes()
    {
        // Today's total is 400, the heatmap maximum. The entry from 400 days ago lies outside the
        // window.
        WriteHistory((Today, 300, 100), (Today.AddDays(-1), 100, 0), (Today.AddDays(-2), 0, 0), (Today.AddDays(-400), 9999, 9999));
        var vm = new TrafficViewModel();
        var updates = 0;
        vm.HeatmapUpdated += (_, _) => updates++;
        var first = Today.AddDays(1 - TrafficViewModel.HeatmapDays);
        // Steps back to the Monday of the first day's week. For example, a Wednesday (3) gives (3
        // + 6) % 7 = 2 days back, and a Sunday gives 6.
        var gridStart = first.AddDays(-(((int)first.DayOfWeek + 6) % 7));
        // Cells run seven per week column, so index / 7 is the column and index % 7 is the weekday
        // row.
        int IndexOf(DateOnly d) => d.DayNumber - gridStart.DayNumber;

        var daily = vm.HeatmapCellList;
        Assert.Equal(0, daily.Count % 7);
        Assert.Equal(daily.Count / 7, vm.MonthLabelList.Count);
        Assert.All(daily.Take(IndexOf(first)), c => Assert.True(c.IsPlaceholder));
        Assert.All(daily.Skip(IndexOf(Today) + 1), c => Assert.True(c.IsPlaceholder));
        Assert.Equal(TrafficViewModel.HeatmapDays, daily.Count(c => !c.IsPlaceholder));
        Assert.Equal((4, 1, 0), (daily[IndexOf(Today)].ColorLevel, daily[IndexOf(Today.AddDays(-1))].ColorLevel, daily[IndexOf(Today.AddDays(-2))].ColorLevel));
        Assert.Equal($"{Key(Today)}\n{string.Format(L.Traffic_UpTooltipFmt, "300 B")}\n{string.Format(L.Traffic_DownTooltipFmt, "100 B")}", daily[IndexOf(Today)].Tooltip);
        Assert.Equal(string.Format(L.Traffic_NoTrafficTipFmt, Key(Today.AddDays(-2))), daily[IndexOf(Today.AddDays(-2))].Tooltip);
        var firstOfMonth = new DateOnly(Today.Year, Today.Month, 1);
        Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames[Today.Month - 1], vm.MonthLabelList[IndexOf(firstOfMonth) / 7]);
        Assert.Equal(12, vm.MonthLabelList.Count(l => l.Length > 0));

        vm.SetHeatmapMode(HeatmapViewMode.Weekly);
        var weekly = vm.HeatmapCellList;
        // Runs from Monday of today's column up to today. If today is Monday, only today's 300 is
        // in it. Otherwise yesterday's 100 is included, giving 400.
        var todaysColumn = weekly.Skip(IndexOf(Today) / 7 * 7).Take(IndexOf(Today) % 7 + 1).ToList();
        Assert.All(todaysColumn, c => Assert.Equal(todaysColumn[0].ColorLevel, c.ColorLevel));
        Assert.Contains(string.Format(L.Traffic_UpTooltipFmt, TrafficFormatter.FormatBytes(todaysColumn.Count > 1 ? 400 : 300)), todaysColumn[^1].Tooltip);

        vm.SetHeatmapMode(HeatmapViewMode.Cumulative);
        var cumulative = vm.HeatmapCellList.Where(c => !c.IsPlaceholder).Select(c => c.ColorLevel).ToList();
        // Running totals never fall. The first cell is 0 because nothing inside the window comes
        // before the last three days.
        Assert.Equal(cumulative.OrderBy(l => l), cumulative);
        Assert.Equal((0, 4), (cumulative[0], cumulative[^1]));
        Assert.Equal(HeatmapViewMode.Cumulative, vm.CurrentHeatmapMode);
        // One event per SetHeatmapMode call. The handler was attached after construction.
        Assert.Equal(2, updates);
    }

    [Fact]
    public void TheChartShowsTheLastDaysScaledToTheTallestBar()
    {
        WriteHistory((Today, 500, 1000), (Today.AddDays(-3), 250, 0));

        var chart = new TrafficViewModel().ChartItems;

        Assert.Equal(TrafficViewModel.ChartDays, chart.Count);
        Assert.Equal(Today.ToString("MM-dd", CultureInfo.InvariantCulture), chart[^1].DayLabel);
        // The tallest bar (1000) maps to 120, so 500 maps to 60 and 250 maps to 30.
        Assert.Equal((60.0, 120.0), (chart[^1].UploadHeight, chart[^1].DownloadHeight));
        // [^4] is three days ago.
        Assert.Equal((30.0, 0.0), (chart[^4].UploadHeight, chart[^4].DownloadHeight));
        Assert.Equal(string.Format(L.Traffic_DownTooltipFmt, "1000 B"), chart[^1].DownloadTooltip);
    }
}
