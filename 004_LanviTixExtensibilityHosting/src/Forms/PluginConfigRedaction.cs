using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Forms;

/// <summary>Keeps a plugin's secrets out of the diagnostics log.</summary>
public static class PluginConfigRedaction
{
  /// <summary>Five characters, no more: the value's length is not something a log should reveal either.</summary>
  public const string Mask = "•••••";

  private static readonly JsonSerializerOptions LogJson = new()
  {
    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
  };

  /// <summary>
  /// <paramref name="configurationJson"/> with the value of every secret-format field masked. The value of a key the schema doesn't declare is masked too, and a document that isn't a JSON object is withheld wholesale.
  /// </summary>
  public static string ForLog(string? configurationJson, JsonNode? schema)
  {
    // A null document logs as the literal "null".
    if (configurationJson is null)
      return "null";

    JsonObject? configuration;
    // Valid JSON that isn't an object, such as an array, is withheld like unparsable text.
    try { configuration = JsonNode.Parse(configurationJson) as JsonObject; }
    catch (JsonException) { configuration = null; }
    if (configuration is null)
      return "(not shown: not a JSON object)";

    // No schema or no properties object leaves nothing showable, so every value is masked.
    var properties = schema?["properties"] as JsonObject;
    var cleaned = new JsonObject();
    foreach (var (key, value) in configuration)
      cleaned[key] = IsShowable(properties, key) ? value?.DeepClone() : Mask;
    return cleaned.ToJsonString(LogJson);
  }

  /// <summary>The package's configuration schema, for <see cref="ForLog"/>; a missing or unreadable schema isn't fatal — it yields null, and every value is then masked.</summary>
  public static JsonNode? LoadSchema(string pluginDirectory, string? relativeSchemaPath)
  {
    if (string.IsNullOrWhiteSpace(relativeSchemaPath))
      return null;
    try
    {
      // A schema path that is absolute or leaves the plugin directory is read as given; an invalid
      // path raises ArgumentException, caught below.
      var text = File.ReadAllText(Path.Combine(pluginDirectory, relativeSchemaPath));
      return JsonNode.Parse(text);
    }
    catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or JsonException or ArgumentException or NotSupportedException)
    {
      return null;
    }
  }

  private static bool IsShowable(JsonObject? properties, string name)
  {
    // An undeclared key, or one whose schema entry isn't an object, is treated as secret.
    if (properties?[name] is not JsonObject property)
      return false;

    // Shown unless format is the string "secret" in any casing; a non-string format doesn't count
    // as secret.
    return property["format"] is not JsonValue format
        || !format.TryGetValue<string>(out var declared)
        || !string.Equals(declared, "secret", StringComparison.OrdinalIgnoreCase);
  }
}
