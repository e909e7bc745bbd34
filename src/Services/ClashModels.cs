/*
 * Data shapes for the live-connection JSON from the engine's control panel, bound by
 * System.Text.Json through the JsonPropertyName mappings. ClashConnectionsMessage carries running
 * totals and a list of ClashConnectionNode entries, each with its ClashMetadata. String, list and
 * metadata properties start as empty values rather than null, so a field missing from a message
 * still reads as empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace AnywhereWinUI.Services
{
    public class ClashMetadata
    {
        [JsonPropertyName("network")]
        public string Network { get; set; } = string.Empty;

        [JsonPropertyName("type")]
        public string Type { get; set; } = string.Empty;

        [JsonPropertyName("sourceIP")]
        public string SourceIP { get; set; } = string.Empty;

        [JsonPropertyName("destinationIP")]
        public string DestinationIP { get; set; } = string.Empty;

        /// <summary>
        /// Both port properties are read through the named converter instead of default string
        /// binding.
        /// </summary>
        [JsonPropertyName("sourcePort")]
        [JsonConverter(typeof(FlexibleStringJsonConverter))]
        public string SourcePort { get; set; } = string.Empty;

        [JsonPropertyName("destinationPort")]
        [JsonConverter(typeof(FlexibleStringJsonConverter))]
        public string DestinationPort { get; set; } = string.Empty;

        [JsonPropertyName("host")]
        public string Host { get; set; } = string.Empty;

        [JsonPropertyName("process")]
        public string Process { get; set; } = string.Empty;

        [JsonPropertyName("processPath")]
        public string ProcessPath { get; set; } = string.Empty;
    }

    public class ClashConnectionNode
    {
        [JsonPropertyName("id")]
        public string Id { get; set; } = string.Empty;

        [JsonPropertyName("metadata")]
        public ClashMetadata Metadata { get; set; } = new();

        /// <summary>
        /// Per-connection counters that stay 0 when the field is absent.
        /// </summary>
        [JsonPropertyName("upload")]
        public long Upload { get; set; }

        [JsonPropertyName("download")]
        public long Download { get; set; }

        /// <summary>
        /// Start is read through the named converter instead of the default DateTime parsing.
        /// </summary>
        [JsonPropertyName("start")]
        [JsonConverter(typeof(FlexibleDateTimeJsonConverter))]
        public DateTime Start { get; set; }

        [JsonPropertyName("chains")]
        public List<string> Chains { get; set; } = new();

        [JsonPropertyName("rule")]
        public string Rule { get; set; } = string.Empty;

        [JsonPropertyName("rulePayload")]
        public string RulePayload { get; set; } = string.Empty;
    }

    public class ClashConnectionsMessage
    {
        /// <summary>
        /// Totals for the whole message; the per-connection figures are in Connections.
        /// </summary>
        [JsonPropertyName("downloadTotal")]
        public long DownloadTotal { get; set; }

        [JsonPropertyName("uploadTotal")]
        public long UploadTotal { get; set; }

        [JsonPropertyName("connections")]
        public List<ClashConnectionNode> Connections { get; set; } = new();
    }
}
