using LanviTix.Extensibility.Hosting.Discovery;

namespace LanviTix.Extensibility.Hosting.Trust;

/// <summary>
/// Verifies the signatures of the files in a plugin directory; a plugin that is not trusted
/// is not loaded.
/// </summary>
public interface IPluginTrustPolicy
{
    /// <summary>
    /// Returns a verdict instead of throwing for untrusted files, so discovery can record each
    /// failure against the plugin.
    /// </summary>
    Task<PluginTrustResult> VerifyDirectoryAsync(string pluginDirectory, CancellationToken cancellationToken = default);
}
