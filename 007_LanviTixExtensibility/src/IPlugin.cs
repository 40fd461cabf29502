using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

/// <summary>
///     A plugin. Instantiated by the framework.
/// </summary>
public interface IPlugin : IAsyncDisposable
{
    /// <summary>
    /// The host reads its view of the plugin from here.
    /// </summary>
    PluginDescriptor Descriptor { get; }

    /// <summary>
    /// Receives the host context the plugin uses to log, read settings, publish and send
    /// heartbeats.
    /// </summary>
    Task InitializeAsync(IPluginHostContext host, CancellationToken cancellationToken);

    /// <summary>
    ///     The provider implementing <paramref name="contract" />, or <c>null</c> if this
    ///     plugin does not provide it.
    /// </summary>
    object? GetProvider(Type contract);

    /// <summary>Applies a new configuration; by default it is not applied.</summary>
    Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken)
        => Task.FromResult(false);
}
