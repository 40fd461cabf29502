using LanviTix.Extensibility.Hosting.Discovery;

namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// A plugin's combined discovery and runtime status as surfaced to the operator: identity, what was discovered,
/// whether it is trusted and enabled, its supervision state with a restart count and last known error, the plugin's own area-keyed
/// status publications (<see cref="AreaStatuses"/>), its version and declared contract version, its signer, and when data
/// last arrived — including the per-plugin health signals operators need to spot a hung or failing plugin: the last heartbeat,
/// the expected heartbeat interval, the operator supervision limits now in force, and whether the plugin's data is gone stale.
/// </summary>
public sealed record PluginRuntimeInfo(
    string PluginId,
    string DisplayName,
    string Directory,
    PluginDiscoveryState Discovery,
    PluginRuntimeState Runtime,
    int RestartCount,
    string LastError,
    string? Version = null,
    int? ContractApiVersion = null,
    string? SignerSubject = null,
    string? SignerThumbprint = null,
    DateTimeOffset? LastPayloadUtc = null,
    bool PublishesAnyChannel = false,
    DateTimeOffset? LastHeartbeatUtc = null,
    int? ExpectedHeartbeatIntervalSeconds = null,
    int? StaleAfterSeconds = null,
    int? MaxAutomaticRestartsOverride = null,
    int? EffectiveMaxAutomaticRestarts = null,
    bool DataStale = false)
{
    /// <summary>The plugin's own health publications, one per declared area.</summary>
    public IReadOnlyList<PluginStatusPayload> AreaStatuses { get; init; } = [];

    /// <summary>The plugin's status for <paramref name="area"/>, or <c>null</c> when it published none.</summary>
    public PluginStatusPayload? StatusOf(string area)
        => AreaStatuses.FirstOrDefault(s => string.Equals(s.Area, area, StringComparison.Ordinal));

    /// <summary>The worst (most severe) level across the plugin's areas, or <c>null</c> when it published none.</summary>
    public PluginStatusLevel? WorstStatusLevel => AreaStatuses.Count == 0 ? null : AreaStatuses.Max(s => s.Level);

    /// <summary>Builds the status row for <paramref name="discovered"/> running in <paramref name="runtime"/> state.</summary>
    public static PluginRuntimeInfo FromDiscovery(DiscoveredPlugin discovered, PluginRuntimeState runtime, string? detail = null)
    {
        // A manifest can be absent for a plugin that failed discovery. Every manifest-derived
        // field below then falls back, to the directory's last path segment for the id and display
        // name, or to null.
        var manifest = discovered.Manifest;
        // A fresh row starts with zero restarts and no payload, heartbeat or operator limits.
        // These are filled in by state the discovery result alone does not hold. For an ineligible
        // plugin the error text joins its discovery problems with "; ", and the caller's detail is
        // ignored. PublishesAnyChannel is false both with no manifest and with an empty publish
        // list, because the lifted comparison against null yields false.
        return new PluginRuntimeInfo(
            manifest?.Id ?? Path.GetFileName(discovered.Directory),
            manifest?.DisplayName ?? Path.GetFileName(discovered.Directory),
            discovered.Directory,
            discovered.State,
            runtime,
            RestartCount: 0,
            LastError: discovered.IsEligible ? detail! : string.Join("; ", discovered.Problems),
            Version: manifest?.Version,
            ContractApiVersion: manifest?.ContractApiVersion,
            SignerSubject: discovered.Trust?.SignerSubject,
            SignerThumbprint: discovered.Trust?.SignerThumbprint,
            LastPayloadUtc: null,
            PublishesAnyChannel: manifest?.Publishes.Count > 0,
            LastHeartbeatUtc: null,
            ExpectedHeartbeatIntervalSeconds: manifest?.Heartbeat?.ExpectedIntervalSeconds,
            StaleAfterSeconds: null,
            MaxAutomaticRestartsOverride: null,
            EffectiveMaxAutomaticRestarts: null);
    }
}
