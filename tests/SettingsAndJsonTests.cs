// Jobs 4 and 5: local_settings.json, and nodes, subscriptions and the proxy snapshot through
// AppJsonContext; with the lenient readers of the engine API's fields.
using System.IO;
using System.Text.Json;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;
using AnywhereWinUI.Services;
using Xunit;

namespace AnywhereWinUI.Tests;

public class SettingsAndJsonTests
{
    private static string SettingsPath => (string)TestEnvironment.Private(typeof(LocalSettingsHelper), "SettingsPath")!;

    private static void ReloadSettings() => TestEnvironment.Private(typeof(LocalSettingsHelper), "Load");

    [Fact]
    public void SettingsSurviveAReloadOfTheFile()
    {
        LocalSettingsHelper.SetValue("Port", 1080);
        LocalSettingsHelper.SetValues(new Dictionary<string, object?> { ["Flag"] = true, ["Ratio"] = 0.5, ["Name"] = "x", ["Text"] = "true", ["Big"] = 3000000000L, ["Scale"] = 1.25f, ["Whole"] = 2f });

        ReloadSettings();

        Assert.True(LocalSettingsHelper.TryGetValue<int>("Port", out var port) && port == 1080);
        Assert.True(LocalSettingsHelper.TryGetValue<long>("Port", out var portLong) && portLong == 1080);
        Assert.True(LocalSettingsHelper.TryGetValue<bool>("Flag", out var flag) && flag);
        Assert.True(LocalSettingsHelper.TryGetValue<double>("Ratio", out var ratio) && ratio == 0.5);
        Assert.True(LocalSettingsHelper.TryGetValue<string>("Port", out var asText) && asText == "1080");
        Assert.True(LocalSettingsHelper.TryGetValue<float>("Scale", out var scale) && scale == 1.25f);
        Assert.True(LocalSettingsHelper.TryGetValue<float>("Whole", out var whole) && whole == 2f);
        Assert.True(LocalSettingsHelper.TryGetValue<bool>("Text", out var parsed) && parsed);
        Assert.False(LocalSettingsHelper.TryGetValue<int>("Big", out _));
        Assert.False(LocalSettingsHelper.TryGetValue<int>("Missing", out _));
        Assert.Equal(1080, JsonDocument.Parse(File.ReadAllText(SettingsPath)).RootElement.GetProperty("Port").GetInt32());
    }

    [Fact]
    public void ACorruptFileIsSetAsideAndTheValuesStay()
    {
        LocalSettingsHelper.SetValue("Kept", "yes");
        foreach (var old in Directory.GetFiles(Path.GetDirectoryName(SettingsPath)!, "*.bak")) File.Delete(old);
        File.WriteAllText(SettingsPath, "{ \"Kept\": ");

        ReloadSettings();

        Assert.True(LocalSettingsHelper.TryGetValue<string>("Kept", out var kept) && kept == "yes");
        var backup = Assert.Single(Directory.GetFiles(Path.GetDirectoryName(SettingsPath)!, "local_settings.json.corrupt.*.bak"));
        Assert.Equal("{ \"Kept\": ", File.ReadAllText(backup));
        LocalSettingsHelper.SetValue("Kept", "again");
        Assert.Equal("again", JsonDocument.Parse(File.ReadAllText(SettingsPath)).RootElement.GetProperty("Kept").GetString());
    }

    [Fact]
    public void NodesRoundTripThroughTheContext()
    {
        var node = new PersistedNode
        {
            Id = "n1", Name = "Node", Protocol = "vmess", Host = "h:443", SubscriptionId = "s1", Uuid = "u", Password = "p",
            Username = "user", Encryption = "auto", VlessEncryption = "none", Network = "ws", Path = "/p", WsHost = "w",
            HeaderType = "none", Alpn = "h2", AlterId = 2, Security = "tls", Sni = "sni", Fingerprint = "chrome", PublicKey = "pk",
            ShortId = "sid", SpiderX = "/x", Flow = "f", Spec = "spec", AllowInsecure = true, ObfsType = "http", ObfsPassword = "op",
            IsShadowTls = true, ShadowTlsVersion = 3, ShadowTlsPassword = "sp", WgPrivateKey = "wk", WgLocalAddress = "10.0.0.2/32",
            WgPreSharedKey = "psk", WgMtu = 1280, SnellVersion = 4, SnellMode = "tls", ProxyChainId = "c", CustomConfigFile = "f.json",
            CustomBridgeGui = true, CustomHasTun = true, IsFavorite = true
        };

        var json = JsonSerializer.Serialize(new List<PersistedNode> { node }, AppJsonContext.Default.ListPersistedNode);
        var back = Assert.Single(JsonSerializer.Deserialize(json, AppJsonContext.Default.ListPersistedNode)!);

        Assert.Equal(JsonSerializer.Serialize(node, AppJsonContext.Default.PersistedNode), JsonSerializer.Serialize(back, AppJsonContext.Default.PersistedNode));
        Assert.Equal(41, JsonDocument.Parse(json).RootElement[0].EnumerateObject().Count());
        Assert.Equal(3, JsonDocument.Parse(json).RootElement[0].GetProperty("ShadowTlsVersion").GetInt32());
        Assert.Equal(JsonValueKind.Null, JsonDocument.Parse(JsonSerializer.Serialize(new PersistedNode(), AppJsonContext.Default.PersistedNode)).RootElement.GetProperty("Uuid").ValueKind);
    }

    [Fact]
    public void SubscriptionsAndTheProxySnapshotRoundTrip()
    {
        var sub = new PersistedSubscription { Id = "s", Name = "Sub", Url = "https://sub.example/x", LastUpdated = "2026-12-01", ExcludedNodeNames = { "a", "b" } };

        var json = JsonSerializer.Serialize(sub, AppJsonContext.Default.PersistedSubscription);
        var back = JsonSerializer.Deserialize("""{"Id":"s","ExcludedNodeNames":["a"],"ExcludedNodeCount":9,"HasExcludedNodes":false}""", AppJsonContext.Default.PersistedSubscription)!;

        Assert.Equal("""{"Id":"s","Name":"Sub","Url":"https://sub.example/x","LastUpdated":"2026-12-01","ExcludedNodeNames":["a","b"]}""", json);
        Assert.Equal((1, true), (back.ExcludedNodeCount, back.HasExcludedNodes));

        var snapshot = new SystemProxyManager.ProxySnapshot { ProxyEnable = true, ProxyServer = "127.0.0.1:2080", ProxyOverride = "<local>", AutoConfigUrl = null };
        var snapshotBack = JsonSerializer.Deserialize(JsonSerializer.Serialize(snapshot, AppJsonContext.Default.ProxySnapshot), AppJsonContext.Default.ProxySnapshot)!;
        Assert.Equal((true, "127.0.0.1:2080", "<local>", (string?)null), (snapshotBack.ProxyEnable, snapshotBack.ProxyServer, snapshotBack.ProxyOverride, snapshotBack.AutoConfigUrl));
    }

    [Fact]
    public void EngineFieldsAreReadLeniently()
    {
        var message = JsonSerializer.Deserialize<ClashConnectionsMessage>("""
            {"connections":[
              {"id":"a","metadata":{"sourcePort":51000,"destinationPort":"443"},"start":"2026-12-15T10:00:00.123456789+08:00"},
              {"id":"b","metadata":{"sourcePort":null,"destinationPort":{"x":1}},"start":"yesterday"},
              {"id":"c"}]}
            """)!;

        var (a, b, c) = (message.Connections[0], message.Connections[1], message.Connections[2]);
        Assert.Equal(("51000", "443"), (a.Metadata.SourcePort, a.Metadata.DestinationPort));
        Assert.Equal(new DateTime(2026, 12, 15, 2, 0, 0, DateTimeKind.Utc).AddTicks(1234567), a.Start);
        Assert.Equal(DateTimeKind.Utc, a.Start.Kind);
        Assert.Equal(("", "", default(DateTime)), (b.Metadata.SourcePort, b.Metadata.DestinationPort, b.Start));
        Assert.Equal((string.Empty, default(DateTime)), (c.Metadata.Host, c.Start));
    }
}
