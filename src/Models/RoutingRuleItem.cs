/*
 * One custom routing rule: what it matches (a domain, IP or process list in Match, optionally with
 * prefixes such as domain_suffix: or ip_cidr:) and where matching traffic goes.
 */
namespace AnywhereWinUI.Models;

public class RoutingRuleItem
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");
    public string Name { get; set; } = string.Empty;
    /// <summary>"domain", "ip" or "process".</summary>
    public string Type { get; set; } = "domain";
    /// <summary>Entries separated by commas, semicolons or line breaks.</summary>
    public string Match { get; set; } = string.Empty;
    /// <summary>"proxy", "direct" or "block".</summary>
    public string OutboundTag { get; set; } = "proxy";
    public bool IsEnabled { get; set; } = true;
    public bool IsBuiltIn { get; set; }
}
