namespace LanviTix.Extensibility.Hosting.Transport;

using System.Text.Json.Nodes;

/// <summary>
/// A channel publication arriving over the transport from a runtime plugin. The host bridge routes
/// this into the connected plugin's authoritative Core client.
/// </summary>
/// <param name="Channel">Registered global channel name the plugin publishes to.</param>
/// <param name="Payload">JSON payload conforming to the channel descriptor's payload schema.</param>
public sealed record PluginChannelPublication(string Channel, JsonNode Payload);

/// <summary>
/// A request for input arriving over the transport from a runtime plugin (e.g. a credential
/// authenticate prompt). <see cref="Completion"/> is completed with the resulting form values
/// (JSON object).
/// </summary>
public sealed class PluginUserInputRequest
{
    private readonly TaskCompletionSource<JsonNode> _completion =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    public required string PluginId { get; init; }

    /// <summary>Raw input schema document (JSON) the form is rendered from.</summary>
    public required JsonNode Schema { get; init; }

    /// <summary>Completed with a JSON object of entered values.</summary>
    public Task<JsonNode> Completion => _completion.Task;

    public void Complete(JsonNode result) => _completion.TrySetResult(result);
}

/// <summary>
/// A request from the host for the live settings snapshot of a loaded plugin.
/// <see cref="Completion"/> is completed with the plugin's <c>SettingsApi.GetAll()</c> snapshot.
/// </summary>
public sealed class PluginSettingsSnapshotRequest
{
    private readonly TaskCompletionSource<JsonObject> _completion =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    public required string PluginId { get; init; }

    /// <summary>Completed with the plugin's live <c>SettingsApi.GetAll()</c> snapshot.</summary>
    public Task<JsonObject> Completion => _completion.Task;

    public void Complete(JsonObject snapshot) => _completion.TrySetResult(snapshot);
}

/// <summary>
/// A request from a loaded plugin to assign one of its declared writable settings.
/// <see cref="Completion"/> is completed with whether the application accepted the write.
/// </summary>
public sealed class PluginSettingWriteRequest
{
    private readonly TaskCompletionSource<bool> _completion =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    public required string PluginId { get; init; }

    public required string Name { get; init; }

    public JsonNode? Value { get; init; }

    /// <summary>Completed with true when the write was accepted.</summary>
    public Task<bool> Completion => _completion.Task;

    public void Complete(bool accepted) => _completion.TrySetResult(accepted);
}
