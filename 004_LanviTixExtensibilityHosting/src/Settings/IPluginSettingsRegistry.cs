using System.Text.Json.Nodes;

namespace LanviTix.Extensibility.Hosting.Settings;

/// <summary>
/// The published settings a plugin may read or write, resolved against the canonical settings
/// model (§14.5.4). <see cref="Changed"/> fires for every successful write — the proxy decides
/// whether a given plugin's subscription covers the changed name.
/// </summary>
public interface IPluginSettingsRegistry
{
    /// <summary>Every setting name this host currently publishes, readable. Used at discovery.</summary>
    IReadOnlyCollection<string> ReadableNames { get; }

    /// <summary>Every setting name this host currently publishes, writable. Used at discovery.</summary>
    IReadOnlyCollection<string> WritableNames { get; }

    /// <summary>The current published value of <paramref name="name"/>, or <c>null</c> when unpublished.</summary>
    JsonNode? Read(string name);

    /// <summary>
    /// Attempts to write <paramref name="name"/> — returns <c>false</c> when the name is unknown
    /// or read-only. Persisting, when needed, is the caller's responsibility (§9.5.2): settings
    /// commit immediately and survive Cancel.
    /// </summary>
    Task<bool> WriteAsync(string name, JsonNode? value, CancellationToken cancellationToken);

    /// <summary>
    /// Raised for every successful write to any name; the listener must filter for the names its
    /// plugin subscribed to.
    /// </summary>
    event EventHandler<PluginSettingChange>? Changed;
}
