/*
 * Checks a saved proxy node and renders it as one YAML list item for the proxy engine's
 * configuration, or refuses it with a RejectKind and a short detail string.
 * TryBuildClientProxyYaml normalizes the host, port and options, then picks a branch by protocol.
 * Each branch builds a chain of ProtoLayer objects in which every wrapper (TLS outside WebSocket
 * outside the base protocol) holds the layer it wraps. WriteProtoLayer walks that chain from the
 * outside in, nesting each inner layer under a "protocol:" key. Every string value is written
 * through Quote, and TryExtractClashSecret reads back a value written in that quoted form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace AnywhereWinUI.Services
{
    public static class ShoesYamlSerializer
    {
        /// <summary>
        /// Shadowsocks cipher names the engine accepts, compared case-insensitively. A configured
        /// name is looked up here only after NormalizeSsCipher has mapped it.
        /// </summary>
        private static readonly HashSet<string> SupportedSsCiphers = new(StringComparer.OrdinalIgnoreCase)
        {
            "aes-128-gcm",
            "aes-256-gcm",
            "chacha20-ietf-poly1305",
            "chacha20-poly1305",
            "xchacha20-ietf-poly1305",
            "2022-blake3-aes-128-gcm",
            "2022-blake3-aes-256-gcm",
            "2022-blake3-chacha20-poly1305",
            "none",
            "plain"
        };

        /// <summary>
        /// Maps the three aead_ underscore spellings to hyphenated names, e.g. " AEAD_AES_256_GCM"
        /// becomes "aes-256-gcm". Any other name comes back trimmed and lowercased but otherwise
        /// unchanged. The only caller passes a non-blank value.
        /// </summary>
        private static string NormalizeSsCipher(string method)
        {
            string m = method.Trim().ToLowerInvariant();
            return m switch
            {
                "aead_aes_128_gcm" => "aes-128-gcm",
                "aead_aes_256_gcm" => "aes-256-gcm",
                "aead_chacha20_poly1305" => "chacha20-ietf-poly1305",
                _ => m
            };
        }

        /// <summary>
        /// Accepts only the 36-character hyphenated form whose third group starts with '4', e.g.
        /// "xxxxxxxx-xxxx-4xxx-xxxx-xxxxxxxxxxxx". Braced or hyphen-less forms fail the length
        /// check even though Guid.TryParse would accept them. Only the version digit is checked,
        /// not the variant digit.
        /// </summary>
        private static bool IsUuidVersion4(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            string text = value.Trim();
            if (text.Length != 36 ||
                text[8] != '-' || text[13] != '-' || text[14] != '4' || text[18] != '-' || text[23] != '-')
            {
                return false;
            }

            // The shape checks above pass, so this only confirms that the remaining characters are
            // hex digits.
            return Guid.TryParse(text, out _);
        }

        /// <summary>
        /// On true, yaml holds one "- name" item whose dash sits at column indent. Its address and
        /// protocol keys are two spaces further in, and the protocol body is four spaces further
        /// in. On false, yaml stays empty, rejectKind says why, and rejectDetail names the refused
        /// feature.
        /// </summary>
        public static bool TryBuildClientProxyYaml(
            PersistedNode node,
            string tag,
            int indent,
            out string yaml,
            out RejectKind rejectKind,
            out string rejectDetail)
        {
            yaml = string.Empty;
            rejectKind = RejectKind.None;
            rejectDetail = string.Empty;

            if (node == null || string.IsNullOrWhiteSpace(node.Host))
            {
                rejectKind = RejectKind.InvalidHost;
                return false;
            }

            // The host string may carry its own port; when explicitPort is 0 or less, 443 is used.
            // Brackets are stripped so an IPv6 literal can be recognized below.
            var (hostOnly, explicitPort) = NodeLinkParser.SplitHostPort(node.Host);
            string hostNormalized = hostOnly.Trim('[', ']');
            int port = explicitPort > 0 ? explicitPort : 443;
            if (string.IsNullOrWhiteSpace(hostNormalized))
            {
                rejectKind = RejectKind.InvalidHost;
                return false;
            }

            // A colon left in the host means an IPv6 literal, which is bracketed again. With no
            // port given, "::1" becomes "[::1]:443" and "example.org" becomes "example.org:443".
            string hostPort = hostNormalized.Contains(':')
                ? $"[{hostNormalized}]:{port}"
                : $"{hostNormalized}:{port}";

            string protocol = (node.Protocol ?? string.Empty).Trim().ToLowerInvariant();
            string network = string.IsNullOrWhiteSpace(node.Network) ? "tcp" : node.Network.Trim().ToLowerInvariant();
            string security = string.IsNullOrWhiteSpace(node.Security) ? "none" : node.Security.Trim().ToLowerInvariant();
            // SNI falls back to the bare host, so a TLS layer always has a name to write.
            string sni = !string.IsNullOrWhiteSpace(node.Sni) ? node.Sni.Trim() : hostNormalized;
            string uuid = !string.IsNullOrWhiteSpace(node.Uuid) ? node.Uuid.Trim() : "de000000-0000-4000-8000-000000000000";
            // IsNullOrEmpty rather than IsNullOrWhiteSpace, so a password made only of spaces is
            // kept as is.
            string password = !string.IsNullOrEmpty(node.Password) ? node.Password : "anywhere-password";

            // Only TCP and WebSocket transports can be written. This is checked before the
            // protocol, so any other network is reported as UnsupportedTransport whatever the
            // protocol.
            if (network != "tcp" && network != "ws")
            {
                rejectKind = RejectKind.UnsupportedTransport;
                rejectDetail = node.Network ?? network;
                return false;
            }

            ProtoLayer protoForYaml;

            // vless, vmess and trojan match by substring, in that order, so any protocol text
            // containing one of them takes that branch. The later branches match exact names,
            // except that "shadowsocks" is also a substring match.
            if (protocol.Contains("vless"))
            {
                // Any VLESS encryption other than blank or "none" is refused.
                if (!string.IsNullOrWhiteSpace(node.VlessEncryption) &&
                    !string.Equals(node.VlessEncryption.Trim(), "none", StringComparison.OrdinalIgnoreCase))
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VLESS-PQ";
                    return false;
                }

                if (!IsUuidVersion4(uuid))
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VLESS (UUIDv3/v5)";
                    return false;
                }

                // Vision flow is refused in both the TLS and the plain branch below. Reality is
                // refused before either branch is reached.
                bool xtlsVision = !string.IsNullOrWhiteSpace(node.Flow) &&
                                 node.Flow.Contains("vision", StringComparison.OrdinalIgnoreCase);
                var inner = new ProtoLayer("vless",
                    ("user_id", Quote(uuid)));

                if (security == "reality")
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VLESS Reality (uTLS)";
                    return false;
                }

                if (security == "tls")
                {
                    if (xtlsVision)
                    {
                        rejectKind = RejectKind.UnsupportedProtocol;
                        rejectDetail = "VLESS XTLS-Vision";
                        return false;
                    }

                    // Layers nest with TLS outermost, then WebSocket, then VLESS, and the YAML is
                    // written in that same order.
                    protoForYaml = WrapTls(
                        network == "ws" ? WrapWebSocket(inner, node.Path, node.WsHost) : inner,
                        sni,
                        !node.AllowInsecure);
                }
                else
                {
                    if (xtlsVision)
                    {
                        rejectKind = RejectKind.UnsupportedProtocol;
                        rejectDetail = "VLESS XTLS-Vision";
                        return false;
                    }
                    protoForYaml = network == "ws" ? WrapWebSocket(inner, node.Path, node.WsHost) : inner;
                }
            }
            else if (protocol.Contains("vmess"))
            {
                // Any positive AlterId is refused; only 0 or negative values pass.
                if (node.AlterId > 0)
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VMess Legacy (AlterId)";
                    return false;
                }

                if (!IsUuidVersion4(uuid))
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VMess (UUIDv3/v5)";
                    return false;
                }

                // Blank, "auto" and "zero" all become aes-128-gcm. Otherwise only aes-128-gcm,
                // chacha20-poly1305 and none pass, and the detail echoes the lowercased name.
                string cipher = (node.Encryption ?? string.Empty).Trim().ToLowerInvariant();
                if (string.IsNullOrEmpty(cipher) || cipher == "auto" || cipher == "zero")
                {
                    cipher = "aes-128-gcm";
                }
                else if (cipher != "aes-128-gcm" && cipher != "chacha20-poly1305" && cipher != "none")
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = $"VMess ({cipher})";
                    return false;
                }

                var inner = new ProtoLayer("vmess",
                    ("cipher", Quote(cipher)),
                    ("user_id", Quote(uuid)));

                if (network == "ws")
                {
                    inner = WrapWebSocket(inner, node.Path, node.WsHost);
                }

                // Any security value other than tls or reality, including unknown ones, leaves
                // VMess without a TLS layer.
                if (security == "tls")
                {
                    inner = WrapTls(inner, sni, !node.AllowInsecure);
                }
                else if (security == "reality")
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "VMess Reality";
                    return false;
                }

                protoForYaml = inner;
            }
            else if (protocol.Contains("trojan"))
            {
                if (security == "reality")
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "Trojan Reality";
                    return false;
                }

                var inner = new ProtoLayer("trojan",
                    ("password", Quote(password)));

                if (network == "ws")
                {
                    inner = WrapWebSocket(inner, node.Path, node.WsHost);
                }

                // Unlike VMess, Trojan wraps in TLS for every security value except "none",
                // including unrecognized values.
                if (security != "none")
                {
                    inner = WrapTls(inner, sni, !node.AllowInsecure);
                }

                protoForYaml = inner;
            }
            else if (protocol == "ss" || protocol.Contains("shadowsocks"))
            {
                // A blank ObfsType or "none" counts as no plugin. Shadowsocks is also refused over
                // WebSocket.
                bool pluginUsed = !string.IsNullOrWhiteSpace(node.ObfsType) &&
                                  !string.Equals(node.ObfsType.Trim(), "none", StringComparison.OrdinalIgnoreCase);
                if (network != "tcp" || pluginUsed)
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = "Shadowsocks Plugin/WS";
                    return false;
                }

                // A missing cipher defaults to aes-256-gcm. The reject detail reports the name as
                // configured, not the normalized one.
                string encryption = !string.IsNullOrWhiteSpace(node.Encryption) ? node.Encryption.Trim() : "aes-256-gcm";
                string sanitizedCipher = NormalizeSsCipher(encryption);

                if (!SupportedSsCiphers.Contains(sanitizedCipher))
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = $"Shadowsocks ({encryption})";
                    return false;
                }

                // For 2022- ciphers the password is trimmed; for other ciphers its whitespace is
                // kept exactly.
                string finalPassword = sanitizedCipher.StartsWith("2022-", StringComparison.Ordinal)
                    ? password.Trim()
                    : password;

                protoForYaml = new ProtoLayer("shadowsocks",
                    ("cipher", Quote(sanitizedCipher)),
                    ("password", Quote(finalPassword)));
            }
            else if (protocol == "socks" || protocol == "socks5")
            {
                if (network != "tcp")
                {
                    rejectKind = RejectKind.UnsupportedProtocol;
                    rejectDetail = node.Protocol ?? "SOCKS";
                    return false;
                }

                // Credentials are written only when Username is non-empty. A null password is then
                // written as "".
                var socksProps = new List<(string Key, string Value)>();
                if (!string.IsNullOrEmpty(node.Username))
                {
                    socksProps.Add(("username", Quote(node.Username)));
                    socksProps.Add(("password", Quote(node.Password ?? string.Empty)));
                }

                // The list constructor is used, so Inner is null and this is the innermost layer.
                var inner = new ProtoLayer("socks", socksProps, null);
                if (security == "tls")
                {
                    inner = WrapTls(inner, sni, !node.AllowInsecure);
                }

                protoForYaml = inner;
            }
            else if (protocol == "http" || protocol == "https")
            {
                if (network != "tcp")
                {
                    rejectKind = RejectKind.UnsupportedTransport;
                    rejectDetail = node.Network ?? network;
                    return false;
                }

                var httpProps = new List<(string Key, string Value)>();
                if (!string.IsNullOrEmpty(node.Username))
                {
                    httpProps.Add(("username", Quote(node.Username)));
                    httpProps.Add(("password", Quote(node.Password ?? string.Empty)));
                }

                var inner = new ProtoLayer("http", httpProps, null);
                // The "https" protocol always gets TLS, even when security is "none".
                if (protocol == "https" || security == "tls")
                {
                    inner = WrapTls(inner, sni, !node.AllowInsecure);
                }

                protoForYaml = inner;
            }
            else
            {
                rejectKind = RejectKind.UnsupportedProtocol;
                rejectDetail = string.IsNullOrWhiteSpace(node.Protocol) ? "Unknown" : node.Protocol;
                return false;
            }

            // Example with indent 2, tag A, host h and Trojan over TLS: the lines are "  - name:
            // "A"", "    address: "h:443"", "    protocol:", then the tls layer at six spaces,
            // with its inner trojan layer at eight spaces.
            var sb = new StringBuilder(512);
            string pad = new string(' ', indent);
            sb.Append(pad).Append("- name: ").AppendLine(Quote(tag));
            sb.Append(pad).Append("  address: ").AppendLine(Quote(hostPort));
            sb.Append(pad).AppendLine("  protocol:");
            WriteProtoLayer(sb, protoForYaml, indent + 4);

            yaml = sb.ToString();
            return true;
        }

        /// <summary>
        /// One step in the protocol chain. It holds a type name, key/value pairs whose values are
        /// already YAML-formatted (quoted strings or bare true/false), an optional WebSocket Host
        /// header, and the layer it wraps. The params constructor copies the pairs into a new list;
        /// the list constructor keeps the caller's list.
        /// </summary>
        private sealed class ProtoLayer
        {
            public string Type { get; }
            public List<(string Key, string Value)> Props { get; }
            public ProtoLayer Inner { get; }
            public string WsHostHeader { get; set; }

            public ProtoLayer(string type, params (string Key, string Value)[] props)
            {
                Type = type;
                Props = new List<(string Key, string Value)>(props);
            }

            public ProtoLayer(string type, List<(string Key, string Value)> props, ProtoLayer inner)
            {
                Type = type;
                Props = props;
                Inner = inner;
            }
        }

        /// <summary>
        /// A blank path becomes "/". The Host header is set only when wsHost is non-blank, and it
        /// is written as a matching_headers block.
        /// </summary>
        private static ProtoLayer WrapWebSocket(ProtoLayer inner, string path, string wsHost)
        {
            string normalizedPath = string.IsNullOrWhiteSpace(path) ? "/" : path.Trim();
            var props = new List<(string Key, string Value)> { ("matching_path", Quote(normalizedPath)) };
            return new ProtoLayer("websocket", props, inner)
            {
                WsHostHeader = string.IsNullOrWhiteSpace(wsHost) ? null : wsHost.Trim()
            };
        }

        /// <summary>
        /// verify is written bare so it reads as a YAML boolean, not as a string.
        /// </summary>
        private static ProtoLayer WrapTls(ProtoLayer inner, string sni, bool verify)
        {
            return new ProtoLayer("tls", new List<(string Key, string Value)>
            {
                ("sni_hostname", Quote(sni)),
                ("verify", verify ? "true" : "false")
            }, inner);
        }

        /// <summary>
        /// Writes type, then the props, then the optional header block, all at the same indent.
        /// Each inner layer follows under "protocol:" two spaces deeper, by recursion until Inner
        /// is null.
        /// </summary>
        private static void WriteProtoLayer(StringBuilder sb, ProtoLayer layer, int indent)
        {
            string pad = new string(' ', indent);
            sb.Append(pad).Append("type: ").AppendLine(Quote(layer.Type));
            foreach (var (key, value) in layer.Props)
            {
                sb.Append(pad).Append(key).Append(": ").AppendLine(value);
            }

            if (!string.IsNullOrEmpty(layer.WsHostHeader))
            {
                sb.Append(pad).AppendLine("matching_headers:");
                sb.Append(pad).Append("  Host: ").AppendLine(Quote(layer.WsHostHeader));
            }

            if (layer.Inner != null)
            {
                sb.Append(pad).AppendLine("protocol:");
                WriteProtoLayer(sb, layer.Inner, indent + 2);
            }
        }

        /// <summary>
        /// Scans line by line rather than parsing YAML, and returns the value from the first line
        /// whose trimmed text starts with "secret:". Indentation is ignored, so a nested key also
        /// matches. Returns null when no line matches. An unquoted value is returned as it stands,
        /// e.g. secret: abc gives "abc".
        /// </summary>
        public static string TryExtractClashSecret(string yamlContent)
        {
            if (string.IsNullOrEmpty(yamlContent)) return null;

            using var reader = new StringReader(yamlContent);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var trimmed = line.Trim();
                if (trimmed.StartsWith("secret:", StringComparison.Ordinal))
                {
                    var value = trimmed.Substring("secret:".Length).Trim();
                    if (value.Length >= 2 && value[0] == '"' && value[^1] == '"')
                    {
                        // Strips the surrounding quotes and undoes Quote's escapes for quote and
                        // backslash, e.g. "a\"b" gives a"b. Escapes such as \n are left as
                        // written.
                        value = value[1..^1].Replace("\\\"", "\"").Replace("\\\\", "\\");
                    }
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Produces a YAML double-quoted scalar; null and empty both give "". Example: a"b\c
        /// becomes "a\"b\\c". Control characters below 0x20 without a short escape become \x plus
        /// two hex digits, e.g. char 1 becomes \x01.
        /// </summary>
        public static string Quote(string value)
        {
            if (string.IsNullOrEmpty(value)) return "\"\"";
            var sb = new StringBuilder(value.Length + 4);
            sb.Append('"');
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"':
                        sb.Append("\\\"");
                        break;
                    case '\\':
                        sb.Append("\\\\");
                        break;
                    case '\n':
                        sb.Append("\\n");
                        break;
                    case '\r':
                        sb.Append("\\r");
                        break;
                    case '\t':
                        sb.Append("\\t");
                        break;
                    default:
                        if (c < 0x20)
                        {
                            sb.Append($"\\x{(int)c:x2}");
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// None appears only with a true result. InvalidHost means no node or an empty host.
        /// UnsupportedTransport means a network other than tcp or ws, or HTTP over ws.
        /// UnsupportedProtocol covers every other refusal, with the detail naming the feature.
        /// </summary>
        public enum RejectKind
        {
            None,
            InvalidHost,
            UnsupportedTransport,
            UnsupportedProtocol
        }
    }
}
