using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     What a plugin publishes when something it depends on stops or comes
///     back.
/// </summary>
public sealed class PluginStatusPayload
{
    /// <summary><see cref="IssueText" /> may be at most this many characters.</summary>
    public const int MaxIssueTextLength = 300;

    /// <summary><c>status.schema.json</c>, as a resource of this assembly.</summary>
    public const string SchemaResourceName = "status.schema.json";

    /// <summary>Which part of the plugin the trouble is in.</summary>
    [JsonPropertyName("area")]
    public required string Area { get; init; }

    /// <summary>How severe it is, or <see cref="PluginStatusLevel.Green" /> when the trouble is dealt with.</summary>
    [JsonPropertyName("level")]
    public required PluginStatusLevel Level { get; init; }

    /// <summary>
    ///     Which issue this is about.
    /// </summary>
    [JsonPropertyName("issueId")]
    public required int IssueId { get; init; }

    /// <summary>What is known about the issue.</summary>
    [JsonPropertyName("issueText")]
    public required string IssueText { get; init; }

    /// <summary>
    ///     When this was published.
    /// </summary>
    [JsonPropertyName("timestampUtc")]
    public required DateTimeOffset TimestampUtc { get; init; }

    /// <summary>The schema document as it ships with the library.</summary>
    public static string SchemaText => LazySchemaText.Value;

    /// <summary>
    ///     A payload starting a new status, the time taken now.
    ///     <paramref name="issueText" /> is trimmed and cut at <see cref="MaxIssueTextLength" />.
    /// </summary>
    public static PluginStatusPayload Create(
        string area,
        PluginStatusLevel level,
        int issueId,
        string issueText) =>
        new()
        {
            Area = area,
            Level = level,
            IssueId = issueId,
            IssueText = Cut(issueText?.Trim() ?? string.Empty),
            TimestampUtc = DateTimeOffset.UtcNow
        };

    /// <summary><c>this</c>, with <see cref="IssueText" /> cut at the limit it publishes at.</summary>
    /// <remarks>
    ///     A payload built with <c>with</c> may carry text past anything
    ///     <see cref="Create" /> cut, so a publisher cuts it back here.
    /// </remarks>
    public PluginStatusPayload WithIssueTextCut() =>
        IssueText.Length > MaxIssueTextLength
            ? new PluginStatusPayload
              {
                  Area = Area,
                  Level = Level,
                  IssueId = IssueId,
                  IssueText = Cut(IssueText),
                  TimestampUtc = TimestampUtc
              }
            : this;

    /// <summary>
    /// The cut keeps MaxIssueTextLength - 1 characters and appends a one-character ellipsis, so the
    /// result is exactly 300 characters long; text at or under the limit is returned unchanged.
    /// </summary>
    private static string Cut(string text) =>
        text.Length <= MaxIssueTextLength ? text : text[..(MaxIssueTextLength - 1)] + '…';

    /// <summary>
    ///     Whether this is about the same trouble as <paramref name="other" /> -
    ///     the same area, at the same level, about the same issue, and read the
    ///     same.
    /// </summary>
    public bool SameConditionAs(PluginStatusPayload other) =>
        other != null &&
        Area == other.Area &&
        Level == other.Level &&
        IssueId == other.IssueId &&
        IssueText == other.IssueText;

    /// <summary>
    /// Level is written and read as its lower-case string through the enum's
    /// PluginStatusLevelConverter attribute.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    /// The embedded schema is read once on first use and cached; a missing resource throws on each
    /// access of SchemaText.
    /// </summary>
    private static readonly Lazy<string> LazySchemaText = new(ReadSchemaText);

    /// <summary>
    /// Reads the schema document embedded in this assembly.
    /// </summary>
    private static string ReadSchemaText()
    {
        var resources = typeof(PluginStatusPayload).Assembly;
        // A missing resource is reported with the assembly name, not as a null stream.
        using var stream = resources.GetManifestResourceStream(SchemaResourceName)
                           ?? throw new InvalidOperationException(
                               $"{resources.GetName().Name} does not embed {SchemaResourceName}");
        using var reader = new StreamReader(stream);

        return reader.ReadToEnd();
    }

    /// <summary>The JSON node to hand to <see cref="IPluginHostContext.PublishAsync" />.</summary>
    public JsonNode ToJsonNode() =>
        JsonSerializer.SerializeToNode(this, SerializerOptions)!;

    /// <summary>
    ///     Parses a node read from a channel - a subscription or a retained
    ///     message - or <c>null</c> when it is not a status payload.
    /// </summary>
    public static PluginStatusPayload? FromJsonNode(JsonNode? node)
    {
        // A null node reads as "not a status payload".
        if (node is null)
        {
            return null;
        }

        try
        {
            // Required members that are missing cause a JsonException, which the catch turns into
            // null.
            return JsonSerializer.Deserialize<PluginStatusPayload>(node, SerializerOptions);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

/// <summary>
///     How severe a plugin's own status is.
///     Serialized through PluginStatusLevelConverter rather than as the default enum number.
/// </summary>
[JsonConverter(typeof(PluginStatusLevelConverter))]
public enum PluginStatusLevel
{
    /// <summary>Nothing the plugin depends on is missing.</summary>
    Green,

    /// <summary>A dependency has stopped and the plugin is working around it.</summary>
    Yellow,

    /// <summary>The plugin cannot do what it was started for.</summary>
    Red
}

/// <summary>
///     Serializes a <see cref="PluginStatusLevel" /> as the lower-case strings
///     the wire carries: <c>"green"</c>, <c>"yellow"</c>, <c>"red"</c>.
/// </summary>
public sealed class PluginStatusLevelConverter : JsonConverter<PluginStatusLevel>
{
    /// <summary>
    /// Only the three lower-case names are accepted; any other string or token type throws
    /// JsonException, which FromJsonNode turns into null.
    /// </summary>
    public override PluginStatusLevel Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.String)
        {
            throw new JsonException("a status level is a string");
        }

        // The match is case-sensitive, so "Green" is refused.
        return reader.GetString() switch
        {
            "green" => PluginStatusLevel.Green,
            "yellow" => PluginStatusLevel.Yellow,
            "red" => PluginStatusLevel.Red,
            var other => throw new JsonException($"\"{other}\" is not a status level")
        };
    }

    /// <summary>
    /// A value cast from an undefined integer throws instead of writing an unknown level.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, PluginStatusLevel value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value switch
        {
            PluginStatusLevel.Green => "green",
            PluginStatusLevel.Yellow => "yellow",
            PluginStatusLevel.Red => "red",
            _ => throw new JsonException($"{value} is not a status level")
        });
}
