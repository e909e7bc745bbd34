/*
 * Decides whether the selected node and session settings can run on the alternative engine. If
 * they can, it writes that engine's YAML configuration; if not, it returns a localized reason so
 * the caller can start the default engine instead. TryBuild runs an ordered series of refusal
 * checks and hands the node to ShoesYamlSerializer for its proxy block. It then assembles the API
 * settings, selector group, mixed inbound and routing rules around that block. Rule generation
 * copies bundled .srs files into a per-user folder first, and ValidateAndAutoHealAsync later runs
 * the engine's check on the written file.
 */
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;

namespace AnywhereWinUI.Services;

/// <summary>
/// Translates Swell Proxy's high-level node + session state into a Shoes YAML configuration.
///
/// Building is refused (and sing-box should be used instead) on any of:
///
///   * shoes.exe not installed
///   * TUN mode requested
///   * Auto speed-test mode
///   * Tailscale enabled
///   * A custom config node, a ShadowTLS node or a proxy chain
///   * Custom routing rules that target a specific node or use a sing-box-only
///     match type (process / regex / URL)
///   * The selected node uses a protocol/transport Shoes does not support
///
/// The reason is returned as a localized string.
/// </summary>
public static class ShoesConfigBuilder
{
    /// <summary>
    /// The comparison ignores case, so "Shoes" or "SHOES" both become "shoes". Any other value,
    /// including null or empty, becomes "sing-box", so an unrecognized stored setting always
    /// selects the default engine.
    /// </summary>
    public static string NormalizeEngine(string engine)
    {
        return string.Equals(engine, "shoes", StringComparison.OrdinalIgnoreCase)
            ? "shoes"
            : "sing-box";
    }

    /// <summary>
    /// Ensures that Shoes rule-set files exist in %LOCALAPPDATA%\SwellProxy\.
    /// Missing or empty files are copied from Swell Proxy's shipped rule sets in Assets\rules\.
    /// Returns the AppData directory path.
    /// </summary>
    public static string EnsureLocalRuleSetDirectory()
    {
        var ruleDir = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SwellProxy");
        // CreateDirectory does nothing when the folder already exists, so this method can run on
        // every build.
        System.IO.Directory.CreateDirectory(ruleDir);

        // Bundled rule sets are looked up next to the executable. If that folder is missing,
        // nothing is copied and later steps skip every rule whose file does not exist locally.
        var sourceRules = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "rules");
        if (System.IO.Directory.Exists(sourceRules))
        {
            foreach (var srsFile in System.IO.Directory.GetFiles(sourceRules, "*.srs"))
            {
                var fileName = System.IO.Path.GetFileName(srsFile);
                var destFile = System.IO.Path.Combine(ruleDir, fileName);
                try
                {
                    var destInfo = new System.IO.FileInfo(destFile);

                    // Only absent or zero-length files are replaced, so any non-empty local file
                    // takes precedence over the bundled copy. For example, a 0-byte geoip-cn.srs
                    // is overwritten, while a 40 KB one is left alone.
                    if (!destInfo.Exists || destInfo.Length == 0)
                    {
                        System.IO.File.Copy(srsFile, destFile, overwrite: true);
                    }
                }
                catch
                {
                    // Ignore copy failures (e.g., locked files or missing permissions)
                }
            }
        }

        return ruleDir;
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure sets fallbackReason, so the user only
    /// sees the earliest reason. Both out values start empty, so callers always get defined
    /// strings. On success yamlConfig holds the whole document and fallbackReason stays empty.
    /// </summary>
    public static bool TryBuild(
        PersistedNode selectedNode,
        AppSession session,
        string apiSecret,
        out string yamlConfig,
        out string fallbackReason)
    {
        yamlConfig = string.Empty;
        fallbackReason = string.Empty;

        if (!CoreUpdateService.IsShoesInstalled)
        {
            fallbackReason = L.Shoes_ReasonNotInstalled;
            return false;
        }

        if (session.EnableTunMode)
        {
            fallbackReason = L.Shoes_ReasonTunMode;
            return false;
        }

        if (session.IsAutoNodeSelect)
        {
            fallbackReason = L.Shoes_ReasonAutoSelect;
            return false;
        }

        if (session.EnableTailscale)
        {
            fallbackReason = L.Shoes_ReasonTailscale;
            return false;
        }

        // A missing node or blank host cannot be serialized, so it counts as an unsupported node.
        // This check also guards the later member accesses on selectedNode.
        if (selectedNode is null || string.IsNullOrWhiteSpace(selectedNode.Host))
        {
            fallbackReason = L.Shoes_ReasonUnsupportedNode;
            return false;
        }

        if (CustomConfigService.IsCustomNode(selectedNode))
        {
            fallbackReason = L.Shoes_ReasonCustomConfig;
            return false;
        }

        if (selectedNode.IsShadowTls)
        {
            fallbackReason = L.Shoes_ReasonShadowTls;
            return false;
        }

        // Proxy chains are sing-box-only.
        if (!string.IsNullOrWhiteSpace(selectedNode.ProxyChainId))
        {
            fallbackReason = L.Shoes_ReasonProxyChain;
            return false;
        }

        // Reject custom rules that bring in process-matching, URL regex, or per-node chains.
        // Shoes' routing rule schema does not expose those match keys.
        List<RoutingRuleItem>? activeCustomRules = null;
        // Custom rules are loaded only in smart mode with advanced routing on. In every other case
        // activeCustomRules stays null, and AppendRulesYaml emits no custom rules.
        if (session.RoutingMode == "smart" && session.EnableAdvancedRouting)
        {
            activeCustomRules = RoutingRulesService.LoadRules();
            foreach (var rule in activeCustomRules)
            {
                // Disabled rules are skipped, so they never force a fallback.
                if (!rule.IsEnabled) continue;
                // A null tag counts as proxy. Only the exact, case-sensitive values proxy, direct,
                // block and reject pass; anything else, such as urltest or node:abc, refuses the
                // build.
                var outbound = rule.OutboundTag ?? "proxy";

                if (outbound == "urltest" || outbound.StartsWith("node:", StringComparison.OrdinalIgnoreCase) ||
                    (outbound != "proxy" && outbound != "direct" && outbound != "block" && outbound != "reject"))
                {
                    fallbackReason = L.Shoes_ReasonMultiNodeRule;
                    return false;
                }

                // Both the declared type and the match text are inspected, because a domain-typed
                // rule can still embed text such as process_name:app.exe or a URL. This check
                // reports the same reason string as the outbound check.
                var type = (rule.Type ?? "domain").Trim().ToLowerInvariant();
                var match = rule.Match ?? string.Empty;
                if (type == "process" ||
                    match.Contains("process_name:", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("process_path:", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("domain_regex:", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("regex:", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("regexp:", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("https://", StringComparison.OrdinalIgnoreCase) ||
                    match.Contains("http://", StringComparison.OrdinalIgnoreCase))
                {
                    fallbackReason = L.Shoes_ReasonMultiNodeRule;
                    return false;
                }
            }
        }

        // The trimmed name is used both as the proxy entry name and as the group's default below,
        // so the two always agree. A blank name falls back to proxy-node.
        var proxyName = string.IsNullOrWhiteSpace(selectedNode.Name) ? "proxy-node" : selectedNode.Name.Trim();
        if (!ShoesYamlSerializer.TryBuildClientProxyYaml(selectedNode, proxyName, 4, out var nodeYaml, out var rejectKind, out var rejectDetail))
        {
            // Transport and protocol rejections produce formatted reasons that carry the offending
            // name from rejectDetail. Any other kind gives the generic unsupported-node reason.
            fallbackReason = rejectKind switch
            {
                ShoesYamlSerializer.RejectKind.UnsupportedTransport => string.Format(L.Shoes_ReasonTransportFmt, rejectDetail),
                ShoesYamlSerializer.RejectKind.UnsupportedProtocol => string.Format(L.Shoes_ReasonProtocolFmt, rejectDetail),
                _ => L.Shoes_ReasonUnsupportedNode
            };
            return false;
        }

        // Shoes 0.3.5 uses `type:` for group types; 0.3.4 and older used `strategy:`,
        // so we emit the key name matching the local core version.
        var selectorKey = GetShoesSelectorKey();

        var listen = session.AllowLanAccess ? "0.0.0.0" : "127.0.0.1";
        var mixedPort = session.MixedPort <= 0 ? 2080 : session.MixedPort;
        // A null or empty API secret is replaced by a fixed default, so the secret key is never
        // written with an empty value.
        var secretForYaml = !string.IsNullOrEmpty(apiSecret) ? apiSecret : "swellproxy";

        // The document is a top-level YAML list with three entries: the API settings, a selector
        // group named proxy holding the single node, and the mixed inbound whose rules list
        // AppendRulesYaml fills. nodeYaml is appended as-is, so it must supply its own
        // indentation and trailing newline.
        var sb = new System.Text.StringBuilder(2048);
        sb.AppendLine("# Generated by Swell Proxy for Shoes core");
        sb.Append("- clash_api_address: ").AppendLine(ShoesYamlSerializer.Quote("127.0.0.1:9090"));
        sb.Append("  secret: ").AppendLine(ShoesYamlSerializer.Quote(secretForYaml));
        sb.AppendLine("  cors_origins:");
        sb.AppendLine("    - \"*\"");
        sb.Append("- client_group: ").AppendLine(ShoesYamlSerializer.Quote("proxy"));
        // ValidateAndAutoHealAsync searches for this line with exactly two leading spaces, in
        // quoted or bare form. Changing its indentation would stop the retry from finding it.
        sb.Append("  ").Append(selectorKey).Append(": ").AppendLine(ShoesYamlSerializer.Quote("selector"));
        sb.Append("  default: ").AppendLine(ShoesYamlSerializer.Quote(proxyName));
        sb.AppendLine("  client_proxies:");
        sb.Append(nodeYaml);
        sb.Append("- name: ").AppendLine(ShoesYamlSerializer.Quote("mixed-in"));
        sb.Append("  address: ").AppendLine(ShoesYamlSerializer.Quote($"{listen}:{mixedPort}"));
        sb.AppendLine("  sniff: true");
        sb.AppendLine("  protocol:");
        sb.AppendLine("    type: \"mixed\"");
        sb.AppendLine("    udp_enabled: true");
        sb.AppendLine("  rules:");

        AppendRulesYaml(sb, session, activeCustomRules);

        yamlConfig = sb.ToString();
        return true;
    }

    /// <summary>
    /// Returns strategy only when the installed version is known and at most 0.3.4, for example
    /// 0.3.4 or 0.2.9. A newer version such as 0.3.5, or an unknown version (null), gets type. The
    /// check-time retry covers a wrong guess.
    /// </summary>
    private static string GetShoesSelectorKey()
    {
        var v = CoreUpdateService.GetLocalShoesNumericVersion();
        if (v != null && v <= new Version(0, 3, 4))
        {
            return "strategy";
        }
        return "type";
    }

    /// <summary>
    /// Entries are written in list order: the private-range direct rule first, then mode-specific
    /// rules, then catch-all proxy entries for both address families. Every entry is indented to
    /// sit under the rules: key that TryBuild writes.
    /// </summary>
    private static void AppendRulesYaml(System.Text.StringBuilder sb, AppSession session, List<RoutingRuleItem>? activeCustomRules)
    {
        // 1. Always direct: LAN / loopback
        sb.AppendLine("    - no_resolve: true");
        sb.AppendLine("      masks:");
        sb.AppendLine("        any:");
        sb.AppendLine("          - ip_cidr:");
        sb.AppendLine("              - \"10.0.0.0/8\"");
        sb.AppendLine("              - \"172.16.0.0/12\"");
        sb.AppendLine("              - \"192.168.0.0/16\"");
        sb.AppendLine("              - \"127.0.0.0/8\"");
        // fc00::/7 is the IPv6 unique-local range; the other lines are the IPv4 private blocks
        // plus loopback.
        sb.AppendLine("              - \"fc00::/7\"");
        sb.AppendLine("      client_chain: \"direct\"");

        // Global and direct modes return early after one catch-all entry per address family. In
        // those modes rule files are never copied, and custom, ad and China rules are ignored. Any
        // other mode value falls through to smart routing.
        if (session.RoutingMode == "global")
        {
            sb.AppendLine("    - masks: \"0.0.0.0/0\"");
            sb.AppendLine("      client_chain: \"proxy\"");
            sb.AppendLine("    - masks: \"::/0\"");
            sb.AppendLine("      client_chain: \"proxy\"");
            return;
        }
        if (session.RoutingMode == "direct")
        {
            sb.AppendLine("    - masks: \"0.0.0.0/0\"");
            sb.AppendLine("      client_chain: \"direct\"");
            sb.AppendLine("    - masks: \"::/0\"");
            sb.AppendLine("      client_chain: \"direct\"");
            return;
        }

        // 2. Smart routing
        string ruleDir = EnsureLocalRuleSetDirectory();

        // Ad blocking rule set
        if (session.BlockAds)
        {
            // The ad entry is emitted only when the file exists locally after the copy step; if it
            // is missing, ad blocking is silently dropped. It is placed ahead of all custom rules
            // in the list.
            var adsPath = System.IO.Path.Combine(ruleDir, "geosite-category-ads-all.srs");
            if (System.IO.File.Exists(adsPath))
            {
                sb.AppendLine("    - masks:");
                sb.Append("        path: ").AppendLine(ShoesYamlSerializer.Quote(ToForwardSlash(adsPath)));
                sb.AppendLine("      action: \"block\"");
            }
        }

        // Custom routing rules: non-built-in rules first, then built-in ones
        if (activeCustomRules is not null)
        {
            // Pass 1: user-defined rules
            foreach (var rule in activeCustomRules)
            {
                // User-defined rules are written before built-in ones, whatever their stored
                // order. Rules with a blank match are skipped here, although TryBuild still
                // checked their outbound and type.
                if (!rule.IsBuiltIn && rule.IsEnabled && !string.IsNullOrWhiteSpace(rule.Match))
                {
                    AppendSingleCustomRuleYaml(sb, rule, ruleDir);
                }
            }

            // Pass 2: built-in rules
            foreach (var rule in activeCustomRules)
            {
                if (rule.IsBuiltIn && rule.IsEnabled && !string.IsNullOrWhiteSpace(rule.Match))
                {
                    AppendSingleCustomRuleYaml(sb, rule, ruleDir);
                }
            }
        }

        // China bypass
        if (session.BypassChina)
        {
            // Google China domain overrides
            sb.AppendLine("    - masks:");
            sb.AppendLine("        any:");
            sb.AppendLine("          - domain_suffix:");
            sb.AppendLine("              - \"googleapis.cn\"");
            // These overrides are placed ahead of the China direct entry; googleapis.cn, for
            // instance, would otherwise also fall under the cn suffix below.
            sb.AppendLine("              - \"xn--ngstr-lra8j.com\"");
            sb.AppendLine("              - \"play.googleapis.com\"");
            sb.AppendLine("      client_chain: \"proxy\"");

            // China geoip/geosite rule paths
            var chinaGeositePath = System.IO.Path.Combine(ruleDir, "geosite-cn.srs");
            var chinaGeoipPath = System.IO.Path.Combine(ruleDir, "geoip-cn.srs");

            // The any block always contains at least the cn suffix entry, so it is never empty
            // even when neither China rule file exists. Each file that exists adds a path entry.
            sb.AppendLine("    - masks:");
            sb.AppendLine("        any:");
            if (System.IO.File.Exists(chinaGeositePath))
            {
                sb.Append("          - path: ").AppendLine(ShoesYamlSerializer.Quote(ToForwardSlash(chinaGeositePath)));
            }
            if (System.IO.File.Exists(chinaGeoipPath))
            {
                sb.Append("          - path: ").AppendLine(ShoesYamlSerializer.Quote(ToForwardSlash(chinaGeoipPath)));
            }
            sb.AppendLine("          - domain_suffix:");
            sb.AppendLine("              - \"cn\"");
            sb.AppendLine("      client_chain: \"direct\"");
        }

        // Fallback
        sb.AppendLine("    - masks: \"0.0.0.0/0\"");
        sb.AppendLine("      client_chain: \"proxy\"");
        sb.AppendLine("    - masks: \"::/0\"");
        sb.AppendLine("      client_chain: \"proxy\"");
    }

    private static void AppendSingleCustomRuleYaml(System.Text.StringBuilder sb, RoutingRuleItem rule, string ruleDir)
    {
        var type = (rule.Type ?? "domain").Trim().ToLowerInvariant();
        var parts = rule.Match.Split(new[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (parts.Length == 0) return;

        // The tag is lower-cased, so block and reject both become a block action and direct maps
        // to the direct chain. Every other value, including proxy, maps to proxy.
        var action = (rule.OutboundTag ?? "proxy").Trim().ToLowerInvariant();
        bool isBlock = action == "block" || action == "reject";
        var chain = action == "direct" ? "direct" : "proxy";

        // The helper closes over isBlock and chain, so every entry for this rule ends with the
        // same action line at six spaces of indentation.
        void EmitAction()
        {
            if (isBlock)
            {
                sb.AppendLine("      action: \"block\"");
            }
            else
            {
                sb.Append("      client_chain: ").AppendLine(ShoesYamlSerializer.Quote(chain));
            }
        }

        var domainSuffixes = new List<string>();
        var domainKeywords = new List<string>();
        var ipCidrs = new List<string>();
        var paths = new List<string>();

        foreach (var pRaw in parts)
        {
            var p = pRaw.Trim();
            if (p.Length == 0) continue;

            // Prefixes match case-insensitively. geosite: and geoip: name a local file with the
            // name lower-cased, so GeoIP:CN becomes geoip-cn.srs. An entry whose file is missing
            // is dropped silently.
            if (p.StartsWith("geosite:", StringComparison.OrdinalIgnoreCase))
            {
                var name = p.Substring("geosite:".Length).Trim().ToLowerInvariant();
                var srsPath = System.IO.Path.Combine(ruleDir, "geosite-" + name + ".srs");
                if (System.IO.File.Exists(srsPath))
                {
                    paths.Add(ToForwardSlash(srsPath));
                }
            }
            else if (p.StartsWith("geoip:", StringComparison.OrdinalIgnoreCase))
            {
                var name = p.Substring("geoip:".Length).Trim().ToLowerInvariant();
                var srsPath = System.IO.Path.Combine(ruleDir, "geoip-" + name + ".srs");
                if (System.IO.File.Exists(srsPath))
                {
                    paths.Add(ToForwardSlash(srsPath));
                }
            }
            else if (p.StartsWith("domain_keyword:", StringComparison.OrdinalIgnoreCase))
            {
                domainKeywords.Add(p.Substring("domain_keyword:".Length).Trim());
            }
            else if (p.StartsWith("domain_suffix:", StringComparison.OrdinalIgnoreCase))
            {
                domainSuffixes.Add(p.Substring("domain_suffix:".Length).Trim().TrimStart('.'));
            }
            else if (p.StartsWith("domain:", StringComparison.OrdinalIgnoreCase))
            {
                // domain: is handled exactly like domain_suffix:. Leading dots are removed, so
                // .example.com becomes example.com.
                domainSuffixes.Add(p.Substring("domain:".Length).Trim().TrimStart('.'));
            }
            else if (p.StartsWith("ip_cidr:", StringComparison.OrdinalIgnoreCase))
            {
                ipCidrs.Add(NormalizeCidr(p.Substring("ip_cidr:".Length).Trim()));
            }
            else
            {
                if (type == "ip" || System.Net.IPAddress.TryParse(p.Split('/')[0], out _))
                {
                    ipCidrs.Add(NormalizeCidr(p));
                }
                else
                {
                    domainSuffixes.Add(p.TrimStart('.'));
                }
            }
        }

        // Buckets are always written in this order: suffixes, keywords, CIDRs, then one entry per
        // rule file. The order in which the user typed the parts does not matter.
        if (domainSuffixes.Count > 0)
        {
            sb.AppendLine("    - masks:");
            sb.AppendLine("        domain_suffix:");
            foreach (var d in domainSuffixes)
            {
                sb.Append("          - ").AppendLine(ShoesYamlSerializer.Quote(d));
            }
            EmitAction();
        }

        if (domainKeywords.Count > 0)
        {
            sb.AppendLine("    - masks:");
            sb.AppendLine("        domain_keyword:");
            foreach (var k in domainKeywords)
            {
                sb.Append("          - ").AppendLine(ShoesYamlSerializer.Quote(k));
            }
            EmitAction();
        }

        if (ipCidrs.Count > 0)
        {
            sb.AppendLine("    - masks:");
            sb.AppendLine("        ip_cidr:");
            foreach (var ip in ipCidrs)
            {
                sb.Append("          - ").AppendLine(ShoesYamlSerializer.Quote(ip));
            }
            EmitAction();
        }

        foreach (var p in paths)
        {
            sb.AppendLine("    - masks:");
            sb.Append("        path: ").AppendLine(ShoesYamlSerializer.Quote(p));
            EmitAction();
        }
    }

    private static string NormalizeCidr(string value)
    {
        if (value.Contains('/')) return value;
        return value.Contains(':') ? value + "/128" : value + "/32";
    }

    /// <summary>
    /// Spawns <c>shoes.exe check &lt;yaml&gt;</c>. If validation fails on an unknown group key
    /// (<c>strategy:</c> vs <c>type:</c>), rewrites the file with the other key name and checks again.
    /// Does not throw; failures return false with a short reason string.
    /// </summary>
    public static async Task<(bool Ok, string Output)> ValidateAndAutoHealAsync(string shoesExePath, string yamlPath)
    {
        // On success the output is always empty.
        var (ok, output) = await RunCheckOnceAsync(shoesExePath, yamlPath).ConfigureAwait(false);
        if (ok)
        {
            return (true, string.Empty);
        }

        // A retry happens only when the output names one of the two group keys. The key reported
        // as unknown is swapped for the other, in both quoted and bare two-space-indented forms.
        if (output.Contains("unknown field `strategy`", StringComparison.OrdinalIgnoreCase) ||
            output.Contains("unknown field `type`", StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                var content = await System.IO.File.ReadAllTextAsync(yamlPath).ConfigureAwait(false);
                var healed = output.Contains("unknown field `strategy`", StringComparison.OrdinalIgnoreCase)
                    ? content.Replace("  strategy: \"selector\"", "  type: \"selector\"").Replace("  strategy: selector", "  type: selector")
                    : content.Replace("  type: \"selector\"", "  strategy: \"selector\"").Replace("  type: selector", "  strategy: selector");
                // If nothing was replaced, the file is not rewritten and no second check runs. A
                // rewrite is saved as UTF-8 without a byte order mark.
                if (!string.Equals(content, healed, StringComparison.Ordinal))
                {
                    await System.IO.File.WriteAllTextAsync(yamlPath, healed, new System.Text.UTF8Encoding(false)).ConfigureAwait(false);
                    var (healedOk, healedOutput) = await RunCheckOnceAsync(shoesExePath, yamlPath).ConfigureAwait(false);
                    if (healedOk)
                    {
                        return (true, string.Empty);
                    }
                    // When the second check also fails, its output replaces the first, so the
                    // reason matches the rewritten file. A read or write exception keeps the first
                    // output.
                    output = healedOutput;
                }
            }
            catch { /* fall through */ }
        }

        // ANSI codes are stripped and the text is capped at 360 characters. A 500-character error,
        // for example, becomes its first 360 characters followed by an ellipsis.
        var trimmed = StripAnsi(output).Trim();
        if (trimmed.Length > 360) trimmed = trimmed[..360] + "…";
        return (false, trimmed);
    }

    /// <summary>
    /// Never throws: start failures, timeouts and other exceptions all come back as (false,
    /// message).
    /// </summary>
    private static async Task<(bool Ok, string Output)> RunCheckOnceAsync(string shoesExePath, string yamlPath)
    {
        try
        {
            // The engine runs from its own folder, falling back to the app directory when the path
            // has no directory part. The YAML path is quoted so that paths with spaces stay one
            // argument.
            var psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = shoesExePath,
                Arguments = $"check \"{yamlPath}\"",
                WorkingDirectory = System.IO.Path.GetDirectoryName(shoesExePath) ?? AppContext.BaseDirectory,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
                StandardErrorEncoding = System.Text.Encoding.UTF8
            };
            using var proc = System.Diagnostics.Process.Start(psi);
            if (proc is null)
            {
                return (false, "Failed to start shoes check process.");
            }

            // Both streams start reading before the wait, because a child that fills a redirected
            // pipe buffer blocks and would never exit.
            var stdoutTask = proc.StandardOutput.ReadToEndAsync();
            var stderrTask = proc.StandardError.ReadToEndAsync();

            // The check gets eight seconds. On timeout the process is killed, and errors from
            // Kill, such as the process having already exited, are ignored.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(8));
            try
            {
                await proc.WaitForExitAsync(cts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                try { proc.Kill(); } catch { }
                return (false, "shoes check timed out.");
            }

            var stdout = await stdoutTask.ConfigureAwait(false);
            var stderr = await stderrTask.ConfigureAwait(false);
            // stderr is used when it has any non-whitespace text, otherwise stdout. Success
            // depends only on exit code 0.
            var combined = string.IsNullOrWhiteSpace(stderr) ? stdout : stderr;
            return (proc.ExitCode == 0, combined);
        }
        catch (Exception ex)
        {
            return (false, ex.Message);
        }
    }

    /// <summary>
    /// Delegates to ShoesYamlSerializer so callers of this class can read the secret back from
    /// config text.
    /// </summary>
    public static string? TryExtractClashSecret(string yamlContent)
        => ShoesYamlSerializer.TryExtractClashSecret(yamlContent);

    /// <summary>
    /// In YAML double-quoted strings a backslash starts an escape, so Windows paths are converted
    /// first; C:\a\b.srs becomes C:/a/b.srs.
    /// </summary>
    private static string ToForwardSlash(string path)
        => path.Replace('\\', '/');

    /// <summary>
    /// Removes ESC [ sequences by skipping from the ESC through the first ASCII letter, so
    /// ESC[31mError becomes Error. An ESC not followed by [ is kept. A sequence with no closing
    /// letter drops the rest of the input.
    /// </summary>
    private static string StripAnsi(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return string.Empty;
        }

        var sb = new System.Text.StringBuilder(input.Length);
        for (var i = 0; i < input.Length; i++)
        {
            if (input[i] == '\x1b' && i + 1 < input.Length && input[i + 1] == '[')
            {
                // Skip ANSI CSI sequence until command letter
                var j = i + 2;
                while (j < input.Length)
                {
                    var ch = input[j++];
                    if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))
                    {
                        break;
                    }
                }
                // i is set to the last skipped index because the loop's i++ then moves past it.
                i = j - 1;
                continue;
            }
            sb.Append(input[i]);
        }
        return sb.ToString();
    }
}
