/*
 * One saved proxy node as it is kept in nodes.json: its identity, the protocol and transport
 * settings the config builders read, and the flags of a custom-config node. AppJsonContext writes
 * and reads every property in this order.
 */
namespace AnywhereWinUI.Services;

public class PersistedNode
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Protocol { get; set; } = string.Empty;
    /// <summary>
    /// Host, optionally with its port ("h:443", "[::1]:8443"); for a custom node, the summary of
    /// its config.
    /// </summary>
    public string Host { get; set; } = string.Empty;
    public string? SubscriptionId { get; set; }
    public string? Uuid { get; set; }
    public string? Password { get; set; }
    public string? Username { get; set; }
    public string? Encryption { get; set; }
    public string? VlessEncryption { get; set; }
    public string? Network { get; set; }
    public string? Path { get; set; }
    public string? WsHost { get; set; }
    public string? HeaderType { get; set; }
    public string? Alpn { get; set; }
    public int AlterId { get; set; }
    public string? Security { get; set; }
    public string? Sni { get; set; }
    public string? Fingerprint { get; set; }
    public string? PublicKey { get; set; }
    public string? ShortId { get; set; }
    public string? SpiderX { get; set; }
    public string? Flow { get; set; }
    public string? Spec { get; set; }
    public bool AllowInsecure { get; set; }
    public string? ObfsType { get; set; }
    public string? ObfsPassword { get; set; }
    public bool IsShadowTls { get; set; }
    public int ShadowTlsVersion { get; set; }
    public string? ShadowTlsPassword { get; set; }
    public string? WgPrivateKey { get; set; }
    public string? WgLocalAddress { get; set; }
    public string? WgPreSharedKey { get; set; }
    public int WgMtu { get; set; }
    public int SnellVersion { get; set; }
    public string? SnellMode { get; set; }
    public string? ProxyChainId { get; set; }
    /// <summary>Bare file name of a custom node's config in CustomConfigService.ConfigsDirectory.</summary>
    public string? CustomConfigFile { get; set; }
    public bool CustomBridgeGui { get; set; }
    public bool CustomHasTun { get; set; }
    public bool IsFavorite { get; set; }
}
