/*
 * Reads the host and port out of a node's address text.
 */
using System.Globalization;

namespace AnywhereWinUI.Services;

public static class NodeLinkParser
{
    /// <summary>
    /// "h:443" gives ("h", 443) and "[::1]:8443" gives ("[::1]", 8443), brackets kept. A bare host,
    /// a bare IPv6 address or a port that is not 1..65535 gives the text as the host and port 0.
    /// </summary>
    public static (string Host, int Port) SplitHostPort(string hostPort)
    {
        var text = (hostPort ?? string.Empty).Trim();
        int colon;
        if (text.StartsWith('['))
        {
            var close = text.IndexOf(']');
            if (close < 0) return (text, 0);
            if (close == text.Length - 1) return (text, 0);
            colon = text[close + 1] == ':' ? close + 1 : -1;
        }
        else
        {
            // More than one colon without brackets is an IPv6 address with no port.
            colon = text.IndexOf(':');
            if (colon != text.LastIndexOf(':')) colon = -1;
        }

        if (colon > 0 &&
            int.TryParse(text[(colon + 1)..], NumberStyles.None, CultureInfo.InvariantCulture, out var port) &&
            port is > 0 and <= 65535)
        {
            return (text[..colon], port);
        }
        return (text, 0);
    }
}
