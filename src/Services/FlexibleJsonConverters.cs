/*
 * Lenient readers for fields whose JSON type differs between engines. FlexibleStringJsonConverter
 * takes a string or a number (a port is "443" from one engine and 443 from another) and gives its
 * text; anything else reads as empty. FlexibleDateTimeJsonConverter takes an ISO-8601 timestamp,
 * including the nine fraction digits some engines write, as UTC; anything unreadable gives the
 * default value. Both write the plain string form.
 */
using System.Buffers;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace AnywhereWinUI.Services;

public sealed class FlexibleStringJsonConverter : JsonConverter<string>
{
    /// <summary>
    /// A JSON null is read too, so the property becomes empty rather than null.
    /// </summary>
    public override bool HandleNull => true;

    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.String:
                return reader.GetString() ?? string.Empty;
            case JsonTokenType.Number:
                // The number's own text, so 8080 and 1.5 come back exactly as written.
                return Encoding.UTF8.GetString(reader.HasValueSequence ? reader.ValueSequence.ToArray() : reader.ValueSpan);
            default:
                reader.Skip();
                return string.Empty;
        }
    }

    public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
        => writer.WriteStringValue(value);
}

public sealed class FlexibleDateTimeJsonConverter : JsonConverter<DateTime>
{
    /// <summary>
    /// .NET parses at most seven fraction digits, so longer fractions are cut to seven first.
    /// </summary>
    private static readonly Regex LongFraction = new(@"(\.\d{7})\d+", RegexOptions.Compiled);

    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.String)
        {
            reader.Skip();
            return default;
        }

        var text = LongFraction.Replace(reader.GetString() ?? string.Empty, "$1");
        // A timestamp without an offset is taken as UTC.
        return DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var parsed)
            ? parsed.UtcDateTime
            : default;
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        => writer.WriteStringValue(value);
}
