/*
 * Runs the proxy engine as a child process: one at a time, for one node. StartAsync picks the
 * engine from the CoreEngine setting. For shoes it builds the YAML, checks it with the engine and
 * runs it; a node or session that shoes cannot serve, or a config that fails the check, is logged
 * and the start goes on with sing-box, which runs a custom config node's own JSON. Every line the
 * engine prints and every start failure is raised as LogReceived; RunningStateChanged follows the
 * process. Both events come from background threads.
 */
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;

namespace AnywhereWinUI.Services;

public sealed class CoreManager
{
    public static CoreManager Instance { get; } = new();

    /// <summary>Serialises start, stop and restart, so two engines never run at once.</summary>
    private readonly SemaphoreSlim _gate = new(1, 1);
    private Process? _process;

    private CoreManager()
    {
    }

    /// <summary>The sing-box engine.</summary>
    public string ExePath => System.IO.Path.Combine(CoreUpdateService.CoreDirectory, "sing-box.exe");

    /// <summary>The saved nodes, a JSON array written by the server list.</summary>
    public static string NodesFilePath => System.IO.Path.Combine(CustomConfigService.AppDataDirectory, "nodes.json");

    public bool IsRunning => _process is { HasExited: false };

    /// <summary>The node of the last start, which RestartAsync starts again.</summary>
    public PersistedNode? CurrentNode { get; private set; }

    public event EventHandler<string>? LogReceived;
    public event EventHandler<bool>? RunningStateChanged;

    public static List<PersistedNode> LoadNodes()
    {
        if (!System.IO.File.Exists(NodesFilePath)) return new List<PersistedNode>();
        return JsonSerializer.Deserialize(System.IO.File.ReadAllText(NodesFilePath), AppJsonContext.Default.ListPersistedNode)
            ?? new List<PersistedNode>();
    }

    /// <summary>Starts the node whose Id is in the SelectedNodeId setting.</summary>
    public async Task<bool> StartSelectedNodeAsync()
    {
        try
        {
            LocalSettingsHelper.TryGetValue<string>("SelectedNodeId", out var selectedId);
            var node = LoadNodes().FirstOrDefault(n => n.Id == selectedId);
            if (node == null) return Fail(L.Common_NoNodeSelected);
            return await StartAsync(node).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            return Fail(ex.Message);
        }
    }

    public Task<bool> RestartAsync() => CurrentNode is { } node ? StartAsync(node) : Task.FromResult(false);

    /// <summary>Stops a running engine, then starts the node; false, with the reason logged, on failure.</summary>
    public async Task<bool> StartAsync(PersistedNode node)
    {
        await _gate.WaitAsync().ConfigureAwait(false);
        try
        {
            await StopCoreAsync().ConfigureAwait(false);
            CurrentNode = node;
            System.IO.Directory.CreateDirectory(CustomConfigService.AppDataDirectory);

            LocalSettingsHelper.TryGetValue<string>("CoreEngine", out var engine);
            if (ShoesConfigBuilder.NormalizeEngine(engine ?? string.Empty) == "shoes")
            {
                var (yamlPath, fallbackReason) = await PrepareShoesAsync(node).ConfigureAwait(false);
                if (yamlPath != null)
                {
                    var mixedPort = AppSession.Instance.MixedPort <= 0 ? 2080 : AppSession.Instance.MixedPort;
                    return await LaunchAsync(CoreUpdateService.ShoesExePath, $"\"{yamlPath}\"", mixedPort).ConfigureAwait(false);
                }
                Log(string.Format(L.Shoes_FallbackLogFmt, fallbackReason));
            }

            if (!CustomConfigService.IsCustomNode(node))
                return Fail($"{L.Core_ConfigBuildFailedTitle}: {Loc.GetString("Core_SingboxBuilderMissing")}");
            if (CustomConfigService.RequiresTunAdmin(node))
                return Fail(L.Tun_AdminRequiredMsg);

            var runtimeText = await CustomConfigService.BuildRuntimeConfigAsync(node).ConfigureAwait(false);
            var runtimePath = System.IO.Path.Combine(CustomConfigService.AppDataDirectory, "custom_runtime.json");
            await System.IO.File.WriteAllTextAsync(runtimePath, runtimeText, new UTF8Encoding(false)).ConfigureAwait(false);
            return await LaunchAsync(ExePath, $"run -c \"{runtimePath}\"", AppSession.Instance.ActiveCustomReadyPort).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            return Fail(ex.Message);
        }
        finally
        {
            _gate.Release();
        }
    }

    public async Task StopAsync()
    {
        await _gate.WaitAsync().ConfigureAwait(false);
        try
        {
            await StopCoreAsync().ConfigureAwait(false);
        }
        finally
        {
            _gate.Release();
        }
    }

    /// <summary>
    /// Builds and checks the Shoes YAML under a fresh API secret. Returns the file to run, or the
    /// reason to fall back to sing-box.
    /// </summary>
    private async Task<(string? YamlPath, string Reason)> PrepareShoesAsync(PersistedNode node)
    {
        var session = AppSession.Instance;
        var secret = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        if (!ShoesConfigBuilder.TryBuild(node, session, secret, out var yaml, out var reason))
            return (null, reason);

        var yamlPath = System.IO.Path.Combine(CustomConfigService.AppDataDirectory, "shoes_config.yaml");
        await System.IO.File.WriteAllTextAsync(yamlPath, yaml, new UTF8Encoding(false)).ConfigureAwait(false);
        var (ok, output) = await ShoesConfigBuilder.ValidateAndAutoHealAsync(CoreUpdateService.ShoesExePath, yamlPath).ConfigureAwait(false);
        if (!ok)
        {
            Log(output);
            return (null, L.Shoes_ReasonPrecheckFallback);
        }

        // The secret is read back from the file as it will run, after any healing rewrite.
        session.IsActiveNodeCustom = false;
        session.ClashApiSecret = ShoesConfigBuilder.TryExtractClashSecret(
            await System.IO.File.ReadAllTextAsync(yamlPath).ConfigureAwait(false)) ?? string.Empty;
        return (yamlPath, string.Empty);
    }

    /// <summary>
    /// Starts the engine in the app-data folder and, when readyPort is set, waits up to ten seconds
    /// for it to accept connections there. An engine that exits before then is a failed start.
    /// </summary>
    private async Task<bool> LaunchAsync(string exePath, string arguments, int readyPort)
    {
        var proc = new Process
        {
            StartInfo = new ProcessStartInfo(exePath, arguments)
            {
                WorkingDirectory = CustomConfigService.AppDataDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8
            },
            EnableRaisingEvents = true
        };
        proc.OutputDataReceived += (_, e) => { if (e.Data != null) Log(e.Data); };
        proc.ErrorDataReceived += (_, e) => { if (e.Data != null) Log(e.Data); };
        proc.Exited += (_, _) =>
        {
            // A stop clears _process before it ends the engine and reports the change itself.
            if (ReferenceEquals(_process, proc)) RunningStateChanged?.Invoke(this, false);
        };

        proc.Start();
        _process = proc;
        proc.BeginOutputReadLine();
        proc.BeginErrorReadLine();
        RunningStateChanged?.Invoke(this, true);

        if (readyPort <= 0) return true;
        var deadline = DateTime.UtcNow.AddSeconds(10);
        while (DateTime.UtcNow < deadline)
        {
            if (proc.HasExited)
            {
                await proc.WaitForExitAsync().ConfigureAwait(false);
                return Fail($"{System.IO.Path.GetFileName(exePath)} exited with code {proc.ExitCode}");
            }
            try
            {
                using var probe = new TcpClient();
                await probe.ConnectAsync("127.0.0.1", readyPort).ConfigureAwait(false);
                return true;
            }
            catch (SocketException)
            {
                await Task.Delay(100).ConfigureAwait(false);
            }
        }
        return true;
    }

    private async Task StopCoreAsync()
    {
        var proc = _process;
        if (proc == null) return;
        _process = null;
        try
        {
            if (!proc.HasExited)
            {
                proc.Kill(entireProcessTree: true);
                await proc.WaitForExitAsync().ConfigureAwait(false);
            }
        }
        catch (Exception)
        {
        }
        proc.Dispose();
        RunningStateChanged?.Invoke(this, false);
    }

    internal void Log(string line) => LogReceived?.Invoke(this, line);

    private bool Fail(string message)
    {
        Log(string.Format(L.Core_StartFailedWithError, message));
        return false;
    }
}
