// Job 3: custom sing-box config nodes: their file, summary, format, template, the engine's check and
// the runtime config with and without the GUI bridge.
using System.IO;
using System.Text.Json.Nodes;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Services;
using Xunit;

namespace AnywhereWinUI.Tests;

/// <summary>
/// Exercises CustomConfigService on a sample sing-box config: its save, summary and delete, file
/// naming, error texts for bad JSON, formatting and the minimal template. It also covers the
/// runtime config with and without the GUI bridge, and the engine's own check. Building the runtime
/// config also sets the AppSession fields that the tests read back. Each test starts from
/// TestEnvironment.Reset, and those that need the engine call RequireEngine first.
/// </summary>
public class CustomConfigTests
{
    /// <summary>
    /// Three inbounds, two outbounds and one rule are the counts the summary and the engine check
    /// expect. The mixed inbound on 7891 gives the local HTTP port, and the socks inbound's 1080 is
    /// the first listen_port in the list.
    /// </summary>
    private const string Config = """
        {
          "inbounds": [
            { "type": "tun", "tag": "tun-in" },
            { "type": "socks", "listen_port": 1080 },
            { "type": "mixed", "tag": "mixed-in", "listen": "127.0.0.1", "listen_port": 7891 }
          ],
          "outbounds": [ { "type": "direct", "tag": "direct" }, { "type": "block", "tag": "block" } ],
          "route": { "rules": [ { "outbound": "block" } ], "final": "direct" }
        }
        """;

    public CustomConfigTests() => TestEnvironment.Reset();

    private static PersistedNode CustomNode(bool bridge) => new() { Id = "c1", Name = "mine", Protocol = "Custom", CustomBridgeGui = bridge };

    [Fact]
    public async Task SaveReadSummariseAndDelete()
    {
        var node = CustomNode(false);

        var summary = await CustomConfigService.SaveConfigTextAsync(node, Config);

        Assert.True(summary.IsValidJson);
        // The summary also rewrites the node: its host line and network badge come from the
        // inbounds, and the file is named after the id c1.
        Assert.Equal((3, 2, 1, 7891, 1080), (summary.InboundCount, summary.OutboundCount, summary.RuleCount, summary.LocalHttpPort, summary.AnyListenPort));
        Assert.Equal(("TUN · mixed :7891 · 2 out", "TUN+MIXED", true, "c1.json"), (node.Host, node.Network, node.CustomHasTun, node.CustomConfigFile));
        Assert.Equal(Config, await CustomConfigService.ReadConfigTextAsync(node));
        // A tun inbound makes the node need admin rights.
        Assert.True(CustomConfigService.RequiresTunAdmin(node));

        CustomConfigService.DeleteConfigFile(node);
        Assert.False(File.Exists(Path.Combine(CustomConfigService.ConfigsDirectory, "c1.json")));
        // Once the file is deleted, reading returns an empty string rather than throwing.
        Assert.Equal(string.Empty, await CustomConfigService.ReadConfigTextAsync(node));
    }

    [Fact]
    public void FileNamesStayInsideTheConfigsFolder()
    {
        // Directory parts are stripped, so "../sub/a" becomes a.json. Without a file name the id
        // is used, and without either a generated name is returned again on the next call.
        Assert.Equal("a.json", CustomConfigService.EnsureFileName(new PersistedNode { CustomConfigFile = "../sub/a" }));
        Assert.Equal("n1.json", CustomConfigService.EnsureFileName(new PersistedNode { Id = "n1" }));
        var noId = new PersistedNode();
        var generated = CustomConfigService.EnsureFileName(noId);
        Assert.Equal(generated, CustomConfigService.EnsureFileName(noId));
    }

    [Theory]
    [InlineData("  ", "CustomCfg_ErrEmptyJson")]
    [InlineData("[1, 2]", "CustomCfg_ErrRootNotObject")]
    [InlineData("{\n  \"a\": 1,\n  \"b\" 2\n}", "syntax")]
    public void InvalidTextIsReportedNotThrown(string text, string error)
    {
        var summary = CustomConfigService.InspectConfig(text);
        var formatted = CustomConfigService.TryFormatJson(text, out _, out var formatError);

        Assert.False(summary.IsValidJson);
        Assert.False(formatted);
        // A syntax error is compared only up to the format's first colon, so the line and column
        // numbers do not matter.
        var expected = error == "syntax" ? Loc.Format("CustomCfg_ErrJsonSyntaxFmt", 3, 7, "x").Split(':')[0] : Loc.GetString(error);
        Assert.StartsWith(expected, summary.ParseError);
        Assert.StartsWith(expected, formatError);
    }

    [Fact]
    public void FormatAndTemplate()
    {
        // A comment and a trailing comma are accepted, and the output is two-space indented.
        Assert.True(CustomConfigService.TryFormatJson("{\"a\":[1,2],/*c*/}", out var formatted, out _));
        Assert.Equal("{\n  \"a\": [\n    1,\n    2\n  ]\n}", formatted.ReplaceLineEndings("\n"));

        // Port 70000 lies beyond the TCP range and the template falls back to 2080, while 12345 is
        // kept.
        var template = CustomConfigService.InspectConfig(CustomConfigService.GetMinimalTemplate(70000));
        Assert.Equal((true, 2080, "MIXED"), (template.IsValidJson, template.LocalHttpPort, template.NetworkBadge));
        Assert.Equal(12345, CustomConfigService.InspectConfig(CustomConfigService.GetMinimalTemplate(12345)).LocalHttpPort);
    }

    [Fact]
    public async Task WithoutTheBridgeTheTextRunsAsItIs()
    {
        var node = CustomNode(false);
        await CustomConfigService.SaveConfigTextAsync(node, Config);
        // An old secret is set first, so the check below shows that a run without the bridge
        // clears it.
        AppSession.Instance.ClashApiSecret = "old";

        var text = await CustomConfigService.BuildRuntimeConfigAsync(node);

        var s = AppSession.Instance;
        // The text runs exactly as saved; the session takes 7891 as both proxy and ready port.
        Assert.Equal(Config, text);
        Assert.Equal((true, true, 7891, 7891, true, ""), (s.IsActiveNodeCustom, s.ActiveCustomHasTun, s.ActiveCustomHttpProxyPort, s.ActiveCustomReadyPort, s.ActiveCustomSkipSystemProxy, s.ClashApiSecret));
        // A custom node without a saved config file makes the build throw.
        await Assert.ThrowsAsync<InvalidOperationException>(() => CustomConfigService.BuildRuntimeConfigAsync(new PersistedNode { Id = "none", Protocol = "Custom" }));
    }

    [Theory]
    [InlineData("1.12.0", false)]
    [InlineData("1.14.2", true)]
    public async Task TheBridgeAddsTheControllerAndByVersionTheApiService(string singboxVersion, bool apiService)
    {
        TestEnvironment.RequireEngine();
        // With sing-box version 1.12.0 no services entry is expected; with 1.14.2 one api service
        // must share the secret and listen on 9091.
        Environment.SetEnvironmentVariable("ENGINE_STUB_SINGBOX_VERSION", singboxVersion);
        var node = CustomNode(true);
        await CustomConfigService.SaveConfigTextAsync(node, """{ "inbounds": [ { "type": "socks", "listen_port": 1080 } ], "outbounds": [ { "type": "direct" } ] }""");

        var root = JsonNode.Parse(await CustomConfigService.BuildRuntimeConfigAsync(node))!;

        var api = root["experimental"]!["clash_api"]!;
        var secret = api["secret"]!.GetValue<string>();
        Assert.Equal("127.0.0.1:9090", api["external_controller"]!.GetValue<string>());
        // The bridge makes a fresh secret of 32 lowercase hex digits and stores it in the session.
        Assert.Matches("^[0-9a-f]{32}$", secret);
        Assert.Equal(secret, AppSession.Instance.ClashApiSecret);
        // With only a socks inbound there is no HTTP proxy port, so readiness is checked on 1080
        // and the system proxy is skipped.
        Assert.Equal((null, 1080, true), (AppSession.Instance.ActiveCustomHttpProxyPort, AppSession.Instance.ActiveCustomReadyPort, AppSession.Instance.ActiveCustomSkipSystemProxy));
        var services = root["services"]?.AsArray();
        Assert.Equal(apiService, services is { Count: 1 } && services[0]!["secret"]!.GetValue<string>() == secret && services[0]!["listen_port"]!.GetValue<int>() == 9091);
    }

    [Fact]
    public async Task TheBridgeKeepsAControllerTheConfigAlreadyHas()
    {
        var node = CustomNode(true);
        await CustomConfigService.SaveConfigTextAsync(node, """
            { "inbounds": [ { "type": "http", "listen_port": 3128 } ],
              "experimental": { "clash_api": { "external_controller": "127.0.0.1:9090", "secret": "mine" } },
              "services": [ { "type": "api", "listen_port": 9500 } ] }
            """);

        var root = JsonNode.Parse(await CustomConfigService.BuildRuntimeConfigAsync(node))!;

        // A controller the config already has keeps its own secret, and its api service is not
        // joined by a second one.
        Assert.Equal("mine", AppSession.Instance.ClashApiSecret);
        Assert.Single(root["services"]!.AsArray());
        // The http inbound on 3128 serves as both proxy and ready port, so the system proxy is not
        // skipped.
        Assert.Equal((3128, 3128, false), (AppSession.Instance.ActiveCustomHttpProxyPort, AppSession.Instance.ActiveCustomReadyPort, AppSession.Instance.ActiveCustomSkipSystemProxy));
    }

    [Fact]
    public async Task TheEngineChecksTheConfig()
    {
        TestEnvironment.RequireEngine();

        var good = await CustomConfigService.ValidateWithCoreAsync(Config);
        var bad = await CustomConfigService.ValidateWithCoreAsync("""{ "outbounds": [ { "type": "warp-drive" } ] }""");
        // The three inputs are a valid config, an unknown outbound type and text that is not JSON
        // at all.
        var unreadable = await CustomConfigService.ValidateWithCoreAsync("{ oops");

        Assert.True(good.IsValid, good.Message);
        Assert.Equal(Loc.Format("CustomCfg_CheckPassedFmt", 3, 2, 1), good.Message);
        Assert.False(bad.IsValid);
        Assert.Contains("unknown outbound type: warp-drive", bad.Message);
        Assert.False(unreadable.IsValid);
        // The checks must leave no check_*.json files behind in the app-data folder.
        Assert.Empty(Directory.GetFiles(CustomConfigService.AppDataDirectory, "check_*.json"));
    }
}
