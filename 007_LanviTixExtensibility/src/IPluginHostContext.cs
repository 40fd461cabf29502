using System.Text.Json.Nodes;

namespace LanviTix.Extensibility;

/// <summary>
///     The capabilities the host provides to a plugin.
/// </summary>
public interface IPluginHostContext
{
    /// <summary>
    /// The host API version is exposed so a plugin can compare it with its own ContractApiVersion.
    /// </summary>
    int HostApiVersion { get; }

    IPluginLogger Logger { get; }

    IPluginSettings Settings { get; }

    /// <summary>
    ///     Asks the user for input described by <paramref name="schema" />.
    /// </summary>
    Task<JsonNode> RequestUserInputAsync(JsonNode schema, CancellationToken cancellationToken);

    /// <summary>
    /// Payload nodes come from the ToJsonNode methods of the channel payload types.
    /// </summary>
    Task PublishAsync(string channel, JsonNode payload, CancellationToken cancellationToken);

    /// <summary>
    /// Ties to the heartbeat cadence a manifest may declare.
    /// </summary>
    Task HeartbeatAsync(CancellationToken cancellationToken);
}
