/*
 * Collects the engine's log lines from CoreManager from the moment it is created and hands them to
 * the Logs screen in batches: lines wait in a bounded queue and, while the page is shown, are moved
 * onto LogEntries a short moment after the first of a batch arrives, after which LogFlushed says
 * where the new lines start, how many came and how many old ones were dropped to stay within
 * MaxEntries. While the page is hidden nothing is flushed; showing it again flushes what waited.
 */
using System.Collections.ObjectModel;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;

namespace AnywhereWinUI.ViewModels;

public partial class LogsViewModel : ViewModelBase
{
    internal const int MaxEntries = 2000;
    private static readonly TimeSpan FlushDelay = TimeSpan.FromMilliseconds(150);

    private readonly object _pendingLock = new();
    private readonly Queue<LogEntry> _pending = new();
    private bool _flushScheduled;
    private bool _isPageActive;

    public LogsViewModel()
    {
        CoreManager.Instance.LogReceived += OnLogReceived;
        CoreManager.Instance.RunningStateChanged += (_, _) => PostToUi(() =>
        {
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusDotFill));
        });
    }

    public ObservableCollection<LogEntry> LogEntries { get; } = new();

    /// <summary>Raised after each batch: (index of the first new line, new lines, old lines dropped).</summary>
    public event EventHandler<(int newStart, int newCount, int trimmed)>? LogFlushed;

    [ObservableProperty]
    public partial bool AutoScroll { get; set; } = true;

    public string StatusText => CoreManager.Instance.IsRunning ? L.Logs_StatusRunning : L.Logs_StatusStopped;

    public Brush StatusDotFill => EngineStatusFill();

    public string LineCountText => string.Format(L.Logs_LineCountFmt, LogEntries.Count);

    public void SetPageActive(bool active)
    {
        lock (_pendingLock) _isPageActive = active;
        if (active) PostToUi(Flush);
    }

    private void OnLogReceived(object? sender, string line)
    {
        var entry = LogEntry.Parse(line);
        bool schedule;
        lock (_pendingLock)
        {
            _pending.Enqueue(entry);
            while (_pending.Count > MaxEntries) _pending.Dequeue();
            schedule = _isPageActive && !_flushScheduled;
            if (schedule) _flushScheduled = true;
        }
        if (schedule) _ = Task.Delay(FlushDelay).ContinueWith(_ => PostToUi(Flush), TaskScheduler.Default);
    }

    private void Flush()
    {
        LogEntry[] batch;
        lock (_pendingLock)
        {
            _flushScheduled = false;
            if (!_isPageActive || _pending.Count == 0) return;
            batch = _pending.ToArray();
            _pending.Clear();
        }

        var newStart = LogEntries.Count;
        foreach (var entry in batch) LogEntries.Add(entry);
        var trimmed = 0;
        while (LogEntries.Count > MaxEntries)
        {
            LogEntries.RemoveAt(0);
            trimmed++;
        }
        OnPropertyChanged(nameof(LineCountText));
        LogFlushed?.Invoke(this, (newStart - trimmed, batch.Length, trimmed));
    }

    [RelayCommand]
    private void CopyLogs()
    {
        var package = new DataPackage();
        package.SetText(string.Join(Environment.NewLine, LogEntries.Select(e => e.CopyText)));
        Clipboard.SetContent(package);
    }

    [RelayCommand]
    private void ClearLogs()
    {
        lock (_pendingLock) _pending.Clear();
        LogEntries.Clear();
        OnPropertyChanged(nameof(LineCountText));
    }
}
