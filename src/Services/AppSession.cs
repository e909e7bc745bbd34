/*
 * The state of the current run that the config builders read and write. The routing and inbound
 * preferences are read once from local settings, each under its own property name, with plain
 * defaults when absent; the rest describes the engine that is running now (its API secret and, for
 * a custom config node, the ports and flags taken from that config).
 */
using AnywhereWinUI.Helpers;

namespace AnywhereWinUI.Services;

public sealed class AppSession
{
    public static AppSession Instance { get; } = new();

    private AppSession()
    {
        if (LocalSettingsHelper.TryGetValue<string>(nameof(RoutingMode), out var mode) && !string.IsNullOrWhiteSpace(mode))
            RoutingMode = mode.Trim().ToLowerInvariant();
        if (LocalSettingsHelper.TryGetValue<int>(nameof(MixedPort), out var port) && port is > 0 and <= 65535)
            MixedPort = port;
        EnableTunMode = ReadFlag(nameof(EnableTunMode));
        IsAutoNodeSelect = ReadFlag(nameof(IsAutoNodeSelect));
        EnableTailscale = ReadFlag(nameof(EnableTailscale));
        EnableAdvancedRouting = ReadFlag(nameof(EnableAdvancedRouting));
        AllowLanAccess = ReadFlag(nameof(AllowLanAccess));
        BlockAds = ReadFlag(nameof(BlockAds));
        BypassChina = ReadFlag(nameof(BypassChina));
    }

    private static bool ReadFlag(string key) => LocalSettingsHelper.TryGetValue<bool>(key, out var value) && value;

    /// <summary>"smart" (rules), "global" (everything proxied) or "direct".</summary>
    public string RoutingMode { get; set; } = "smart";
    public bool EnableTunMode { get; set; }
    public bool IsAutoNodeSelect { get; set; }
    public bool EnableTailscale { get; set; }
    /// <summary>Custom routing rules take part only when this is on and the mode is smart.</summary>
    public bool EnableAdvancedRouting { get; set; }
    public bool AllowLanAccess { get; set; }
    public int MixedPort { get; set; } = 2080;
    public bool BlockAds { get; set; }
    public bool BypassChina { get; set; }

    /// <summary>Bearer secret of the running engine's API; empty when it has none.</summary>
    public string ClashApiSecret { get; set; } = string.Empty;
    public bool IsActiveNodeCustom { get; set; }
    public bool ActiveCustomHasTun { get; set; }
    public int? ActiveCustomHttpProxyPort { get; set; }
    /// <summary>Port that accepts connections once the custom config's engine is up; 0 for none.</summary>
    public int ActiveCustomReadyPort { get; set; }
    public bool ActiveCustomSkipSystemProxy { get; set; }
}
