#!/usr/bin/env python3
"""STAND-IN for the sing-box and shoes proxy engines, for machines that lack them (these Linux
machines). It is neither engine: it does the part of their work that the app drives, for real.
Installed as core/sing-box.exe and core/shoes.exe (install.sh), it acts as the one its file name
names:

  sing-box.exe version | check -c FILE | run -c FILE     (JSON config)
  shoes.exe --version  | check FILE    | FILE            (YAML config, a list of entries)

The version comes from ENGINE_STUB_SINGBOX_VERSION / ENGINE_STUB_SHOES_VERSION (defaults below).
check parses the file and checks its structure; shoes up to 0.3.4 knows the group key `strategy`,
later ones `type`, and the other one is refused as an unknown field. run listens where the config
says: an HTTP proxy (plain requests and CONNECT) on the mixed/http inbound, relaying to the real
destination, and the Clash-style API (GET /connections, DELETE /connections[/ID], Bearer secret
enforced) on the API address. Every connection is tracked with its ports, owning process (read
from /proc), bytes each way, start time and the chain the config's rules pick; a rule with the
block action refuses the connection. One log line is printed per event until the process ends.
"""
import ipaddress
import json
import os
import signal
import socket
import socketserver
import sys
import threading
import time
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

import yaml

DEFAULT_VERSIONS = {"sing-box": "1.12.0", "shoes": "0.3.5"}
INBOUND_TYPES = {"mixed", "http", "socks", "tun", "direct", "redirect", "tproxy", "shadowsocks",
                 "vmess", "trojan", "vless", "naive", "hysteria2", "tuic"}
OUTBOUND_TYPES = {"direct", "block", "dns", "selector", "urltest", "socks", "http", "shadowsocks",
                  "vmess", "trojan", "vless", "wireguard", "hysteria", "hysteria2", "tuic",
                  "shadowtls", "ssh", "tor", "anytls"}


class ConfigError(Exception):
    pass


def version_of(kind):
    return os.environ.get("ENGINE_STUB_SINGBOX_VERSION" if kind == "sing-box" else "ENGINE_STUB_SHOES_VERSION",
                          DEFAULT_VERSIONS[kind])


def version_tuple(text):
    return tuple(int(p) for p in text.split(".")[:3])


def split_host_port(text):
    host, _, port = str(text).rpartition(":")
    if not host or not port.isdigit() or not 0 < int(port) < 65536:
        raise ConfigError(f"invalid address `{text}`")
    return host.strip("[]"), int(port)


# ---- sing-box: JSON ----------------------------------------------------------------------------

def load_singbox(path):
    try:
        with open(path, encoding="utf-8") as f:
            root = json.load(f)
    except (OSError, ValueError) as e:
        raise ConfigError(f"decode config at {path}: {e}")
    if not isinstance(root, dict):
        raise ConfigError("decode config: root is not an object")
    tags = []
    for section, known in (("inbounds", INBOUND_TYPES), ("outbounds", OUTBOUND_TYPES)):
        items = root.get(section, [])
        if not isinstance(items, list):
            raise ConfigError(f"{section}: expected an array")
        for i, item in enumerate(items):
            kind = item.get("type") if isinstance(item, dict) else None
            if not isinstance(kind, str) or not kind:
                raise ConfigError(f"{section}[{i}]: missing type")
            if kind not in known:
                raise ConfigError(f"{section}[{i}]: unknown {section[:-1]} type: {kind}")
            port = item.get("listen_port", 0)
            if not isinstance(port, int) or not 0 <= port < 65536:
                raise ConfigError(f"{section}[{i}]: invalid listen_port")
            if section == "outbounds":
                tags.append(item.get("tag", kind))
    route = root.get("route", {})
    for name in [route.get("final")] + [r.get("outbound") for r in route.get("rules", []) if isinstance(r, dict)]:
        if name is not None and name not in tags:
            raise ConfigError(f"route: outbound not found: {name}")
    return root


def singbox_runtime(root):
    inbound = next((i for i in root.get("inbounds", []) if i["type"] in ("mixed", "http") and i.get("listen_port")), None)
    api = root.get("experimental", {}).get("clash_api", {})
    outbounds = root.get("outbounds", [])
    final = root.get("route", {}).get("final") or (outbounds[0].get("tag", outbounds[0]["type"]) if outbounds else "direct")
    return {
        "listen": (inbound.get("listen", "127.0.0.1"), inbound["listen_port"]) if inbound else None,
        "api": split_host_port(api["external_controller"]) if api.get("external_controller") else None,
        "secret": api.get("secret", ""),
        "route": lambda host, ip: ([final], "final", ""),
    }


# ---- shoes: YAML -------------------------------------------------------------------------------

def check_keys(entry, allowed, where):
    for key in entry:
        if key not in allowed:
            expected = ", ".join(f"`{k}`" for k in allowed)
            raise ConfigError(f"{where}: unknown field `{key}`, expected one of {expected}")


def load_shoes(path, version):
    try:
        with open(path, encoding="utf-8") as f:
            root = yaml.safe_load(f)
    except (OSError, yaml.YAMLError) as e:
        raise ConfigError(f"failed to parse config {path}: {e}")
    if not isinstance(root, list) or not root:
        raise ConfigError("config must be a non-empty list of entries")
    selector_key = "strategy" if version_tuple(version) <= (0, 3, 4) else "type"
    for i, entry in enumerate(root):
        where = f"entry {i}"
        if not isinstance(entry, dict):
            raise ConfigError(f"{where}: expected a mapping")
        if "clash_api_address" in entry:
            check_keys(entry, ["clash_api_address", "secret", "cors_origins"], where)
            split_host_port(entry["clash_api_address"])
        elif "client_group" in entry:
            check_keys(entry, ["client_group", selector_key, "default", "client_proxies"], where)
            for proxy in entry.get("client_proxies") or []:
                check_keys(proxy, ["name", "address", "protocol"], f"{where}: client proxy")
                split_host_port(proxy.get("address", ""))
                if not isinstance(proxy.get("protocol"), dict) or "type" not in proxy["protocol"]:
                    raise ConfigError(f"{where}: client proxy `{proxy.get('name')}` has no protocol type")
        elif "address" in entry:
            check_keys(entry, ["name", "address", "sniff", "protocol", "rules", "transport"], where)
            split_host_port(entry["address"])
            if not isinstance(entry.get("protocol"), dict) or "type" not in entry["protocol"]:
                raise ConfigError(f"{where}: missing protocol type")
            for j, rule in enumerate(entry.get("rules") or []):
                check_keys(rule, ["masks", "client_chain", "action", "no_resolve"], f"{where}: rule {j}")
                if "masks" not in rule or not ("client_chain" in rule or "action" in rule):
                    raise ConfigError(f"{where}: rule {j} needs masks and a client_chain or action")
        else:
            raise ConfigError(f"{where}: not a server, group or API entry")
    return root


def mask_matches(mask, host, ip, resolve):
    """(kind, value) of the first part of a masks value that matches, else None. Rule-set files
    (path) are not read by this stand-in; IP ranges apply to a host name only where it may be
    resolved."""
    if isinstance(mask, str):
        mask = {"ip_cidr": [mask]}
    if not isinstance(mask, dict):
        return None
    for kind, values in mask.items():
        for value in values if isinstance(values, list) else [values]:
            if kind == "any":
                hit = mask_matches(value, host, ip, resolve)
            elif kind == "domain_suffix":
                hit = bool(host) and (host == value or host.endswith("." + value))
            elif kind == "domain_keyword":
                hit = bool(host) and value in host
            elif kind == "ip_cidr" and ip and (resolve or not host):
                try:
                    hit = ipaddress.ip_address(ip) in ipaddress.ip_network(value, strict=False)
                except ValueError:
                    hit = False
            else:
                hit = False
            if hit:
                return hit if kind == "any" else (kind, str(value))
    return None


def shoes_runtime(root):
    api = next((e for e in root if "clash_api_address" in e), None)
    group = next((e for e in root if "client_group" in e), {})
    server = next(e for e in root if "address" in e)
    if server["protocol"]["type"] not in ("mixed", "http"):
        raise ConfigError("no mixed or http server entry")

    def route(host, ip):
        for rule in server.get("rules") or []:
            hit = mask_matches(rule["masks"], host, ip, not rule.get("no_resolve"))
            if not hit:
                continue
            kind, payload = hit
            if rule.get("action") == "block":
                return None, kind, payload
            chain = rule.get("client_chain", "direct")
            chains = [group.get("default", chain), chain] if chain == group.get("client_group") else [chain]
            return chains, kind, payload
        return ["direct"], "final", ""

    return {
        "listen": split_host_port(server["address"]),
        "api": split_host_port(api["clash_api_address"]) if api else None,
        "secret": str(api.get("secret", "")) if api else "",
        "route": route,
    }


# ---- run ---------------------------------------------------------------------------------------

class Engine:
    def __init__(self, kind, runtime):
        self.kind = kind
        self.runtime = runtime
        self.lock = threading.Lock()
        self.print_lock = threading.Lock()
        self.connections = {}
        self.upload_total = 0
        self.download_total = 0
        self.seq = 0

    def log(self, level, message):
        now = time.gmtime()
        if self.kind == "sing-box":
            colour = {"INFO": "36", "WARN": "33", "ERROR": "31"}.get(level, "37")
            line = f"+0000 {time.strftime('%Y-%m-%d %H:%M:%S', now)} \x1b[{colour}m{level}\x1b[0m {message}"
        else:
            line = f"[{time.strftime('%Y-%m-%dT%H:%M:%SZ', now)} {level:<5} shoes] {message}"
        with self.print_lock:
            sys.stdout.write(line + "\n")
            sys.stdout.flush()

    def add(self, conn):
        with self.lock:
            self.seq += 1
            conn["seq"] = self.seq
            self.connections[conn["id"]] = conn

    def count(self, conn, field, n):
        with self.lock:
            conn[field] += n
            if field == "upload":
                self.upload_total += n
            else:
                self.download_total += n

    def remove(self, conn):
        with self.lock:
            return self.connections.pop(conn["id"], None) is not None

    def close(self, conn_id):
        with self.lock:
            conn = self.connections.get(conn_id)
        if conn is None:
            return False
        for sock in conn["sockets"]:
            try:
                sock.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass
        self.log("INFO", f"[{conn['seq']}] connection to {conn['target']} closed by API")
        return True

    def snapshot(self):
        numeric = self.kind == "shoes"
        with self.lock:
            items = sorted(self.connections.values(), key=lambda c: c["seq"])
            return {
                "downloadTotal": self.download_total,
                "uploadTotal": self.upload_total,
                "connections": [{
                    "id": c["id"],
                    "metadata": {
                        "network": "tcp",
                        "type": c["type"],
                        "sourceIP": c["source"][0],
                        "sourcePort": c["source"][1] if numeric else str(c["source"][1]),
                        "destinationIP": c["ip"],
                        "destinationPort": c["port"] if numeric else str(c["port"]),
                        "host": c["host"],
                        "process": c["process"],
                        "processPath": c["processPath"],
                    },
                    "upload": c["upload"],
                    "download": c["download"],
                    "start": c["start"],
                    "chains": c["chains"],
                    "rule": c["rule"],
                    "rulePayload": c["rulePayload"],
                } for c in items],
            }


def owner_process(source_port, proxy_port):
    """The process whose socket has source_port as local and proxy_port as remote port."""
    inode = None
    for table in ("/proc/net/tcp", "/proc/net/tcp6"):
        try:
            with open(table) as f:
                for line in f.readlines()[1:]:
                    parts = line.split()
                    if int(parts[1].rsplit(":", 1)[1], 16) == source_port and int(parts[2].rsplit(":", 1)[1], 16) == proxy_port:
                        inode = parts[9]
        except OSError:
            pass
    if not inode or inode == "0":
        return "", ""
    wanted = f"socket:[{inode}]"
    for pid in filter(str.isdigit, os.listdir("/proc")):
        try:
            for fd in os.listdir(f"/proc/{pid}/fd"):
                if os.readlink(f"/proc/{pid}/fd/{fd}") == wanted:
                    path = os.readlink(f"/proc/{pid}/exe")
                    return os.path.basename(path), path
        except OSError:
            continue
    return "", ""


def pump(engine, conn, src, dst, field):
    try:
        while True:
            data = src.recv(65536)
            if not data:
                break
            dst.sendall(data)
            engine.count(conn, field, len(data))
    except OSError:
        pass
    try:
        dst.shutdown(socket.SHUT_WR)
    except OSError:
        pass


class ProxyHandler(socketserver.BaseRequestHandler):
    def handle(self):
        engine = self.server.engine
        client = self.request
        head = b""
        while b"\r\n\r\n" not in head and len(head) < 65536:
            chunk = client.recv(4096)
            if not chunk:
                return
            head += chunk
        header, _, body = head.partition(b"\r\n\r\n")
        lines = header.decode("latin-1").split("\r\n")
        try:
            method, target, version = lines[0].split(" ", 2)
            if method == "CONNECT":
                host, port = split_host_port(target)
                kind, first = "HTTPS", b""
            else:
                url = urlsplit(target)
                host, port = url.hostname, url.port or 80
                path = (url.path or "/") + (f"?{url.query}" if url.query else "")
                kept = [l for l in lines[1:] if l.split(":", 1)[0].lower() not in ("connection", "proxy-connection", "keep-alive")]
                first = "\r\n".join([f"{method} {path} {version}"] + kept + ["Connection: close", "", ""]).encode("latin-1") + body
                kind = "HTTP"
            if not host:
                raise ConfigError("no host")
        except (ValueError, ConfigError):
            client.sendall(b"HTTP/1.1 400 Bad Request\r\nConnection: close\r\n\r\n")
            return

        try:
            ipaddress.ip_address(host)
            name, ip = "", host
        except ValueError:
            name = host
            try:
                ip = socket.getaddrinfo(host, port, proto=socket.IPPROTO_TCP)[0][4][0]
            except OSError:
                ip = ""
        source = client.getpeername()[:2]
        process, process_path = owner_process(source[1], self.server.server_address[1])
        chains, rule, payload = engine.runtime["route"](name, ip)
        conn = {
            "id": str(uuid.uuid4()), "type": kind, "source": source, "host": name, "ip": ip, "port": port,
            "target": f"{host}:{port}", "process": process, "processPath": process_path,
            "upload": 0, "download": 0, "chains": chains or [], "rule": rule, "rulePayload": payload,
            "start": time.strftime("%Y-%m-%dT%H:%M:%S", time.gmtime()) + f".{time.time_ns() % 1_000_000_000:09d}Z",
            "sockets": [client],
        }
        who = f" ({process})" if process else ""
        engine.log("INFO", f"inbound connection from {source[0]}:{source[1]}{who} to {conn['target']}")
        if chains is None:
            engine.log("WARN", f"connection to {conn['target']} blocked by rule {rule} {payload}".rstrip())
            client.sendall(b"HTTP/1.1 403 Forbidden\r\nConnection: close\r\n\r\n")
            return
        try:
            # A name is dialled by name, so every address it resolves to is tried.
            upstream = socket.create_connection((host, port), timeout=10)
            upstream.settimeout(None)
            conn["ip"] = upstream.getpeername()[0]
        except OSError as e:
            engine.log("ERROR", f"connection to {conn['target']} failed: {e}")
            client.sendall(b"HTTP/1.1 502 Bad Gateway\r\nConnection: close\r\n\r\n")
            return

        conn["sockets"].append(upstream)
        engine.add(conn)
        engine.log("INFO", f"[{conn['seq']}] outbound/{'/'.join(conn['chains'])}: connected to {conn['target']} by rule {rule}")
        try:
            if kind == "HTTPS":
                client.sendall(b"HTTP/1.1 200 Connection established\r\n\r\n")
                if body:
                    upstream.sendall(body)
                    engine.count(conn, "upload", len(body))
            else:
                upstream.sendall(first)
                engine.count(conn, "upload", len(first))
            sender = threading.Thread(target=pump, args=(engine, conn, client, upstream, "upload"), daemon=True)
            sender.start()
            pump(engine, conn, upstream, client, "download")
            sender.join()
        finally:
            upstream.close()
            engine.remove(conn)
            engine.log("INFO", f"[{conn['seq']}] connection to {conn['target']} ended: "
                               f"{conn['upload']} B up, {conn['download']} B down")


class ApiHandler(BaseHTTPRequestHandler):
    def reply(self, code, payload=None):
        data = b"" if payload is None else json.dumps(payload).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self):
        secret = self.server.engine.runtime["secret"]
        if not secret or self.headers.get("Authorization", "") == f"Bearer {secret}":
            return True
        self.server.engine.log("WARN", f"API: refused {self.command} {self.path} without the secret")
        self.reply(401, {"message": "Unauthorized"})
        return False

    def do_GET(self):
        if not self.authorized():
            return
        if self.path.split("?")[0] == "/connections":
            self.reply(200, self.server.engine.snapshot())
        elif self.path == "/version":
            self.reply(200, {"version": version_of(self.server.engine.kind)})
        else:
            self.reply(404, {"message": "Resource not found"})

    def do_DELETE(self):
        if not self.authorized():
            return
        engine = self.server.engine
        parts = self.path.strip("/").split("/")
        if parts == ["connections"]:
            with engine.lock:
                ids = list(engine.connections)
            for conn_id in ids:
                engine.close(conn_id)
            self.reply(204)
        elif len(parts) == 2 and parts[0] == "connections":
            self.reply(204 if engine.close(parts[1]) else 404)
        else:
            self.reply(404, {"message": "Resource not found"})

    def log_message(self, format, *args):
        pass


def serve(engine, address, handler, server_class):
    family = socket.AF_INET6 if ":" in address[0] else socket.AF_INET
    server_class.address_family = family
    server_class.allow_reuse_address = True
    server_class.daemon_threads = True
    server = server_class(address, handler)
    server.engine = engine
    threading.Thread(target=server.serve_forever, daemon=True).start()
    return server


def run(kind, runtime):
    engine = Engine(kind, runtime)
    if runtime["listen"] is None:
        raise ConfigError("no mixed or http inbound to listen on")
    proxy = serve(engine, runtime["listen"], ProxyHandler, type("Proxy", (socketserver.ThreadingTCPServer,), {}))
    engine.log("INFO", f"inbound/mixed: tcp server started at {runtime['listen'][0]}:{proxy.server_address[1]}")
    if runtime["api"]:
        serve(engine, runtime["api"], ApiHandler, type("Api", (ThreadingHTTPServer,), {}))
        engine.log("INFO", f"clash-api: restful api listening at {runtime['api'][0]}:{runtime['api'][1]}")
    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *_: stop.set())
    signal.signal(signal.SIGINT, lambda *_: stop.set())
    stop.wait()
    engine.log("INFO", "stopped")
    return 0


def main(argv):
    kind = "shoes" if os.path.basename(argv[0]).lower().startswith("shoes") else "sing-box"
    args = argv[1:]
    version = version_of(kind)
    try:
        if kind == "sing-box":
            if args == ["version"]:
                print(f"sing-box version {version} (engine stand-in)")
                return 0
            if len(args) == 3 and args[0] in ("check", "run") and args[1] == "-c":
                root = load_singbox(args[2])
                return 0 if args[0] == "check" else run(kind, singbox_runtime(root))
        else:
            if args == ["--version"]:
                print(f"shoes {version} (engine stand-in)")
                return 0
            if len(args) == 2 and args[0] == "check":
                load_shoes(args[1], version)
                return 0
            if len(args) == 1:
                return run(kind, shoes_runtime(load_shoes(args[0], version)))
    except (ConfigError, KeyError, OSError) as e:
        print(f"Error: {e}" if kind == "shoes" else f"FATAL[0000] {e}", file=sys.stderr, flush=True)
        return 1
    print(f"usage: see the header of {os.path.abspath(__file__)}", file=sys.stderr)
    return 2


if __name__ == "__main__":
    sys.exit(main(sys.argv))
