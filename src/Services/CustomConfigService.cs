/*
 * Keeps each custom node's core JSON as a file in the local app-data configs folder, named from
 * the node by EnsureFileName, and reads, writes and deletes that file. InspectConfig parses the
 * text leniently, allowing comments and trailing commas, into a CustomConfigSummary.
 * SaveConfigTextAsync copies that summary onto the node, ValidateWithCoreAsync runs the core's
 * check command on a temporary copy, and TryFormatJson re-indents the text.
 * BuildRuntimeConfigAsync reads the stored file and publishes ports and flags to AppSession. When
 * the node bridges the GUI, it also injects a local clash_api controller and, for newer or unknown
 * core versions, an api service before returning the launch text.
 */
using AnywhereWinUI.Helpers;
using System;
using System.Buffers;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace AnywhereWinUI.Services
{
    /// <summary>
    /// Result of InspectConfig. On any failure only IsValidJson = false and ParseError are set, so
    /// the other fields keep their defaults.
    /// </summary>
    public sealed class CustomConfigSummary
    {
        public bool IsValidJson { get; init; }
        public string? ParseError { get; init; }
        public bool HasTunInbound { get; init; }
        /// <summary>
        /// Port of the first mixed or http inbound whose listen_port is in 1..65535; null when
        /// there is none.
        /// </summary>
        public int? LocalHttpPort { get; init; }
        /// <summary>
        /// First in-range listen_port of any inbound, tun included, used as a fallback readiness
        /// port.
        /// </summary>
        public int? AnyListenPort { get; init; }
        public int InboundCount { get; init; }
        public int OutboundCount { get; init; }
        public int RuleCount { get; init; }
        /// <summary>
        /// Shown whenever no inbound or outbound detail could be summarised.
        /// </summary>
        public string ShortSummary { get; init; } = "sing-box JSON";
        public string NetworkBadge { get; init; } = "JSON";
    }

    public static class CustomConfigService
    {
        /// <summary>
        /// Writes without a byte-order mark, so files handed to the core start directly with the
        /// JSON text.
        /// </summary>
        private static readonly UTF8Encoding Utf8NoBom = new UTF8Encoding(false);

        public static string AppDataDirectory =>
            System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "SwellProxy");

        public static string ConfigsDirectory => 
            System.IO.Path.Combine(AppDataDirectory, "configs");

        public static bool IsCustomProtocol(string? protocol) =>
            string.Equals(protocol, "Custom", StringComparison.OrdinalIgnoreCase);

        public static bool IsCustomNode(PersistedNode? node) =>
            node != null && IsCustomProtocol(node.Protocol);

        /// <summary>
        /// True only for a custom node whose last saved config had a tun inbound while the process
        /// is not elevated.
        /// </summary>
        public static bool RequiresTunAdmin(PersistedNode? node) =>
            IsCustomNode(node) && node!.CustomHasTun && !AdminHelper.IsAdministrator();

        /// <summary>
        /// Normalises node.CustomConfigFile to a bare file name ending in .json and writes it back
        /// onto the node, so later calls resolve the same file. GetFileName strips any directory
        /// part, which keeps the path inside ConfigsDirectory. Examples: "sub/a" becomes "a.json";
        /// an empty name with Id "n1" becomes "n1.json"; with an empty Id as well, a new N-format
        /// GUID is stored so it is not regenerated next time.
        /// </summary>
        public static string EnsureFileName(PersistedNode node)
        {
            var fileName = System.IO.Path.GetFileName(node.CustomConfigFile ?? string.Empty);
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = (string.IsNullOrWhiteSpace(node.Id)
                    ? Guid.NewGuid().ToString("N")
                    : node.Id) + ".json";
                node.CustomConfigFile = fileName;
            }
            else if (!fileName.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
            {
                fileName += ".json";
                node.CustomConfigFile = fileName;
            }
            return fileName;
        }

        /// <summary>
        /// Can modify the node through EnsureFileName, so even read paths may update
        /// CustomConfigFile.
        /// </summary>
        public static string ResolveConfigFilePath(PersistedNode node)
        {
            var fileName = EnsureFileName(node);
            return System.IO.Path.Combine(ConfigsDirectory, fileName);
        }

        /// <summary>
        /// Returns an empty string for a null node or an absent file, so callers treat missing and
        /// empty configs alike.
        /// </summary>
        public static async Task<string> ReadConfigTextAsync(PersistedNode? node)
        {
            if (node == null) return string.Empty;
            var path = ResolveConfigFilePath(node);
            if (!System.IO.File.Exists(path)) return string.Empty;
            return await System.IO.File.ReadAllTextAsync(path, System.Text.Encoding.UTF8).ConfigureAwait(false);
        }

        /// <summary>
        /// The text is written before it is inspected, so invalid JSON is still saved. The node's
        /// Host and Network then show the summary text and badge, and CustomHasTun feeds
        /// RequiresTunAdmin. Null text is written as an empty file and yields an invalid summary.
        /// </summary>
        public static async Task<CustomConfigSummary> SaveConfigTextAsync(PersistedNode node, string jsonText)
        {
            System.IO.Directory.CreateDirectory(ConfigsDirectory);
            var path = ResolveConfigFilePath(node);
            await System.IO.File.WriteAllTextAsync(path, jsonText ?? string.Empty, Utf8NoBom).ConfigureAwait(false);

            var summary = InspectConfig(jsonText);
            node.Protocol = "Custom";
            node.Host = summary.ShortSummary;
            node.Network = summary.NetworkBadge;
            node.CustomHasTun = summary.HasTunInbound;
            return summary;
        }

        /// <summary>
        /// Any error while deleting is swallowed, so removing a node never fails because of its
        /// config file.
        /// </summary>
        public static void DeleteConfigFile(PersistedNode? node)
        {
            if (!IsCustomNode(node) || node == null) return;
            try
            {
                var fileName = System.IO.Path.GetFileName(node.CustomConfigFile ?? string.Empty);
                // Same Id-based name EnsureFileName would have produced, minus the GUID case.
                if (string.IsNullOrWhiteSpace(fileName)) fileName = node.Id + ".json";
                var path = System.IO.Path.Combine(ConfigsDirectory, fileName);
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Never throws for bad input. Empty text, a non-object root, a syntax error or any other
        /// exception each becomes a summary with IsValidJson false and a message.
        /// </summary>
        public static CustomConfigSummary InspectConfig(string? jsonText)
        {
            if (string.IsNullOrWhiteSpace(jsonText))
            {
                return new CustomConfigSummary
                {
                    IsValidJson = false,
                    ParseError = L.CustomCfg_ErrEmptyJson
                };
            }

            try
            {
                // Same parse options as TryFormatJson and BuildRuntimeConfigAsync, so all three
                // accept exactly the same text.
                using var doc = JsonDocument.Parse(jsonText, new JsonDocumentOptions
                {
                    CommentHandling = JsonCommentHandling.Skip,
                    AllowTrailingCommas = true,
                    MaxDepth = 64
                });
                var root = doc.RootElement;
                if (root.ValueKind != JsonValueKind.Object)
                {
                    return new CustomConfigSummary
                    {
                        IsValidJson = false,
                        ParseError = L.CustomCfg_ErrRootNotObject
                    };
                }

                var hasTun = false;
                int? localHttpPort = null;
                string? inboundKindLabel = null;
                int? anyListenPort = null;
                var inboundCount = 0;

                // A missing or non-array "inbounds" leaves every inbound field at its default.
                if (root.TryGetProperty("inbounds", out var inboundsEl) && inboundsEl.ValueKind == JsonValueKind.Array)
                {
                    foreach (var ib in inboundsEl.EnumerateArray())
                    {
                        // Non-object entries are neither counted nor inspected.
                        if (ib.ValueKind != JsonValueKind.Object)
                            continue;
                        inboundCount++;
                        var type = ib.TryGetProperty("type", out var t) && t.ValueKind == JsonValueKind.String
                            ? t.GetString() ?? string.Empty
                            : string.Empty;
                        var port = 0;
                        // A fractional or out-of-int listen_port leaves port at 0, which every
                        // check below treats as absent.
                        if (ib.TryGetProperty("listen_port", out var lp) && lp.ValueKind == JsonValueKind.Number)
                            lp.TryGetInt32(out port);

                        if (port > 0 && port <= 65535 && anyListenPort == null)
                            anyListenPort = port;

                        // Tun inbounds skip the mixed/http check, so they never set LocalHttpPort,
                        // though their port can still become AnyListenPort.
                        if (string.Equals(type, "tun", StringComparison.OrdinalIgnoreCase))
                        {
                            hasTun = true;
                            continue;
                        }

                        // Only the first qualifying mixed or http inbound is used; later ones are
                        // ignored.
                        if ((string.Equals(type, "mixed", StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(type, "http", StringComparison.OrdinalIgnoreCase)) &&
                            port > 0 && port <= 65535 && localHttpPort == null)
                        {
                            localHttpPort = port;
                            inboundKindLabel = type.ToLowerInvariant();
                        }
                    }
                }

                var outboundCount = 0;
                if (root.TryGetProperty("outbounds", out var outboundsEl) && outboundsEl.ValueKind == JsonValueKind.Array)
                {
                    foreach (var o in outboundsEl.EnumerateArray())
                    {
                        if (o.ValueKind == JsonValueKind.Object)
                            outboundCount++;
                    }
                }

                var ruleCount = 0;
                // RuleCount is the raw array length, so non-object rule entries are counted too.
                if (root.TryGetProperty("route", out var routeEl) &&
                    routeEl.ValueKind == JsonValueKind.Object &&
                    routeEl.TryGetProperty("rules", out var rulesEl) &&
                    rulesEl.ValueKind == JsonValueKind.Array)
                {
                    ruleCount = rulesEl.GetArrayLength();
                }

                // Parts are joined with " · ". Example: tun plus mixed on 2080 with 3 outbounds
                // gives "TUN · mixed :2080 · 3 out" and badge "TUN+MIXED". A lone socks inbound on
                // 1080 with no outbounds gives ":1080" and badge "JSON".
                var parts = new StringBuilder();
                if (hasTun)
                    parts.Append("TUN");
                if (localHttpPort != null)
                {
                    if (parts.Length > 0) parts.Append(" · ");
                    parts.Append(inboundKindLabel ?? "mixed").Append(" :").Append(localHttpPort.Value);
                }
                else if (!hasTun && anyListenPort != null)
                {
                    // A bare port appears only when there is neither a tun nor an http/mixed port
                    // to show.
                    parts.Append(':').Append(anyListenPort.Value);
                }

                if (outboundCount > 0)
                {
                    if (parts.Length > 0) parts.Append(" · ");
                    parts.Append(outboundCount).Append(" out");
                }

                var shortSummary = parts.Length > 0 ? parts.ToString() : "sing-box JSON";
                // TUN, TUN+MIXED, the uppercased inbound kind (MIXED or HTTP), or JSON when
                // nothing local was recognised.
                var badge = hasTun
                    ? (localHttpPort != null ? "TUN+MIXED" : "TUN")
                    : (localHttpPort != null ? (inboundKindLabel ?? "MIXED").ToUpperInvariant() : "JSON");

                return new CustomConfigSummary
                {
                    IsValidJson = true,
                    HasTunInbound = hasTun,
                    LocalHttpPort = localHttpPort,
                    AnyListenPort = anyListenPort,
                    InboundCount = inboundCount,
                    OutboundCount = outboundCount,
                    RuleCount = ruleCount,
                    ShortSummary = shortSummary,
                    NetworkBadge = badge
                };
            }
            catch (JsonException ex)
            {
                // LineNumber and BytePositionInLine are zero-based, hence the +1. The column
                // counts bytes, so it can exceed the character column on lines with non-ASCII
                // text.
                var line = (ex.LineNumber ?? 0) + 1;
                var col = (ex.BytePositionInLine ?? 0) + 1;
                return new CustomConfigSummary
                {
                    IsValidJson = false,
                    ParseError = Loc.Format("CustomCfg_ErrJsonSyntaxFmt", line, col, ex.Message)
                };
            }
            catch (Exception ex)
            {
                return new CustomConfigSummary
                {
                    IsValidJson = false,
                    ParseError = ex.Message
                };
            }
        }

        public static bool TryFormatJson(string? rawJson, out string formatted, out string? error)
        {
            formatted = string.Empty;
            error = null;
            if (string.IsNullOrWhiteSpace(rawJson))
            {
                error = L.CustomCfg_ErrEmptyJson;
                return false;
            }

            try
            {
                using var doc = JsonDocument.Parse(rawJson, new JsonDocumentOptions
                {
                    CommentHandling = JsonCommentHandling.Skip,
                    AllowTrailingCommas = true,
                    MaxDepth = 64
                });
                if (doc.RootElement.ValueKind != JsonValueKind.Object)
                {
                    error = L.CustomCfg_ErrRootNotObject;
                    return false;
                }

                // Initial capacity of at least the raw length avoids most regrowth, since
                // indenting rarely shrinks the text.
                var buffer = new ArrayBufferWriter<byte>(Math.Max(1024, rawJson.Length));
                using (var writer = new Utf8JsonWriter(buffer, new JsonWriterOptions
                {
                    Indented = true,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                }))
                {
                    // The writer is disposed, and so flushed, before WrittenSpan is read; reading
                    // inside the using block could miss buffered bytes.
                    doc.RootElement.WriteTo(writer);
                }

                formatted = Encoding.UTF8.GetString(buffer.WrittenSpan);
                return true;
            }
            catch (JsonException ex)
            {
                var line = (ex.LineNumber ?? 0) + 1;
                var col = (ex.BytePositionInLine ?? 0) + 1;
                error = Loc.Format("CustomCfg_ErrJsonSyntaxFmt", line, col, ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// An out-of-range port is replaced by 2080, and the placeholder is filled with
        /// invariant-culture digits so no group separators appear.
        /// </summary>
        public static string GetMinimalTemplate(int mixedPort)
        {
            if (mixedPort <= 0 || mixedPort > 65535) mixedPort = 2080;
            return """
{
  "log": {
    "level": "warn",
    "timestamp": true
  },
  "inbounds": [
    {
      "type": "mixed",
      "tag": "mixed-in",
      "listen": "127.0.0.1",
      "listen_port": __MIXED_PORT__
    }
  ],
  "outbounds": [
    {
      "type": "vless",
      "tag": "proxy",
      "server": "example.com",
      "server_port": 443,
      "uuid": "00000000-0000-0000-0000-000000000000",
      "tls": {
        "enabled": true,
        "server_name": "example.com"
      }
    },
    {
      "type": "direct",
      "tag": "direct"
    }
  ],
  "route": {
    "auto_detect_interface": true,
    "final": "proxy"
  }
}
""".Replace("__MIXED_PORT__", mixedPort.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Copies bundled .srs rule-set files from Assets/rules beside the executable into the
        /// app-data root. A file is copied only when its destination is missing or zero-length, so
        /// an existing non-empty copy is never overwritten. Every failure is ignored; the per-file
        /// catch lets the remaining files still be copied.
        /// </summary>
        public static void EnsureRuleSetsCopied()
        {
            try
            {
                System.IO.Directory.CreateDirectory(AppDataDirectory);
                
                var exeDir = AppContext.BaseDirectory;
                var sourceDir = System.IO.Path.Combine(exeDir, "Assets", "rules");
                if (!System.IO.Directory.Exists(sourceDir)) return;

                var sourceFiles = System.IO.Directory.GetFiles(sourceDir, "*.srs");
                foreach (var srcFile in sourceFiles)
                {
                    var destFile = System.IO.Path.Combine(AppDataDirectory, System.IO.Path.GetFileName(srcFile));
                    try
                    {
                        var dstInfo = new System.IO.FileInfo(destFile);
                        
                        if (!dstInfo.Exists || dstInfo.Length == 0)
                        {
                            System.IO.File.Copy(srcFile, destFile, overwrite: true);
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Inspects first so syntax errors are reported without launching the core. Rule sets are
        /// copied, and the temp file is written, into AppDataDirectory, which is also the working
        /// directory, so relative rule-set paths in the config resolve there during the check.
        /// </summary>
        public static async Task<(bool IsValid, string Message)> ValidateWithCoreAsync(
            string jsonText,
            CancellationToken ct = default)
        {
            var summary = InspectConfig(jsonText);
            if (!summary.IsValidJson)
                return (false, summary.ParseError ?? L.CustomCfg_ErrInvalidJson);

            var exePath = CoreManager.Instance.ExePath;
            if (!System.IO.File.Exists(exePath))
                return (false, L.CustomCfg_CoreMissingError);

            EnsureRuleSetsCopied();

            var stageDir = AppDataDirectory;
            // A unique name keeps concurrent checks from overwriting each other's file.
            var tempFile = System.IO.Path.Combine(stageDir, $"check_{Guid.NewGuid():N}.json");

            try
            {
                await System.IO.File.WriteAllTextAsync(tempFile, jsonText, Utf8NoBom, ct).ConfigureAwait(false);

                var startInfo = new ProcessStartInfo
                {
                    FileName = exePath,
                    Arguments = $"check -c \"{tempFile}\"",
                    WorkingDirectory = stageDir,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    StandardOutputEncoding = Encoding.UTF8,
                    StandardErrorEncoding = Encoding.UTF8
                };

                using var proc = new Process { StartInfo = startInfo };
                proc.Start();

                // Both streams are drained concurrently before waiting, so the child cannot stall
                // on a full output pipe.
                var stdoutTask = proc.StandardOutput.ReadToEndAsync(ct);
                var stderrTask = proc.StandardError.ReadToEndAsync(ct);

                // The linked source fires after 8 seconds or on caller cancellation. Both cases
                // end the child and land in the OperationCanceledException handler, which reports
                // the timeout message.
                using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
                timeoutCts.CancelAfter(TimeSpan.FromSeconds(8));

                try
                {
                    await proc.WaitForExitAsync(timeoutCts.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    proc.Kill(entireProcessTree: true);
                    throw;
                }

                var stdout = (await stdoutTask.ConfigureAwait(false)).Trim();
                var stderr = (await stderrTask.ConfigureAwait(false)).Trim();

                if (proc.ExitCode == 0)
                {
                    var detail = Loc.Format("CustomCfg_CheckPassedFmt",
                        summary.InboundCount,
                        summary.OutboundCount,
                        summary.RuleCount);
                    return (true, detail);
                }

                // Prefers stderr; falls back to stdout, then to the bare exit code when both are
                // empty.
                var message = string.IsNullOrEmpty(stderr) ? stdout : stderr;
                if (string.IsNullOrEmpty(message))
                    message = $"Exit code {proc.ExitCode}";
                return (false, message);
            }
            catch (OperationCanceledException)
            {
                return (false, L.CustomCfg_CheckTimeout);
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
            finally
            {
                // Runs on success, failure and timeout alike, so no check_ file is left behind in
                // the normal paths.
                try
                {
                    if (System.IO.File.Exists(tempFile))
                        System.IO.File.Delete(tempFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when the file is missing or empty or is not a valid
        /// JSON object. Session flags are set before the bridge decision. Without CustomBridgeGui,
        /// the raw text is returned unchanged, the ready port falls back to 0, the system proxy is
        /// always skipped and the API secret is cleared. With it, the secret of the controller the
        /// config ends up with becomes the session's API secret.
        /// </summary>
        public static async Task<string> BuildRuntimeConfigAsync(PersistedNode node)
        {
            var rawText = await ReadConfigTextAsync(node).ConfigureAwait(false);
            if (string.IsNullOrWhiteSpace(rawText))
                throw new InvalidOperationException(L.CustomCfg_ErrFileMissingOrEmpty);

            var summary = InspectConfig(rawText);
            if (!summary.IsValidJson)
                throw new InvalidOperationException(summary.ParseError ?? L.CustomCfg_ErrInvalidJson);

            var session = AppSession.Instance;
            session.IsActiveNodeCustom = true;
            session.ActiveCustomHasTun = summary.HasTunInbound;

            if (!node.CustomBridgeGui)
            {
                session.ActiveCustomHttpProxyPort = summary.LocalHttpPort;
                session.ActiveCustomReadyPort = summary.LocalHttpPort
                    ?? summary.AnyListenPort
                    ?? 0;
                session.ActiveCustomSkipSystemProxy = true;
                session.ClashApiSecret = string.Empty;
                return rawText;
            }

            // The "as JsonObject" cast turns a non-object root into null, which triggers the
            // exception below.
            var root = JsonNode.Parse(rawText, documentOptions: new JsonDocumentOptions
            {
                CommentHandling = JsonCommentHandling.Skip,
                AllowTrailingCommas = true,
                MaxDepth = 64
            }) as JsonObject;
            if (root == null)
                throw new InvalidOperationException(L.CustomCfg_ErrRootNotObject);

            // A missing or non-object "experimental" value is replaced by an empty object.
            var experimental = root["experimental"] as JsonObject;
            if (experimental == null)
            {
                experimental = new JsonObject();
                root["experimental"] = experimental;
            }

            var secret = string.Empty;
            var clashApi = experimental["clash_api"] as JsonObject;
            // A non-string controller counts as missing, and a non-string secret as empty.
            var extCtrl = (clashApi?["external_controller"] as JsonValue)?.TryGetValue<string>(out var ctrlText) == true ? ctrlText : null;
            if (clashApi != null && extCtrl != null && !string.IsNullOrWhiteSpace(extCtrl))
            {
                secret = (clashApi["secret"] as JsonValue)?.TryGetValue<string>(out var secretText) == true ? secretText : string.Empty;
            }
            else
            {
                secret = Convert.ToHexString(
                    System.Security.Cryptography.RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                experimental["clash_api"] = new JsonObject
                {
                    ["external_controller"] = "127.0.0.1:9090",
                    ["external_ui"] = "",
                    ["external_ui_download_url"] = "",
                    ["external_ui_download_detour"] = "",
                    ["secret"] = secret,
                    ["default_mode"] = "rule"
                };
            }

            // The api service is added only when the local core version is unknown or at least
            // 1.14.0.
            var coreVersion = CoreUpdateService.GetLocalSingboxNumericVersion();
            if (coreVersion is null || coreVersion >= new Version(1, 14, 0))
            {
                var services = root["services"] as JsonArray;
                if (services == null)
                {
                    services = new JsonArray();
                    root["services"] = services;
                }

                // Any service already listening on 9091 or typed "api" counts as present, so a
                // second one is never added.
                var hasApiService = false;
                foreach (var svcNode in services)
                {
                    if (svcNode is not JsonObject svcObj)
                        continue;
                    var svcType = svcObj["type"]?.GetValue<string>();
                    int? portValue = null;
                    if (svcObj["listen_port"] is JsonValue portJsonValue &&
                        portJsonValue.TryGetValue(out int intPort))
                    {
                        portValue = intPort;
                    }

                    if (portValue == 9091 || string.Equals(svcType, "api", StringComparison.OrdinalIgnoreCase))
                    {
                        hasApiService = true;
                        break;
                    }
                }

                if (!hasApiService)
                {
                    // Reuses the clash_api secret so one value unlocks both endpoints. A new one
                    // is drawn only when an existing clash_api had no secret.
                    var apiSecret = string.IsNullOrEmpty(secret)
                        ? Convert.ToHexString(
                            System.Security.Cryptography.RandomNumberGenerator.GetBytes(16)).ToLowerInvariant()
                        : secret;
                    services.Add(new JsonObject
                    {
                        ["type"] = "api",
                        ["tag"] = "sing-box dashboard",
                        ["listen"] = "127.0.0.1",
                        ["listen_port"] = 9091,
                        ["secret"] = apiSecret,
                        ["access_control_allow_origin"] = new JsonArray(
                            "https://sing-box-dashboard.sagernet.org",
                            "https://dash.sing-box.app"),
                        ["access_control_allow_private_network"] = false,
                        ["dashboard"] = false
                    });
                }
            }

            // In bridge mode the ready port falls back to 9090, the controller port, and the
            // system proxy is skipped only when no http/mixed inbound exists.
            session.ActiveCustomHttpProxyPort = summary.LocalHttpPort;
            session.ActiveCustomReadyPort = summary.LocalHttpPort
                ?? summary.AnyListenPort
                ?? 9090;
            session.ActiveCustomSkipSystemProxy = summary.LocalHttpPort == null;
            session.ClashApiSecret = secret;

            // The extra 512 bytes leave room for the injected clash_api and services objects.
            var buffer = new ArrayBufferWriter<byte>(Math.Max(1024, rawText.Length + 512));
            using (var writer = new Utf8JsonWriter(buffer, new JsonWriterOptions
            {
                Indented = true,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
            }))
            {
                root.WriteTo(writer);
            }

            return Encoding.UTF8.GetString(buffer.WrittenSpan);
        }
    }
}
