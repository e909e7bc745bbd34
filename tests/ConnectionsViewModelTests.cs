// Job 9: the Connections screen's view model (live list, search, app filter and ranking, capture,
// closing, quick rules) and the topology graph's view model.
using System.IO;
using System.Net.Sockets;
using System.Text;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using AnywhereWinUI.ViewModels;
using Xunit;

namespace AnywhereWinUI.Tests;

/// <summary>
/// Drives a ConnectionsViewModel that shares one TopologyViewModel, feeding it either real engine
/// traffic or hand-built connection messages passed to ApplyMessage. The engine-backed tests start
/// the engine on a free mixed port and open connections through it. They then call PollOnceAsync,
/// CloseSingleConnectionAsync or ApplyQuickRuleAsync and check the items, the app rankings, the
/// engine's own connection list, the saved rules and the generated config. The offline tests send
/// messages with chosen byte counts and timestamps to check search, app filtering, rates, clearing,
/// capture and the topology's folding of small apps. Each test starts from TestEnvironment.Reset,
/// and whatever it opens is listed in _cleanup and disposed after it.
/// </summary>
public class ConnectionsViewModelTests : IAsyncLifetime
{
    /// <summary>
    /// Passed into the view model's constructor, so the topology test reads the graph that the same
    /// ApplyMessage call fills.
    /// </summary>
    private readonly TopologyViewModel _topology = new();
    private readonly ConnectionsViewModel _vm;
    private readonly List<IDisposable> _cleanup = new();

    public ConnectionsViewModelTests()
    {
        // Reset runs before the view model is built, so the view model starts against the reset
        // state.
        TestEnvironment.Reset();
        _vm = new ConnectionsViewModel(_topology);
    }

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync()
    {
        // Held servers and sockets are closed first, then the engine is stopped; StopAsync is
        // called whether or not the test started the engine.
        _cleanup.ForEach(d => d.Dispose());
        await CoreManager.Instance.StopAsync();
    }

    /// <summary>
    /// Each node starts 75 seconds before it is built, on tcp port 443, with rule "final". An empty
    /// process name leaves ProcessPath empty; any other name becomes /usr/bin/&lt;name&gt;, which
    /// is why the tests expect the bare name as the app name.
    /// </summary>
    private static ClashConnectionNode Conn(string id, string host, string ip, string process, long up, long down, params string[] chains) => new()
    {
        Id = id, Upload = up, Download = down, Chains = chains.ToList(), Rule = "final", Start = DateTime.UtcNow.AddSeconds(-75),
        Metadata = new ClashMetadata { Network = "tcp", Host = host, DestinationIP = ip, DestinationPort = "443", ProcessPath = process.Length == 0 ? "" : "/usr/bin/" + process }
    };

    /// <summary>
    /// Only the connection list is set; the message's own totals keep their defaults.
    /// </summary>
    private static ClashConnectionsMessage Message(params ClashConnectionNode[] connections) => new() { Connections = connections.ToList() };

    /// <summary>
    /// Starts the engine on shoes and opens two held connections through it: plain HTTP from a
    /// python process to 127.0.0.1, and CONNECT from this process to localhost.
    /// </summary>
    private async Task<(LocalHttpServer Server, TcpClient Tunnel)> TwoKindsOfTrafficAsync()
    {
        // A free mixed port is chosen each time; the proxy URL and the CONNECT socket below both
        // use it.
        AppSession.Instance.MixedPort = TestEnvironment.FreePort();
        Assert.True(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"));
        var server = new LocalHttpServer(hold: true);
        _cleanup.Add(server);
        var proxy = $"http://127.0.0.1:{AppSession.Instance.MixedPort}";
        // python3 fetches /4000 through the proxy from its own process, giving the plain HTTP
        // connection a python process name; the script prints the body length, and the check
        // requires exactly 4000.
        var (code, output) = TestEnvironment.Run("python3", "-c",
            "import sys, urllib.request as u; print(len(u.build_opener(u.ProxyHandler({'http': sys.argv[1]})).open(sys.argv[2]).read()))",
            proxy, $"http://127.0.0.1:{server.Port}/4000");
        Assert.True(code == 0 && output.Trim() == "4000", output);

        // The second connection comes from the test process itself and asks for localhost by name,
        // so it carries a host but no IP.
        var tunnel = new TcpClient("127.0.0.1", AppSession.Instance.MixedPort);
        _cleanup.Add(tunnel);
        var stream = tunnel.GetStream();
        await stream.WriteAsync(Encoding.ASCII.GetBytes($"CONNECT localhost:{server.Port} HTTP/1.1\r\nHost: localhost\r\n\r\n"));
        Assert.StartsWith("HTTP/1.1 200", await LocalHttpServer.ReadHeadAsync(stream));
        await stream.WriteAsync(Encoding.ASCII.GetBytes("GET /3000 HTTP/1.1\r\nHost: localhost\r\n\r\n"));
        await LocalHttpServer.ReadHeadAsync(stream);
        // Reading all 3000 body bytes makes sure the traffic has passed before the engine is asked
        // for its list.
        await stream.ReadExactlyAsync(new byte[3000]);

        // Polls up to 50 times, 50 ms apart (about 2.5 s), until the engine lists two connections
        // with downloaded bytes. After that it returns anyway, and the assertions report what is
        // missing.
        for (var i = 0; i < 50 && (await ClashApiClient.GetConnectionsAsync())?.Connections.Count(c => c.Download > 0) != 2; i++) await Task.Delay(50);
        return (server, tunnel);
    }

    [Fact]
    public async Task LiveTrafficBecomesItemsAndAnAppRanking()
    {
        var (server, _) = await TwoKindsOfTrafficAsync();

        await _vm.PollOnceAsync(CancellationToken.None);

        Assert.Equal(2, _vm.Connections.Count);
        var http = Assert.Single(_vm.Connections, c => c.Type == "HTTP");
        var tunnel = Assert.Single(_vm.Connections, c => c.Type == "HTTPS");
        Assert.Equal(($"127.0.0.1:{server.Port}", "", "127.0.0.1", "direct", "ip_cidr (127.0.0.0/8)"), (http.Host, http.RawHost, http.RawIp, http.Node, http.Rule));
        Assert.StartsWith("python", http.ProcessName);
        Assert.Equal(($"localhost:{server.Port}", "localhost", "", "proxy → Tokyo 1"), (tunnel.Host, tunnel.RawHost, tunnel.RawIp, tunnel.Node));
        Assert.Equal(Path.GetFileName(Environment.ProcessPath), tunnel.ProcessName);
        Assert.True(http.TotalBytes > 4000 && tunnel.TotalBytes > 3000);
        Assert.Equal(TrafficFormatter.FormatBytes(http.TotalBytes), http.Size);

        // The python app must rank first. Each app has one connection, and the shares must add up
        // to 100 within six decimal places.
        Assert.Equal(new[] { http.ProcessName, tunnel.ProcessName }, _vm.AppRankings.Select(a => a.AppName));
        var top = _vm.AppRankings[0];
        Assert.Equal((1, string.Format(L.Conn_AppConnCountFmt, 1), http.TotalBytes, http.Host, true), (top.ConnectionCount, top.ConnectionCountText, top.TotalBytes, top.PrimaryHost, top.CanAddProcessRule));
        Assert.Equal(100, _vm.AppRankings.Sum(a => a.SharePercentage), 6);
        Assert.Equal((true, string.Format(L.Conn_AppCountFmt, 2)), (_vm.HasAppRankings, _vm.ActiveAppCountText));
    }

    [Fact]
    public async Task ClosingAConnectionEndsItInTheEngine()
    {
        var (_, client) = await TwoKindsOfTrafficAsync();
        await _vm.PollOnceAsync(CancellationToken.None);
        var tunnel = Assert.Single(_vm.Connections, c => c.Type == "HTTPS");

        await _vm.CloseSingleConnectionAsync(tunnel);

        // The item must be gone both from the view model and from the engine's list.
        Assert.DoesNotContain(tunnel, _vm.Connections);
        Assert.DoesNotContain((await ClashApiClient.GetConnectionsAsync())!.Connections, c => c.Id == tunnel.Id);
        // A read returning 0 is end of stream, so the engine really closed the tunnel's socket.
        Assert.Equal(0, await client.GetStream().ReadAsync(new byte[16]));
    }

    [Fact]
    public async Task AQuickRuleIsSavedAndRestartsTheEngineWithIt()
    {
        AppSession.Instance.MixedPort = TestEnvironment.FreePort();
        // Advanced routing is turned on before the start; the yaml checks below expect the quick
        // rule in the generated config.
        AppSession.Instance.EnableAdvancedRouting = true;
        Assert.True(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"));
        var yamlPath = Path.Combine(CustomConfigService.AppDataDirectory, "shoes_config.yaml");
        // With the old config deleted, the checks below can only pass on a file written by the
        // restart the quick rule triggers.
        File.Delete(yamlPath);

        await _vm.ApplyQuickRuleAsync("domain", "domain_suffix:example.com", "*.example.com", "direct");

        var rule = Assert.Single(RoutingRulesService.LoadRules());
        Assert.Equal(("domain", "domain_suffix:example.com", "*.example.com", "direct", true), (rule.Type, rule.Match, rule.Name, rule.OutboundTag, rule.IsEnabled));
        Assert.True(CoreManager.Instance.IsRunning);
        Assert.Contains("    - masks:\n        domain_suffix:\n          - \"example.com\"\n      client_chain: \"direct\"\n", File.ReadAllText(yamlPath).ReplaceLineEndings("\n"));
        Assert.True(_vm.IsQuickRuleToastOpen);
        Assert.Equal(string.Format(L.Conn_QuickRuleAppliedFmt, "*.example.com", L.Routing_ActionDirect), _vm.QuickRuleToastMessage);

        // The same match applied again with block replaces the rule rather than adding one: a
        // single rule remains, and its yaml entry carries action "block" in place of client_chain.
        await _vm.ApplyQuickRuleAsync("domain", "domain_suffix:example.com", "*.example.com", "block");

        Assert.Equal("block", Assert.Single(RoutingRulesService.LoadRules()).OutboundTag);
        Assert.Contains("          - \"example.com\"\n      action: \"block\"\n", File.ReadAllText(yamlPath).ReplaceLineEndings("\n"));
    }

    [Fact]
    public void SearchAndAppFilterNarrowTheList()
    {
        // Two connections come from firefox, one by host name and one by bare IP; the third has no
        // process and so counts under the unknown app name.
        _vm.ApplyMessage(Message(
            Conn("1", "www.example.com", "", "firefox", 10, 90, "proxy"),
            Conn("2", "", "10.0.0.7", "firefox", 5, 5, "direct"),
            Conn("3", "api.service.net", "", "", 1, 1, "direct")), DateTime.UtcNow);

        // Search ignores case, and "direct" matches connections 2 and 3 through their chain.
        _vm.SearchText = "EXAMPLE";
        Assert.Equal(new[] { "1" }, _vm.Connections.Select(c => c.Id));
        _vm.SearchText = "direct";
        Assert.Equal(new[] { "2", "3" }, _vm.Connections.Select(c => c.Id).Order());

        _vm.SearchText = "";
        // Filtering on the unknown app leaves only the process-less connection, and that app
        // offers no process rule.
        _vm.ToggleAppFilter(L.Conn_UnknownApp);
        Assert.Equal(new[] { "3" }, _vm.Connections.Select(c => c.Id));
        Assert.Equal((true, string.Format(L.Conn_AppFilterPillFmt, L.Conn_UnknownApp)), (_vm.HasAppFilter, _vm.ActiveAppFilterLabel));
        Assert.False(_vm.AppRankings.Single(a => a.AppName == L.Conn_UnknownApp).CanAddProcessRule);

        // "FIREFOX" selects the app listed as "firefox", replacing the unknown-app filter;
        // toggling "firefox" then turns it off, so names match regardless of case.
        _vm.ToggleAppFilter("FIREFOX");
        Assert.Equal(new[] { "1", "2" }, _vm.Connections.Select(c => c.Id).Order());
        Assert.True(_vm.AppRankings.Single(a => a.AppName == "firefox").IsSelectedFilter);
        _vm.ToggleAppFilter("firefox");
        Assert.False(_vm.HasAppFilter);
        _vm.ToggleAppFilter("firefox");
        _vm.ClearAppFilterCommand.Execute(null);
        Assert.Equal(3, _vm.Connections.Count);
    }

    [Fact]
    public void RatesComeFromTheChangeBetweenMessagesAndEndedConnectionsGo()
    {
        // Connection 2 is absent from the next message and must be dropped.
        var first = Message(Conn("1", "a.example", "", "app", 1000, 1000), Conn("2", "b.example", "", "app", 0, 0));
        var start = DateTime.UtcNow;
        _vm.ApplyMessage(first, start);
        var item = _vm.Connections.Single(c => c.Id == "1");
        // A single sample gives no rate yet, shown as a dash.
        Assert.Equal("—", item.RateText);

        // Two seconds later upload grew by 1000 and download by 3000: 4000 bytes over 2 s is 2000
        // bytes per second.
        _vm.ApplyMessage(Message(Conn("1", "a.example", "", "app", 2000, 4000)), start.AddSeconds(2));

        Assert.Same(item, Assert.Single(_vm.Connections));
        // The node started 75 s before it was built, and it is applied 2 s after start, so about
        // 77 s have passed: "1m 17s".
        Assert.Equal((2000, TrafficFormatter.FormatRate(2000), "1m 17s"), (item.RateBytes, item.RateText, item.Duration));
        Assert.Equal(TrafficFormatter.FormatRate(2000), _vm.AppRankings.Single().RateText);
    }

    [Fact]
    public void ClearHidesTheCurrentConnectionsAndCaptureOffStopsUpdates()
    {
        var now = DateTime.UtcNow;
        _vm.ApplyMessage(Message(Conn("1", "a.example", "", "app", 1, 1)), now);

        _vm.ClearConnectionsCommand.Execute(null);
        Assert.Empty(_vm.Connections);
        Assert.False(_vm.HasAppRankings);
        // Connection 1 was cleared and stays hidden even though the engine still reports it; only
        // the new connection 2 appears.
        _vm.ApplyMessage(Message(Conn("1", "a.example", "", "app", 1, 1), Conn("2", "b.example", "", "app", 1, 1)), now);
        Assert.Equal(new[] { "2" }, _vm.Connections.Select(c => c.Id));

        _vm.ToggleCaptureCommand.Execute(null);
        Assert.Equal((false, L.Conn_StartCapture), (_vm.IsCapturing, _vm.CaptureButtonText));
        // With capture off, messages are ignored and the list keeps connection 2.
        _vm.ApplyMessage(Message(Conn("3", "c.example", "", "app", 1, 1)), now);
        Assert.Equal(new[] { "2" }, _vm.Connections.Select(c => c.Id));

        _vm.ToggleCaptureCommand.Execute(null);
        Assert.Equal(L.Conn_StopCapture, _vm.CaptureButtonText);
    }

    [Theory]
    [InlineData("www.bbc.co.uk", "", "bbc.co.uk", true)]
    [InlineData("a.b.example.org", "", "example.org", true)]
    [InlineData("Example.ORG", "", "example.org", false)]
    [InlineData("", "2001:db8::5", "", false)]
    [InlineData("192.168.1.9", "192.168.1.9", "", false)]
    public void SiteDomains(string host, string ip, string site, bool distinct)
    {
        // The same cases also fix RawIp and Host: RawIp is set only when there is no host name,
        // and the IPv6 case shows as [2001:db8::5]:443.
        var item = new ConnectionItem(Conn("x", host, ip, "", 0, 0), DateTime.UtcNow);

        Assert.Equal((site, distinct), (item.SiteDomain, item.HasDistinctSubdomain));
        Assert.Equal(host.Length == 0 ? ip : "", item.RawIp);
        Assert.Equal(host.Length == 0 ? $"[{ip}]:443" : $"{host}:443", item.Host);
        Assert.False(item.HasProcess);
    }

    [Fact]
    public void TheTopologyFoldsTheSmallestAppsIntoOthers()
    {
        // App i downloads i×100 bytes; even apps go direct and odd apps through the chain n,
        // proxy, which is labelled "proxy → n". An extra 50-byte connection brings app8 to 850.
        var connections = Enumerable.Range(1, TopologyViewModel.MaxApps + 2)
            .Select(i => Conn($"{i}", "h.example", "", $"app{i}", 0, i * 100, i % 2 == 0 ? new[] { "direct" } : new[] { "n", "proxy" }))
            .Append(Conn("x", "h.example", "", "app8", 0, 50, "direct"))
            .ToArray();

        _vm.ApplyMessage(Message(connections), DateTime.UtcNow);

        var apps = _topology.Nodes.Where(n => n.Column == 1).Select(n => n.Label).ToList();
        // The five largest apps keep their own nodes; app1 to app3 fold into Others.
        Assert.Equal(new[] { "app8", "app7", "app6", "app5", "app4", L.Topology_Others }, apps);
        Assert.Equal(new[] { L.Topology_LocalDevice }, _topology.Nodes.Where(n => n.Column == 0).Select(n => n.Label));
        Assert.Equal(new[] { "direct", "proxy → n" }, _topology.Nodes.Where(n => n.Column == 2).Select(n => n.Label).Order());
        var toApp8 = _topology.Links.Single(l => l.TargetId == "app:app8");
        var toOthers = _topology.Links.Single(l => l.SourceId == TopologyViewModel.DeviceId && l.TargetId == "app:" + L.Topology_Others);
        // app8 has the largest link, 850, and full opacity; Others carries 100 + 200 + 300 = 600.
        Assert.Equal((850.0, 1.0), (toApp8.Value, toApp8.Opacity));
        Assert.Equal(600, toOthers.Value);
        // Opacity grows with the link's share of the largest: 0.15 + 0.85 × 600 / 850, about 0.75.
        Assert.Equal(0.15 + 0.85 * 600 / 850, toOthers.Opacity, 6);
        // The links leaving Others add back up to the 600 bytes that enter it.
        Assert.Equal(600, _topology.Links.Where(l => l.SourceId == "app:" + L.Topology_Others).Sum(l => l.Value));
    }
}
