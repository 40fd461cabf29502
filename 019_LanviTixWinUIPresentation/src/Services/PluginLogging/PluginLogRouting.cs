using Microsoft.Extensions.Logging;
using LanviTix.Extensibility.Hosting.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Presentation.Services.PluginLogging;

/// <summary>
/// Routes the plugin host's own logging into the app's logger (ILanviTixLogger).
/// </summary>
public static class PluginLogRouting
{
    /// <summary>
    /// The sink for <c>PluginHost.Create</c>'s <c>logSink</c> parameter, or null when no logger is
    /// available. The minimum published level is read per event, not captured once, so a change in
    /// settings takes effect for the next log call without re-building the host.
    /// </summary>
    public static Action<string> CreateSink(ILanviTixLogger logger, IClientSettings settings)
    {
        // With no logger the host gets a null sink instead of a sink that drops every event.
        if (logger is null)
            return null;

        return PluginLogSink.Create(
            minimum: () => ResolveLevel(settings),
            route: (level, message) =>
            {
                // Only events at or above the current minimum level reach this point; the minimum
                // is re-read through ResolveLevel.
                switch (level)
                {
                    case PluginLogLevel.Debug: logger.LogDebug(message); break;
                    case PluginLogLevel.Information: logger.LogInformation(message); break;
                    case PluginLogLevel.Warning: logger.LogWarning(message); break;
                    // Error and any level not listed above both go to LogError, so no event is
                    // dropped because of its level.
                    default: logger.LogError(message); break;
                }
            });
    }

    /// <summary>
    /// The configured threshold, from the client settings bag.
    /// Defaults to Error when settings aren't available.
    /// </summary>
    public static PluginLogLevel ResolveLevel(IClientSettings settings)
        => settings is null ? PluginLogLevel.Error
           : PluginLogLevels.Parse(settings.PluginLogLevel, PluginLogLevel.Error);
}
