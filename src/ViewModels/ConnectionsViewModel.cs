/*
 * Feeds the Connections screen. While the page is shown and capture is on, it reads the engine's
 * live connections about once a second and keeps one ConnectionItem per connection, updated in
 * place so rates follow the change between messages. From the connections that were not cleared
 * it builds the list shown (filtered by the search text and the selected app, newest first), the
 * per-app ranking and the topology graph. It closes single connections through the API and turns
 * a quick rule into a saved routing rule, restarting a running engine so that the rule applies.
 */
using System.Collections.ObjectModel;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AnywhereWinUI.ViewModels;

public partial class ConnectionsViewModel : ViewModelBase
{
    private static readonly TimeSpan ToastDuration = TimeSpan.FromSeconds(3);

    private readonly TopologyViewModel _topology;
    private readonly PollingLoop _poller;
    private readonly Dictionary<string, ConnectionItem> _live = new();
    /// <summary>Connections the user cleared away; they stay hidden until they end.</summary>
    private readonly HashSet<string> _cleared = new();
    private readonly Dictionary<string, AppTrafficItem> _apps = new();
    private DateTime _lastMessageAt;
    private bool _isPageActive;
    private CancellationTokenSource? _toastCts;

    public ConnectionsViewModel(TopologyViewModel topology)
    {
        _topology = topology;
        _poller = new PollingLoop(TimeSpan.FromSeconds(1), PollOnceAsync);
    }

    public ObservableCollection<ConnectionItem> Connections { get; } = new();
    public ObservableCollection<AppTrafficItem> AppRankings { get; } = new();

    [ObservableProperty]
    public partial string SearchText { get; set; } = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CaptureButtonText), nameof(CaptureButtonIcon))]
    public partial bool IsCapturing { get; set; } = true;

    public string CaptureButtonText => IsCapturing ? L.Conn_StopCapture : L.Conn_StartCapture;

    /// <summary>Pause while capturing, play while paused.</summary>
    public string CaptureButtonIcon => IsCapturing ? "\uE769" : "\uE768";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasAppFilter), nameof(ActiveAppFilterLabel))]
    public partial string? SelectedAppFilter { get; set; }

    public bool HasAppFilter => !string.IsNullOrEmpty(SelectedAppFilter);
    public string ActiveAppFilterLabel => HasAppFilter ? string.Format(L.Conn_AppFilterPillFmt, SelectedAppFilter) : string.Empty;
    public bool HasAppRankings => AppRankings.Count > 0;
    public string ActiveAppCountText => string.Format(L.Conn_AppCountFmt, AppRankings.Count);

    [ObservableProperty]
    public partial bool IsQuickRuleToastOpen { get; set; }

    [ObservableProperty]
    public partial string QuickRuleToastMessage { get; set; } = string.Empty;

    public Task OnNavigatedToAsync()
    {
        _isPageActive = true;
        if (IsCapturing) _poller.Start();
        return Task.CompletedTask;
    }

    public Task OnNavigatedFromAsync()
    {
        _isPageActive = false;
        _poller.Stop();
        return Task.CompletedTask;
    }

    [RelayCommand]
    private void ToggleCapture()
    {
        IsCapturing = !IsCapturing;
        if (IsCapturing && _isPageActive) _poller.Start();
        else _poller.Stop();
    }

    [RelayCommand]
    private void ClearConnections()
    {
        _cleared.UnionWith(_live.Keys);
        RefreshViews();
    }

    [RelayCommand]
    private void ClearAppFilter() => SelectedAppFilter = null;

    /// <summary>Filters by the app, or drops the filter when it is that app already.</summary>
    public void ToggleAppFilter(string name)
        => SelectedAppFilter = string.Equals(SelectedAppFilter, name, StringComparison.OrdinalIgnoreCase) ? null : name;

    partial void OnSearchTextChanged(string value) => ShowList(Visible());

    partial void OnSelectedAppFilterChanged(string? value) => RefreshViews();

    public async Task CloseSingleConnectionAsync(ConnectionItem connection)
    {
        await ClashApiClient.CloseConnectionAsync(connection.Id);
        _live.Remove(connection.Id);
        RefreshViews();
    }

    public void ShowToast(string message)
    {
        QuickRuleToastMessage = message;
        IsQuickRuleToastOpen = true;
        _toastCts?.Cancel();
        var cts = _toastCts = new CancellationTokenSource();
        _ = Task.Delay(ToastDuration, cts.Token).ContinueWith(
            _ => PostToUi(() => IsQuickRuleToastOpen = false),
            CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
    }

    /// <summary>
    /// Saves an enabled rule sending the match to outbound ("proxy", "direct" or "block"), in place
    /// of an earlier rule of the same type and match, and restarts a running engine with it.
    /// </summary>
    public async Task ApplyQuickRuleAsync(string type, string match, string displayName, string outbound)
    {
        var rules = RoutingRulesService.LoadRules();
        var rule = rules.FirstOrDefault(r => string.Equals(r.Type, type, StringComparison.OrdinalIgnoreCase) &&
                                             string.Equals(r.Match, match, StringComparison.OrdinalIgnoreCase));
        if (rule == null) rules.Add(rule = new RoutingRuleItem { Type = type, Match = match });
        rule.Name = displayName;
        rule.OutboundTag = outbound;
        rule.IsEnabled = true;
        RoutingRulesService.SaveRules(rules);

        if (CoreManager.Instance.IsRunning) await CoreManager.Instance.RestartAsync();

        var action = outbound switch
        {
            "direct" => L.Routing_ActionDirect,
            "block" => L.Routing_ActionBlock,
            _ => L.Routing_ActionProxy
        };
        ShowToast(string.Format(L.Conn_QuickRuleAppliedFmt, displayName, action));
    }

    internal async Task PollOnceAsync(CancellationToken ct)
    {
        if (!IsCapturing) return;
        var message = await ClashApiClient.GetConnectionsAsync(ct).ConfigureAwait(false);
        if (message != null) PostToUi(() => ApplyMessage(message, DateTime.UtcNow));
    }

    internal void ApplyMessage(ClashConnectionsMessage message, DateTime now)
    {
        if (!IsCapturing) return;
        var seconds = _lastMessageAt == default ? 0 : (now - _lastMessageAt).TotalSeconds;
        _lastMessageAt = now;

        var ids = new HashSet<string>();
        foreach (var node in message.Connections)
        {
            ids.Add(node.Id);
            if (_live.TryGetValue(node.Id, out var item)) item.Update(node, seconds, now);
            else _live[node.Id] = new ConnectionItem(node, now);
        }
        foreach (var ended in _live.Keys.Where(id => !ids.Contains(id)).ToList()) _live.Remove(ended);
        _cleared.IntersectWith(ids);
        RefreshViews();
    }

    private List<ConnectionItem> Visible() => _live.Values.Where(c => !_cleared.Contains(c.Id)).ToList();

    private void RefreshViews()
    {
        var visible = Visible();
        RefreshRankings(visible);
        _topology.Update(visible);
        ShowList(visible);
    }

    /// <summary>The list shown: the visible connections the app filter and search text let through, newest first.</summary>
    private void ShowList(List<ConnectionItem> visible)
    {
        var search = SearchText.Trim();
        var shown = visible
            .Where(c => !HasAppFilter || string.Equals(c.AppName, SelectedAppFilter, StringComparison.OrdinalIgnoreCase))
            .Where(c => search.Length == 0 ||
                        new[] { c.Host, c.ProcessName, c.Rule, c.Node }.Any(t => t.Contains(search, StringComparison.OrdinalIgnoreCase)))
            .OrderByDescending(c => c.Start)
            .ToList();
        Sync(Connections, shown);
    }

    private void RefreshRankings(List<ConnectionItem> visible)
    {
        var groups = visible.GroupBy(c => c.AppName).ToList();
        var grandTotal = visible.Sum(c => c.TotalBytes);
        foreach (var name in _apps.Keys.Except(groups.Select(g => g.Key)).ToList()) _apps.Remove(name);

        foreach (var group in groups)
        {
            if (!_apps.TryGetValue(group.Key, out var app)) _apps[group.Key] = app = new AppTrafficItem { AppName = group.Key };
            var count = group.Count();
            app.PrimaryHost = group.MaxBy(c => c.TotalBytes)!.Host;
            app.ConnectionCount = count;
            app.ConnectionCountText = string.Format(L.Conn_AppConnCountFmt, count);
            app.TotalBytes = group.Sum(c => c.TotalBytes);
            app.TotalBytesText = TrafficFormatter.FormatBytes(app.TotalBytes);
            app.CurrentRateBytes = group.Sum(c => c.RateBytes);
            app.RateText = TrafficFormatter.FormatRate(app.CurrentRateBytes);
            app.SharePercentage = grandTotal == 0 ? 0 : 100.0 * app.TotalBytes / grandTotal;
            app.IsSelectedFilter = string.Equals(group.Key, SelectedAppFilter, StringComparison.OrdinalIgnoreCase);
            app.CanAddProcessRule = group.First().HasProcess;
        }

        Sync(AppRankings, _apps.Values.OrderByDescending(a => a.TotalBytes).ThenBy(a => a.AppName, StringComparer.OrdinalIgnoreCase).ToList());
        OnPropertyChanged(nameof(HasAppRankings));
        OnPropertyChanged(nameof(ActiveAppCountText));
    }

    /// <summary>Makes target hold wanted in order, moving the items it already has instead of re-adding them.</summary>
    private static void Sync<T>(ObservableCollection<T> target, IReadOnlyList<T> wanted) where T : class
    {
        var keep = new HashSet<T>(wanted);
        for (var i = target.Count - 1; i >= 0; i--)
        {
            if (!keep.Contains(target[i])) target.RemoveAt(i);
        }
        for (var i = 0; i < wanted.Count; i++)
        {
            if (i < target.Count && ReferenceEquals(target[i], wanted[i])) continue;
            var at = target.IndexOf(wanted[i]);
            if (at >= 0) target.Move(at, i);
            else target.Insert(i, wanted[i]);
        }
    }
}
