/*
 * One saved subscription: where it is fetched from, when, and the node names the user excluded
 * from it. The two counts are computed from ExcludedNodeNames and never stored.
 */
using System.Text.Json.Serialization;

namespace AnywhereWinUI.Services;

public class PersistedSubscription
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string LastUpdated { get; set; } = string.Empty;
    public List<string> ExcludedNodeNames { get; set; } = new();

    [JsonIgnore]
    public int ExcludedNodeCount => ExcludedNodeNames.Count;

    [JsonIgnore]
    public bool HasExcludedNodes => ExcludedNodeNames.Count > 0;
}
