using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LanviTix.Extension.LocationBridge.PluginSupport;

/// <summary>
/// Reads the secret values baked in as an embedded <see cref="ResourceName"/> resource.
/// </summary>
/// <remarks>
/// The resource is a top-level string-valued object, keyed by the member name the plugin's settings
/// class uses for the secret:
/// <code>{ "CrosswindSubscriptionKey": "..." }</code>;
/// unknown keys are ignored.
/// </remarks>
public static class PluginSeedSecrets
{
    /// <summary>The manifest resource name.</summary>
    public const string ResourceName = "plugin.secrets.json";

    /// <summary>
    /// The seed value of <paramref name="name"/> from <paramref name="pluginAssembly"/>'s embedded
    /// <see cref="ResourceName"/>, or <see langword="null"/> when the resource, the member or its value
    /// is absent — a plugin built without one (or one that uses no seeded secret) simply has none.
    /// </summary>
    public static string? Read(Assembly pluginAssembly, string name)
    {
        // Only JSON, I/O and unsupported-stream errors fall through to null; any other exception
        // still propagates to the caller.
        try
        {
            using Stream? stream = pluginAssembly.GetManifestResourceStream(ResourceName);
            if (stream is null) return null;                                // not built with seeds
            using var reader = new StreamReader(stream);
            // A resource whose top level is not an object (an array or a bare string) counts as no
            // seed.
            JsonObject? manifest = JsonNode.Parse(reader.ReadToEnd()) as JsonObject;
            if (manifest is null) return null;
            // A member that is missing, JSON null, non-string or blank yields null, so a blank
            // seed never masks "no seed".
            return manifest[name] is JsonValue value && value.TryGetValue<string>(out string? seed)
                && !string.IsNullOrWhiteSpace(seed) ? seed.Trim() : null;
        }
        catch (Exception ex) when (ex is JsonException or IOException or NotSupportedException)
        {
            return null;                                                    // an unreadable seed is the same as no seed
        }
    }

    /// <summary>
    /// Resolves <paramref name="seedName"/>'s effective value: a non-blank
    /// <paramref name="configuredValue"/> wins, else the seeded value applies as a built-in default,
    /// else the secret is <see cref="PluginSecret.None"/>.
    /// </summary>
    public static PluginSecret Resolve(string? configuredValue, Assembly pluginAssembly, string seedName)
    {
        // A configured key is trimmed and takes priority; whitespace-only configuration falls back
        // to the seed.
        if (!string.IsNullOrWhiteSpace(configuredValue)) return PluginSecret.Configured(configuredValue.Trim());
        string? seed = Read(pluginAssembly, seedName);
        // The seed is already trimmed and non-blank by Read, so BuiltIn never receives an empty
        // value.
        return seed is null ? PluginSecret.None : PluginSecret.BuiltIn(seed);
    }
}
