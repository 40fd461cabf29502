using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     The parsed form of <c>plugin.json</c>.
/// </summary>
public sealed class PluginManifest
{
    /// <summary>
    /// Numeric fields absent from the document deserialize as 0, and string fields keep their
    /// empty-string defaults.
    /// </summary>
    [JsonPropertyName("schemaVersion")] public int SchemaVersion { get; init; }

    [JsonPropertyName("id")] public string Id { get; init; } = string.Empty;

    [JsonPropertyName("displayName")] public string DisplayName { get; init; } = string.Empty;

    [JsonPropertyName("version")] public string Version { get; init; } = string.Empty;

    [JsonPropertyName("contractApiVersion")]
    public int ContractApiVersion { get; init; }

    [JsonPropertyName("entryAssembly")]
    public string EntryAssembly { get; init; } = string.Empty;

    [JsonPropertyName("entryType")]
    public string EntryType { get; init; } = string.Empty;

    [JsonPropertyName("architecture")]
    public string Architecture { get; init; } = string.Empty;

    /// <summary>
    /// Missing from the document, this stays an empty list, not null.
    /// </summary>
    [JsonPropertyName("publishes")]
    public IReadOnlyList<PluginChannelDeclaration> Publishes { get; init; } =
        Array.Empty<PluginChannelDeclaration>();

    /// <summary>
    /// Holds a schema reference as a string; null when the manifest declares none.
    /// </summary>
    [JsonPropertyName("configurationSchema")]
    public string? ConfigurationSchema { get; init; }

    /// <summary>
    /// Defaults to true, so a plugin must opt out explicitly before configuration changes are
    /// applied without a restart.
    /// </summary>
    [JsonPropertyName("configurationRequiresRestart")]
    public bool ConfigurationRequiresRestart { get; init; } = true;

    /// <summary>
    ///     Declared restart behavior. When the block is absent the defaults of
    ///     <see cref="PluginRestartCharacteristics" /> apply.
    /// </summary>
    [JsonPropertyName("restart")]
    public PluginRestartCharacteristics Restart { get; init; } = new();

    /// <summary>Declared heartbeat cadence, or absent.</summary>
    [JsonPropertyName("heartbeat")]
    public PluginHeartbeatDeclaration? Heartbeat { get; init; }

    /// <summary>Settings the plugin reads from / writes to the shared store.</summary>
    [JsonPropertyName("settings")]
    public PluginSettingsDeclaration? Settings { get; init; }

    /// <summary>
    ///     Whether the plugin declares any settings access at all.
    /// </summary>
    [JsonIgnore]
    public bool DeclaresSettings => Settings is { Reads.Count: > 0 } or { Writes.Count: > 0 };

    /// <remarks>A malformed document reads as absent.</remarks>
    public static PluginManifest? FromJson(string? json)
    {
        // Null, empty and whitespace input reads as absent, matching a malformed document.
        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        try
        {
            // Default options apply, so property-name matching is case-sensitive against the
            // JsonPropertyName values.
            return global::System.Text.Json.JsonSerializer.Deserialize<PluginManifest>(json);
        }
        catch (global::System.Text.Json.JsonException)
        {
            // Parse errors become null, so one bad plugin.json does not throw out of manifest
            // loading.
            return null;
        }
    }
}

/// <summary>A published-channel entry in the bundle manifest.</summary>
public sealed class PluginChannelDeclaration
{
    /// <summary>
    /// An entry's channel name and the schema its payloads follow.
    /// </summary>
    [JsonPropertyName("channel")] public string Channel { get; init; } = string.Empty;

    [JsonPropertyName("schema")] public string Schema { get; init; } = string.Empty;
}

/// <summary>
///     Declared restart behavior: data the host acts on.
/// </summary>
public sealed class PluginRestartCharacteristics
{
    /// <summary>Whether the plugin may be restarted automatically. Default: true.</summary>
    [JsonPropertyName("safeToAutoRestart")]
    public bool SafeToAutoRestart { get; init; } = true;

    /// <summary>
    ///     Minimum delay before any automatic restart. Default: 2 (seconds).
    /// </summary>
    [JsonPropertyName("minimumRestartDelaySeconds")]
    public int MinimumRestartDelaySeconds { get; init; } = 2;

    /// <summary>Recommended ceiling on automatic restarts.</summary>
    [JsonPropertyName("recommendedMaxRestarts")]
    public int? RecommendedMaxRestarts { get; init; }

    /// <summary>Whether the plugin owns an exclusive resource.</summary>
    [JsonPropertyName("holdsExclusiveResource")]
    public bool HoldsExclusiveResource { get; init; }
}

/// <summary>
///     Settings a plugin reads from or writes to the shared store.
/// </summary>
public sealed class PluginSettingsDeclaration
{
    /// <summary>
    /// Both lists default to empty, which DeclaresSettings reads as no access.
    /// </summary>
    [JsonPropertyName("reads")]
    public IReadOnlyList<string> Reads { get; init; } = Array.Empty<string>();

    [JsonPropertyName("writes")]
    public IReadOnlyList<string> Writes { get; init; } = Array.Empty<string>();
}

/// <summary>
///     The heartbeat cadence a plugin declares. <c>0</c> (the default) declares
///     no heartbeat.
/// </summary>
public sealed class PluginHeartbeatDeclaration
{
    /// <summary>
    /// Left at 0 when omitted, which per the class summary declares no heartbeat.
    /// </summary>
    [JsonPropertyName("expectedIntervalSeconds")]
    public int ExpectedIntervalSeconds { get; init; }
}
