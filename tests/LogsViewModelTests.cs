// Job 7: the Logs screen's view model, fed by CoreManager's log lines.
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using AnywhereWinUI.ViewModels;
using Xunit;

namespace AnywhereWinUI.Tests;

public class LogsViewModelTests : IAsyncLifetime
{
    private readonly LogsViewModel _vm = new();
    private readonly List<(int NewStart, int NewCount, int Trimmed)> _flushes = new();

    public LogsViewModelTests()
    {
        TestEnvironment.Reset();
        _vm.LogFlushed += (_, e) => { lock (_flushes) _flushes.Add(e); };
    }

    public Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => CoreManager.Instance.StopAsync();

    private async Task WaitForFlushesAsync(int count)
    {
        for (var i = 0; i < 200 && _flushes.Count < count; i++) await Task.Delay(25);
        Assert.Equal(count, _flushes.Count);
    }

    [Fact]
    public async Task EngineLinesReachTheScreenParsed()
    {
        _vm.SetPageActive(true);
        AppSession.Instance.MixedPort = TestEnvironment.FreePort();

        Assert.True(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"));
        for (var i = 0; i < 100 && !_vm.LogEntries.Any(e => e.Message.Contains("restful api")); i++) await Task.Delay(50);

        var started = Assert.Single(_vm.LogEntries, e => e.Message.StartsWith("inbound/mixed: tcp server started"));
        Assert.Equal("INFO", started.Level);
        Assert.Matches(@"^\d\d:\d\d:\d\d$", started.Time);
        Assert.Equal(L.Logs_StatusRunning, _vm.StatusText);
        Assert.Equal(string.Format(L.Logs_LineCountFmt, _vm.LogEntries.Count), _vm.LineCountText);

        await CoreManager.Instance.StopAsync();
        Assert.Equal(L.Logs_StatusStopped, _vm.StatusText);
    }

    [Theory]
    [InlineData("+0800 2026-12-15 10:11:12 \u001b[33mWARN\u001b[0m [12 3ms] outbound/direct: dial failed", "10:11:12", "WARN", "[12 3ms] outbound/direct: dial failed")]
    [InlineData("[2026-12-15T10:11:12Z ERROR shoes] bind failed", "10:11:12", "ERROR", "bind failed")]
    [InlineData("2026-12-15T10:11:12.345+08:00 warning config reloaded", "10:11:12", "WARN", "config reloaded")]
    [InlineData("\u001b[31mFailed to start the engine: gone\u001b[0m", "", "INFO", "Failed to start the engine: gone")]
    public void LinesAreSplitIntoTimeLevelAndMessage(string line, string time, string level, string message)
    {
        var entry = LogEntry.Parse(line);

        Assert.Equal((time, level, message), (entry.Time, entry.Level, entry.Message));
        Assert.Equal(time.Length == 0 ? $"[{level}] {message}" : $"{time} [{level}] {message}", entry.CopyText);
    }

    [Fact]
    public async Task BatchesAreFlushedWithTheirNumbersAndTrimmedAtTheBound()
    {
        _vm.SetPageActive(true);
        await WaitForFlushesAsync(0);
        for (var i = 0; i < LogsViewModel.MaxEntries - 5; i++) CoreManager.Instance.Log($"first {i}");
        await WaitForFlushesAsync(1);

        for (var i = 0; i < 10; i++) CoreManager.Instance.Log($"second {i}");
        await WaitForFlushesAsync(2);

        Assert.Equal((0, LogsViewModel.MaxEntries - 5, 0), _flushes[0]);
        Assert.Equal((LogsViewModel.MaxEntries - 10, 10, 5), _flushes[1]);
        Assert.Equal(LogsViewModel.MaxEntries, _vm.LogEntries.Count);
        Assert.Equal("first 5", _vm.LogEntries[0].Message);
        Assert.Equal("second 9", _vm.LogEntries[^1].Message);
    }

    [Fact]
    public async Task NothingIsFlushedWhileHiddenAndEverythingWhenShownAgain()
    {
        CoreManager.Instance.Log("while hidden 1");
        CoreManager.Instance.Log("while hidden 2");
        await Task.Delay(400);
        Assert.Empty(_vm.LogEntries);

        _vm.SetPageActive(true);
        await WaitForFlushesAsync(1);
        Assert.Equal(new[] { "while hidden 1", "while hidden 2" }, _vm.LogEntries.Select(e => e.Message));

        _vm.SetPageActive(false);
        CoreManager.Instance.Log("later");
        _vm.ClearLogsCommand.Execute(null);
        _vm.SetPageActive(true);
        await Task.Delay(400);

        Assert.Empty(_vm.LogEntries);
        Assert.Equal(string.Format(L.Logs_LineCountFmt, 0), _vm.LineCountText);
        Assert.True(_vm.AutoScroll);
    }
}
