namespace LanviTix.Extensibility.Hosting;

using System.Collections.Concurrent;
using Json.Schema;

/// <summary>
/// Process-wide compiled-schema cache. Compiling a <see cref="JsonSchema"/> parses the text, so
/// each distinct schema text is compiled once and reused. The key is the schema's text.
/// </summary>
internal static class SchemaCache
{
    private static readonly ConcurrentDictionary<string, JsonSchema> Compiled =
        new(StringComparer.Ordinal);

    public static JsonSchema Compile(string schemaText) =>
        Compiled.GetOrAdd(schemaText, static text => JsonSchema.FromText(text));
}
