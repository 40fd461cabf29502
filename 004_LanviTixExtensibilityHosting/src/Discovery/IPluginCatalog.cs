namespace LanviTix.Extensibility.Hosting.Discovery;

/// <summary>
/// Finds plugin packages on disk and reports, for each, whether it is eligible to load.
/// Discovery never instantiates plugin code — it only reads manifests and verifies signatures.
/// </summary>
public interface IPluginCatalog
{
    /// <remarks>
    /// Full discovery is never cancelled in ordinary use (§24 Q16) — it runs to completion so
    /// an operator can see every plugin and its problem at once — but <paramref name="cancellationToken"/>
    /// is the cancellation path a test or a disposal uses to stop scanning part-way.
    /// </remarks>
    IAsyncEnumerable<DiscoveredPlugin> DiscoverAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// Each state other than Eligible matches one stage of DiscoverOneAsync that rejected the plugin.
/// </summary>
public enum PluginDiscoveryState
{
    Eligible,
    ManifestInvalid,
    IncompatibleContract,
    Untrusted,
}
