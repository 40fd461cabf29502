using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Settings;

/// <summary>One committed plugin-settings change, carried by the registry's change signal. The value is the new JSON value (<c>null</c> means cleared, for a nullable setting).</summary>
public sealed record PluginSettingChange(string Name, JsonNode Value);
