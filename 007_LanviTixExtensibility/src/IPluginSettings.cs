/*
 * Declares named plugin settings that can be read as raw JSON or as typed nullable values, with a
 * change event and an asynchronous setter.
 */
using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

public interface IPluginSettings
{
    IReadOnlyCollection<string> Names { get; }

    JsonNode? Get(string name);

    bool? GetBoolean(string name);

    double? GetDouble(string name);

    string? GetString(string name);

    PluginGeoPoint? GetPoint(string name);

    event EventHandler<PluginSettingChangedEventArgs>? Changed;
    /// <summary>
    /// SetAsync accepts a null JsonNode as the value.
    /// </summary>
    Task<bool> SetAsync(string name, JsonNode? value, CancellationToken cancellationToken);
}
