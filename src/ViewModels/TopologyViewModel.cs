/*
 * The graph of the Connections screen: the local device, the apps that have connections and the
 * proxy chains they go through, with one link from the device to each app and from each app to
 * each chain it uses. A link's value is the bytes that went along it and its opacity follows its
 * share of the largest link. When there are more than MaxApps apps, the smallest ones are folded
 * into one "others" node. The control lays the nodes out and draws the links.
 */
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;

namespace AnywhereWinUI.ViewModels;

/// <summary>A node of the graph; Column 0 is the device, 1 an app, 2 a proxy chain.</summary>
public sealed record TopologyNode(string Id, string Label, int Column);

public sealed class TopologyViewModel
{
    internal const int MaxApps = 6;
    internal const string DeviceId = "device";

    public IReadOnlyList<TopologyNode> Nodes { get; private set; } = Array.Empty<TopologyNode>();
    public IReadOnlyList<TopologyLink> Links { get; private set; } = Array.Empty<TopologyLink>();

    public event EventHandler? Updated;

    public void Update(IReadOnlyCollection<ConnectionItem> connections)
    {
        var apps = connections
            .GroupBy(c => c.AppName)
            .Select(g => (Name: g.Key, Items: g.ToList(), Total: g.Sum(c => c.TotalBytes)))
            .OrderByDescending(a => a.Total).ThenBy(a => a.Name, StringComparer.OrdinalIgnoreCase)
            .ToList();
        if (apps.Count > MaxApps)
        {
            var rest = apps.Skip(MaxApps - 1).ToList();
            apps = apps.Take(MaxApps - 1)
                .Append((L.Topology_Others, rest.SelectMany(a => a.Items).ToList(), rest.Sum(a => a.Total)))
                .ToList();
        }

        var nodes = new List<TopologyNode> { new(DeviceId, L.Topology_LocalDevice, 0) };
        var links = new List<TopologyLink>();
        foreach (var app in apps)
        {
            var appId = "app:" + app.Name;
            nodes.Add(new TopologyNode(appId, app.Name, 1));
            links.Add(new TopologyLink { SourceId = DeviceId, TargetId = appId, Value = app.Total });
            foreach (var chain in app.Items.GroupBy(c => c.Node))
            {
                var chainId = "chain:" + chain.Key;
                if (!nodes.Any(n => n.Id == chainId)) nodes.Add(new TopologyNode(chainId, chain.Key, 2));
                links.Add(new TopologyLink { SourceId = appId, TargetId = chainId, Value = chain.Sum(c => c.TotalBytes) });
            }
        }

        var largest = links.Count == 0 ? 0 : links.Max(l => l.Value);
        foreach (var link in links)
            link.Opacity = largest <= 0 ? 0.15 : 0.15 + 0.85 * link.Value / largest;

        Nodes = nodes;
        Links = links;
        Updated?.Invoke(this, EventArgs.Empty);
    }
}
