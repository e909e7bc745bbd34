/*
 * One live connection as the Connections screen shows it, made from a connection of the engine's
 * API message and updated with each later message: its destination, proxy chain, matched rule,
 * owning process, size, age and the rate since the previous message. SiteDomain is the registrable
 * part of the host that a site-wide quick rule targets. The badge brushes are looked up for the
 * active theme each time they are read; RefreshThemeColors makes the view read them again.
 */
using System.Net;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace AnywhereWinUI.Models;

public partial class ConnectionItem : ObservableObject
{
    /// <summary>Second-level labels under which a country code's sites register (co.uk, com.cn).</summary>
    private static readonly HashSet<string> ShortSecondLevels = new(StringComparer.OrdinalIgnoreCase)
    {
        "co", "com", "net", "org", "gov", "edu", "ac", "or", "ne", "go"
    };

    public ConnectionItem(ClashConnectionNode node, DateTime now)
    {
        var meta = node.Metadata;
        Id = node.Id;
        Start = node.Start;
        Type = !string.IsNullOrWhiteSpace(meta.Type) ? meta.Type : meta.Network.ToUpperInvariant();
        RawHost = meta.Host;
        RawIp = string.IsNullOrEmpty(meta.Host) ? meta.DestinationIP : string.Empty;
        var address = !string.IsNullOrEmpty(meta.Host) ? meta.Host
            : meta.DestinationIP.Contains(':') ? $"[{meta.DestinationIP}]" : meta.DestinationIP;
        Host = string.IsNullOrEmpty(meta.DestinationPort) ? address : $"{address}:{meta.DestinationPort}";
        Node = string.Join(" → ", Enumerable.Reverse(node.Chains));
        Rule = string.IsNullOrEmpty(node.RulePayload) ? node.Rule : $"{node.Rule} ({node.RulePayload})";
        ProcessName = !string.IsNullOrEmpty(meta.Process) ? meta.Process : System.IO.Path.GetFileName(meta.ProcessPath);
        SiteDomain = RegistrableDomain(meta.Host);
        Update(node, 0, now);
    }

    public string Id { get; }
    public DateTime Start { get; }
    /// <summary>The connection's type, else its network, as the badge shows it.</summary>
    public string Type { get; }
    /// <summary>Host name, or IP address, with the port.</summary>
    public string Host { get; }
    /// <summary>The proxy chain, outermost first.</summary>
    public string Node { get; }
    public string Rule { get; }
    public string ProcessName { get; }
    public string RawHost { get; }
    /// <summary>The destination IP when the connection has no host name.</summary>
    public string RawIp { get; }
    public string SiteDomain { get; }
    public bool HasDistinctSubdomain => !string.IsNullOrEmpty(SiteDomain) && !string.Equals(RawHost, SiteDomain, StringComparison.OrdinalIgnoreCase);
    public bool HasProcess => !string.IsNullOrEmpty(ProcessName);
    /// <summary>The app it counts under in the ranking, filter and topology.</summary>
    public string AppName => HasProcess ? ProcessName : L.Conn_UnknownApp;

    public long TotalBytes { get; private set; }
    public long RateBytes { get; private set; }

    [ObservableProperty]
    public partial string RateText { get; set; } = "—";

    [ObservableProperty]
    public partial string Size { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string Duration { get; set; } = string.Empty;

    public Brush BadgeBackground => ContentDialogExtensions.LookupThemeBrush(
        Type.ToUpperInvariant() switch
        {
            "HTTPS" => "SystemFillColorSuccessBrush",
            "HTTP" => "AccentFillColorDefaultBrush",
            var t when t.StartsWith("SOCKS", StringComparison.Ordinal) => "SystemFillColorCautionBrush",
            _ => "SystemFillColorNeutralBrush"
        },
        ContentDialogExtensions.IsDarkThemeActive(),
        Color.FromArgb(255, 128, 128, 128));

    /// <summary>The other theme's primary text colour, which stands out on the badge's fill.</summary>
    public Brush BadgeForeground => ContentDialogExtensions.LookupThemeBrush(
        "TextFillColorPrimaryBrush", !ContentDialogExtensions.IsDarkThemeActive(), Color.FromArgb(255, 255, 255, 255));

    public void RefreshThemeColors()
    {
        OnPropertyChanged(nameof(BadgeBackground));
        OnPropertyChanged(nameof(BadgeForeground));
    }

    /// <summary>
    /// Takes the counters of a later message; seconds is the time since the previous one, 0 for
    /// none, which leaves the rate unknown.
    /// </summary>
    internal void Update(ClashConnectionNode node, double seconds, DateTime now)
    {
        var total = node.Upload + node.Download;
        if (seconds > 0)
        {
            RateBytes = (long)(Math.Max(0, total - TotalBytes) / seconds);
            RateText = TrafficFormatter.FormatRate(RateBytes);
        }
        TotalBytes = total;
        Size = TrafficFormatter.FormatBytes(total);
        Duration = Start == default ? string.Empty : FormatDuration(now - Start);
    }

    private static string FormatDuration(TimeSpan age)
    {
        if (age < TimeSpan.Zero) age = TimeSpan.Zero;
        if (age.TotalMinutes < 1) return $"{age.Seconds}s";
        if (age.TotalHours < 1) return $"{age.Minutes}m {age.Seconds:00}s";
        return $"{(int)age.TotalHours}h {age.Minutes:00}m";
    }

    /// <summary>
    /// The last two labels of a host name, or three where the second-last is a short second-level
    /// label under a country code (www.bbc.co.uk gives bbc.co.uk); empty for an IP address.
    /// </summary>
    private static string RegistrableDomain(string host)
    {
        var name = host.Trim().TrimEnd('.').ToLowerInvariant();
        if (name.Length == 0 || IPAddress.TryParse(name.Trim('[', ']'), out _)) return string.Empty;
        var labels = name.Split('.');
        if (labels.Length <= 2) return name;
        var take = labels[^1].Length == 2 && ShortSecondLevels.Contains(labels[^2]) ? 3 : 2;
        return string.Join('.', labels[^take..]);
    }
}
