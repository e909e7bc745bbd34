// Jobs 2 and 6: the shoes check with its key healing, and running the engine for the selected node
// through CoreManager, against the engine stand-in.
using System.IO;
using System.Net;
using System.Net.Http;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Services;
using Xunit;

namespace AnywhereWinUI.Tests;

public class EngineTests : IAsyncLifetime
{
    public EngineTests()
    {
        TestEnvironment.Reset();
        TestEnvironment.RequireEngine();
    }

    public Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => CoreManager.Instance.StopAsync();

    private static string WriteYaml(string selectorKey, string address = "127.0.0.1:2080")
    {
        var path = Path.Combine(CustomConfigService.AppDataDirectory, "heal.yaml");
        File.WriteAllText(path, $"""
            - client_group: "proxy"
              {selectorKey}: "selector"
              default: "n"
              client_proxies:
                - name: "n"
                  address: "n.example:443"
                  protocol:
                    type: "trojan"
                    password: "p"
            - name: "mixed-in"
              address: "{address}"
              protocol:
                type: "mixed"
              rules:
                - masks: "0.0.0.0/0"
                  client_chain: "proxy"
            """);
        return path;
    }

    [Theory]
    [InlineData("0.3.5", "strategy", "type")]
    [InlineData("0.3.4", "type", "strategy")]
    public async Task TheCheckHealsTheSelectorKeyTheEngineDoesNotKnow(string version, string written, string healed)
    {
        Environment.SetEnvironmentVariable("ENGINE_STUB_SHOES_VERSION", version);
        var path = WriteYaml(written);

        var (ok, output) = await ShoesConfigBuilder.ValidateAndAutoHealAsync(CoreUpdateService.ShoesExePath, path);

        Assert.True(ok, output);
        Assert.Contains($"\n  {healed}: \"selector\"", File.ReadAllText(path));
    }

    [Fact]
    public async Task AnotherCheckFailureIsReportedPlainly()
    {
        var path = WriteYaml("type", address: "127.0.0.1:notaport");
        var before = File.ReadAllText(path);

        var (ok, output) = await ShoesConfigBuilder.ValidateAndAutoHealAsync(CoreUpdateService.ShoesExePath, path);

        Assert.False(ok);
        Assert.Equal("Error: invalid address `127.0.0.1:notaport`", output);
        Assert.Equal(before, File.ReadAllText(path));
    }

    [Fact]
    public async Task AShoesNodeRunsOnShoesAndItsApiNeedsTheSecret()
    {
        using var log = new TestEnvironment.LogCapture();
        AppSession.Instance.MixedPort = TestEnvironment.FreePort();

        Assert.True(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"), string.Join("\n", log.Lines));

        Assert.True(CoreManager.Instance.IsRunning);
        Assert.Matches("^[0-9a-f]{32}$", AppSession.Instance.ClashApiSecret);
        Assert.NotNull(await ClashApiClient.GetConnectionsAsync());
        using (var anonymous = new HttpClient())
        {
            var refused = await anonymous.GetAsync("http://127.0.0.1:9090/connections");
            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        }
        Assert.True(await log.WaitForAsync(l => l.Contains($"tcp server started at 127.0.0.1:{AppSession.Instance.MixedPort}")));
        Assert.True(await log.WaitForAsync(l => l.Contains("refused GET /connections without the secret")));

        await CoreManager.Instance.StopAsync();

        Assert.False(CoreManager.Instance.IsRunning);
        Assert.Null(await ClashApiClient.GetConnectionsAsync());
    }

    [Fact]
    public async Task ACustomNodeRunsOnSingBoxWithTheBridge()
    {
        var port = TestEnvironment.FreePort();
        var node = new PersistedNode { Id = "c1", Name = "mine", Protocol = "Custom", CustomBridgeGui = true };
        await CustomConfigService.SaveConfigTextAsync(node, $$"""
            { "inbounds": [ { "type": "mixed", "tag": "mixed-in", "listen": "127.0.0.1", "listen_port": {{port}} } ],
              "outbounds": [ { "type": "direct", "tag": "direct" } ] }
            """);
        using var log = new TestEnvironment.LogCapture();

        Assert.True(await TestEnvironment.StartSelectedAsync(node, "shoes"), string.Join("\n", log.Lines));

        // Shoes refuses a custom node, so the start goes on with sing-box.
        Assert.Contains(string.Format(L.Shoes_FallbackLogFmt, L.Shoes_ReasonCustomConfig), log.Lines);
        Assert.Equal(port, AppSession.Instance.ActiveCustomReadyPort);
        Assert.NotNull(await ClashApiClient.GetConnectionsAsync());
        Assert.True(await log.WaitForAsync(l => l.Contains($"tcp server started at 127.0.0.1:{port}") && l.Contains("\u001b[36mINFO")));
    }

    [Fact]
    public async Task ARefusedShoesBuildFallsBackAndARegularNodeCannotRunOnSingBox()
    {
        AppSession.Instance.EnableTunMode = true;
        using var log = new TestEnvironment.LogCapture();

        Assert.False(await TestEnvironment.StartSelectedAsync(TestEnvironment.TrojanNode(), "shoes"));

        Assert.False(CoreManager.Instance.IsRunning);
        Assert.Equal(new[]
        {
            string.Format(L.Shoes_FallbackLogFmt, L.Shoes_ReasonTunMode),
            string.Format(L.Core_StartFailedWithError, $"{L.Core_ConfigBuildFailedTitle}: {Loc.GetString("Core_SingboxBuilderMissing")}")
        }, log.Lines);
    }

    [Fact]
    public async Task NoSelectedNodeAndATunConfigWithoutAdminAreStartFailures()
    {
        using var log = new TestEnvironment.LogCapture();
        var tunNode = new PersistedNode { Id = "t", Protocol = "Custom" };
        await CustomConfigService.SaveConfigTextAsync(tunNode, """{ "inbounds": [ { "type": "tun" } ] }""");

        Assert.False(await CoreManager.Instance.StartSelectedNodeAsync());
        Assert.False(await TestEnvironment.StartSelectedAsync(tunNode, "sing-box"));

        Assert.Equal(new[]
        {
            string.Format(L.Core_StartFailedWithError, L.Common_NoNodeSelected),
            string.Format(L.Core_StartFailedWithError, L.Tun_AdminRequiredMsg)
        }, log.Lines);
    }

    [Fact]
    public void TheVersionReadersRunTheEngines()
    {
        Environment.SetEnvironmentVariable("ENGINE_STUB_SINGBOX_VERSION", "1.13.7");
        Environment.SetEnvironmentVariable("ENGINE_STUB_SHOES_VERSION", "0.2.9");

        Assert.Equal(new Version(1, 13, 7), CoreUpdateService.GetLocalSingboxNumericVersion());
        Assert.Equal(new Version(0, 2, 9), CoreUpdateService.GetLocalShoesNumericVersion());
        Environment.SetEnvironmentVariable("ENGINE_STUB_SHOES_VERSION", "unknown");
        Assert.Null(CoreUpdateService.GetLocalShoesNumericVersion());
    }
}
