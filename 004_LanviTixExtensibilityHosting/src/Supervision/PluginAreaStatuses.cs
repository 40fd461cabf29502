namespace LanviTix.Extensibility.Hosting.Supervision;

/// <summary>
/// Combined status reads over the supervised plugins. A consumer that depends on an area — Data Sources' "are we getting
/// surveillance data?" — must consider <b>every</b> running plugin that publishes that area, not just whichever one spoke first, and a
/// Running plugin's own "Error" must not read as a whole problem.
/// </summary>
public static class PluginAreaStatuses
{
    /// <summary>
    /// Whether <paramref name="area"/> is not working across the <b>running</b> <paramref name="publishers"/>: <c>null</c> as soon as any of
    /// them reports <see cref="PluginStatusLevel.Green"/> for it; otherwise the first one reporting <see cref="PluginStatusLevel.Red"/>
    /// (with its source — two plugins publishing the same area otherwise look like one), else <c>null</c>.
    /// </summary>
    public static (PluginRuntimeInfo Info, PluginStatusPayload Status)? NotWorking(
        IEnumerable<PluginRuntimeInfo> publishers, string area)
    {
        (PluginRuntimeInfo Info, PluginStatusPayload Status)? firstError = null;
        // Order matters only for which Error is reported. Any Ok ends the scan regardless of where
        // it appears.
        foreach (var info in publishers)
        {
            // Plugins that are not Running, or that published nothing for this area, neither clear
            // nor raise the area. A stopped plugin's leftover Error therefore never counts.
            if (info.Runtime != PluginRuntimeState.Running || info.StatusOf(area) is not { } status) continue;
            // One working publisher is enough for the area to count as working, even when others
            // report Error.
            if (status.Level == PluginStatusLevel.Green) return null;
            // The first Error is kept with its source plugin. Later Errors are ignored, and levels
            // other than Ok and Error are skipped.
            if (status.Level == PluginStatusLevel.Red) firstError ??= (info, status);
        }

        // Null when there are no publishers, no running ones report the area, or none report
        // Error.
        return firstError;
    }
}
