/*
 * Holds the shape of the Windows system-proxy settings as they were before the app changed them,
 * so they can be saved as JSON and put back later.
 */
namespace AnywhereWinUI.Services;

public static class SystemProxyManager
{
    /// <summary>
    /// The four per-user WinINet proxy values: the enabled flag, the proxy server, the bypass list
    /// and the PAC script URL.
    /// </summary>
    public sealed class ProxySnapshot
    {
        public bool ProxyEnable { get; set; }
        public string? ProxyServer { get; set; }
        public string? ProxyOverride { get; set; }
        public string? AutoConfigUrl { get; set; }
    }
}
