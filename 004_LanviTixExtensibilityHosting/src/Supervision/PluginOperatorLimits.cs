namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// The operator's per-plugin supervision overrides. A field left <c>null</c> means "no operator override" — the engine then uses
/// the plugin's recorded characteristics and the global <see cref="PluginRestartPolicy"/> defaults. An operator restart limit is never raised
/// above the plugin's declared recommended maximum (<see cref="EffectiveMaxRestarts"/>).
/// </summary>
/// <param name="StaleAfter">Override freshness: the period after which a <b>running</b> plugin's data is expected to arrive on a configured channel; <c>null</c> keeps the plugin's declared <c>expectedFreshnessDays</c>.</param>
/// <param name="MaxAutomaticRestarts">Override the per-plugin automatic-restart limit; <c>null</c> keeps the plugin's declared hint and then the global default. A value above the plugin's declared hint is clamped, never trusted.</param>
public sealed record PluginOperatorLimits(TimeSpan? StaleAfter, int? MaxAutomaticRestarts)
{
    /// <summary>No operator overrides — the recorded/declared/default values all apply.</summary>
    public static readonly PluginOperatorLimits None = new(StaleAfter: null, MaxAutomaticRestarts: null);

    /// <summary>The freshness override in whole seconds for the manifest's <c>heartbeat.staleAfterSeconds</c> path (which has no day resolution); <c>null</c> when unset.</summary>
    public int? StaleAfterSeconds => StaleAfter is { } d ? (int)d.TotalSeconds : null;

    /// <summary>
    /// Resolves the automatic-restart ceiling to apply after <c>clampedPolicy</c> has already applied plugin safety first: the operator override
    /// if set, else the clamped policy (which has then applied the plugin's declared <c>recommendedMaxRestarts</c> hint); never raised above that
    /// plugin-safety ceiling, so an aggressive override cannot bypass the declared safety hint while a lower operator setting still wins.
    /// </summary>
    public int EffectiveMaxRestarts(PluginRestartCharacteristics declared, PluginRestartPolicy clampedPolicy)
    {
        // With no operator override the clamped policy's limit already reflects the declared hint,
        // so it is returned as is without clamping again.
        if (MaxAutomaticRestarts is not { } operatorMax)
            return clampedPolicy.MaxAutomaticRestarts;
        // An operator value is capped by the declared hint only, not by the global default.
        // Example: operator 10 with hint 4 gives 4; operator 1 with hint 4 gives 1; operator 10
        // with no hint gives 10.
        return declared.RecommendedMaxRestarts is { } safetyHint ? Math.Min(operatorMax, safetyHint) : operatorMax;
    }
}
