using System.Text.Json.Nodes;

using LanviTix.Extensibility.Hosting.Discovery;

namespace LanviTix.Extensibility.Hosting.Transport;

/// <summary>
/// The host-side handle on one running plugin process: lifecycle calls issued to it and what
/// it publishes back (§14.5.4). Implements <see cref="IAsyncDisposable"/> so its ownership
/// responsibilities — routing, settings, channel publication for its export lifetime — cannot
/// be neglected by a caller that merely forgets to call <see cref="StopAsync"/> (see §24 Q3).
/// </summary>
public interface IPluginProxy : IAsyncDisposable
{
    /// <summary>
    /// The discovery result this proxy was created from, including its manifest and trust verdict.
    /// </summary>
    DiscoveredPlugin Plugin { get; }

    PluginDescriptor Descriptor { get; }

    /// <summary>
    /// These events may be raised from the transport's thread rather than the caller's, so handlers
    /// must not assume a UI or synchronization context.
    /// </summary>
    event EventHandler<PluginChannelPublication>? PayloadPublished;

    event EventHandler? HeartbeatReceived;

    event EventHandler<string>? Faulted;
    event EventHandler<PluginUserInputRequest>? UserInputRequested;

    event EventHandler<PluginSettingsSnapshotRequest>? SettingsSnapshotRequested;

    event EventHandler<PluginSettingWriteRequest>? SettingWriteRequested;

    /// <summary>
    /// Only the changed names are sent, as one object keyed by setting name.
    /// </summary>
    Task PushSettingsChangedAsync(JsonObject changes, CancellationToken cancellationToken);

    Task StartAsync(CancellationToken cancellationToken = default);

    Task PingAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Returns false when the plugin rejects the configuration, as opposed to throwing on a
    /// transport failure.
    /// </summary>
    Task<bool> ApplyConfigurationAsync(JsonNode configuration, CancellationToken cancellationToken);

    /// <summary>
    /// Asks the plugin process to shut down gracefully, then releases this proxy's own
    /// resources. Does not unregister pipeline/settings/channel-subscription ownership records
    /// — those are supervisor-level concerns (see <c>LanviTix.Extensibility.Hosting.Supervision</c>).
    /// </summary>
    Task StopAsync();
}
