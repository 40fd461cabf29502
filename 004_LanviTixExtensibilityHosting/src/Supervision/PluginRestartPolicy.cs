namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// The automatic-restart policy for plugin processes: the mode, the bounded exponential backoff, the automatic-restart limit,
/// the healthy-window reset, and the heartbeat liveness parameters. A plugin declares the safety inputs; the host clamps the
/// global default to them.
/// </summary>
public sealed class PluginRestartPolicy
{
    /// <summary>Restart mode. <see cref="ClampTo"/> switches it to <see cref="PluginRestartMode.ManualOnly"/> when the plugin does not declare automatic restart safe.</summary>
    public PluginRestartMode Mode { get; init; }

    /// <summary>Base restart backoff; doubles per consecutive automatic failure up to <see cref="MaxRestartDelay"/>.</summary>
    public TimeSpan BaseRestartDelay { get; init; } = TimeSpan.FromSeconds(2);

    /// <summary>Maximum backoff delay between automatic restarts.</summary>
    public TimeSpan MaxRestartDelay { get; init; } = TimeSpan.FromSeconds(60);

    /// <summary>
    /// The most automatic restarts before the engine stops and reports Failed. The operator Restart action is exempt — it is a
    /// deliberate decision and resumes supervision. Clamp with <see cref="ClampTo"/> so a plugin may lower but never raise it.
    /// </summary>
    public int MaxAutomaticRestarts { get; init; } = 3;

    /// <summary>How long a process must stay Healthy before its consecutive-failure count resets to zero.</summary>
    public TimeSpan HealthResetWindow { get; init; } = TimeSpan.FromMinutes(5);

    /// <summary>How often the host expects a heartbeat from a running plugin process.</summary>
    public TimeSpan HeartbeatInterval { get; init; } = TimeSpan.FromSeconds(10);

    /// <summary>Time without a heartbeat, after <see cref="HeartbeatInterval"/>, before the plugin is declared hung.</summary>
    public TimeSpan HeartbeatTimeout { get; init; } = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Applies a plugin's declared characteristics: clamps <see cref="MaxAutomaticRestarts"/> to the plugin's recommended maximum and
    /// raises the backoff floor to its minimum. A plugin can only make the policy safer, never less (ADR 0005).
    /// </summary>
    public PluginRestartPolicy ClampTo(PluginRestartCharacteristics characteristics)
    {
        // A negative declared minimum is treated as zero. The fraction is truncated to whole
        // seconds before the TimeSpan is built, so 2.9 gives a 2-second floor.
        var floor = TimeSpan.FromSeconds((long)Math.Max(0, characteristics.MinimumRestartDelaySeconds));
        // The plugin can only raise the base backoff. Example: a 2s default with a 5s floor gives
        // 5s, and a 2s default with a 1s floor stays 2s.
        var baseDelay = BaseRestartDelay < floor ? floor : BaseRestartDelay;
        var mode = characteristics.SafeToAutoRestart || Mode == PluginRestartMode.DisableOnFirstFailure ? Mode : PluginRestartMode.ManualOnly;
        // The maximum delay is lifted to at least the new base delay, so doubling never starts
        // above its own cap. Example: a 90s floor with a 60s maximum makes both 90s. The restart
        // limit is only ever lowered by the declared hint. The health window and heartbeat
        // settings are copied unchanged, and the result is a new instance, so this policy is left
        // untouched.
        return new PluginRestartPolicy
        {
            Mode = mode,
            BaseRestartDelay = baseDelay,
            MaxRestartDelay = MaxRestartDelay < baseDelay ? baseDelay : MaxRestartDelay,
            MaxAutomaticRestarts = characteristics.RecommendedMaxRestarts is { } max ? Math.Min(MaxAutomaticRestarts, max) : MaxAutomaticRestarts,
            HealthResetWindow = HealthResetWindow,
            HeartbeatInterval = HeartbeatInterval,
            HeartbeatTimeout = HeartbeatTimeout,
        };
    }
}
