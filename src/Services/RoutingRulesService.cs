/*
 * Keeps the custom routing rules as one JSON array in routing_rules.json in the app-data folder.
 * A missing or unreadable file reads as no rules; saving replaces the file in one step.
 */
using System.Text.Json;
using AnywhereWinUI.Helpers;
using AnywhereWinUI.Models;

namespace AnywhereWinUI.Services;

public static class RoutingRulesService
{
    private static readonly JsonSerializerOptions WriteOptions = new() { WriteIndented = true };

    public static string RulesFilePath => System.IO.Path.Combine(CustomConfigService.AppDataDirectory, "routing_rules.json");

    public static List<RoutingRuleItem> LoadRules()
    {
        try
        {
            if (!System.IO.File.Exists(RulesFilePath)) return new List<RoutingRuleItem>();
            return JsonSerializer.Deserialize<List<RoutingRuleItem>>(System.IO.File.ReadAllText(RulesFilePath)) ?? new List<RoutingRuleItem>();
        }
        catch (Exception)
        {
            return new List<RoutingRuleItem>();
        }
    }

    public static void SaveRules(IEnumerable<RoutingRuleItem> rules)
        => LocalSettingsHelper.WriteAllTextAtomic(RulesFilePath, JsonSerializer.Serialize(rules, WriteOptions));
}
