namespace LanviTix.WinUI.Core.Interfaces.Services;

/// <summary>
/// Application-facing controls over the CrossWind watch. <see cref="ICrosswindService"/>
/// is the read-only runtime-status contract; this adds the enabled preference
/// and start/stop controls.
/// </summary>
public interface ICrosswindWatch : ICrosswindService
{
    /// <summary>
    /// The persisted user opt-in.
    /// </summary>
    bool IsEnabled { get; }

    /// <summary>
    /// Persists the user opt-in.
    /// </summary>
    Task SetEnabledAsync(bool enabled);

    /// <summary>
    /// Starts the background watch.
    /// </summary>
    Task StartAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Stops the background watch.
    /// </summary>
    Task StopAsync();
}
