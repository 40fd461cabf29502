using LanviTix.Extensibility;
using LanviTix.Extensibility.Hosting.Discovery;
using LanviTix.Extensibility.Hosting.Supervision;
using System.Linq;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

/// <summary>
/// How prominently a plugin row needs attention. Warning outranks Caution outranks None.
/// </summary>
public enum PluginAttentionSeverity
{
    None = 0,
    Caution,
    Warning,
}

/// <summary>
/// Pure mappings from a plugin's runtime snapshot to the settings pages' read-only status
/// display: the plain-language one-line status and the attention severity.
/// </summary>
internal static class PluginStatusFormatter
{
    /// <summary>
    /// True when <see cref="Severity"/> is anything but <see cref="PluginAttentionSeverity.None"/>.
    /// </summary>
    public static bool NeedsAttention(PluginRuntimeInfo info) => Severity(info) != PluginAttentionSeverity.None;

    /// <summary>
    /// How prominently <paramref name="info"/> needs attention (Warning &gt; Caution &gt; None).
    /// A plugin that didn't load cleanly gets None; a failed start, an unexpected stop or a
    /// tripped circuit breaker gets Warning; a running plugin gets Warning when an area is not
    /// working and Caution when its data is stale or an area works with issues.
    /// </summary>
    public static PluginAttentionSeverity Severity(PluginRuntimeInfo info)
    {
        // A plugin that didn't load cleanly gets no tint.
        if (info.Discovery != PluginDiscoveryState.Eligible)
        {
            // Checked first so an unprobed plugin never gets a tint, whatever its runtime state.
            return PluginAttentionSeverity.None;
        }

        // Failure states.
        switch (info.Runtime)
        {
            case PluginRuntimeState.FailedInitialization:
            case PluginRuntimeState.Faulted:
            case PluginRuntimeState.CircuitOpen:
                // Failure states outrank area statuses, which are only consulted for a running
                // plugin.
                return PluginAttentionSeverity.Warning;
        }

        // A running plugin's worst options-area status.
        if (info.Runtime == PluginRuntimeState.Running)
        {
            // Null means no area has reported; with no stale data that leaves severity None.
            PluginStatusLevel? worst = info.WorstStatusLevel;

            if (worst == PluginStatusLevel.Red)
                return PluginAttentionSeverity.Warning;
            // Stale data alone gives Caution even when every area reports Working.
            if (info.DataStale || worst == PluginStatusLevel.Yellow)
                return PluginAttentionSeverity.Caution;
        }

        return PluginAttentionSeverity.None;
    }

    /// <summary>
    /// The plain-language status column text for a plugin.
    /// </summary>
    /// <remarks>
    /// These strings are plain, not routed through <c>LanviTix.Languages.Localized.Presentation</c>.
    /// </remarks>
    public static string StatusText(PluginRuntimeInfo info)
    {
        // Deactivated takes precedence over whatever Discovery says; a blocked load's
        // detail is kept as a parenthetical.
        if (info.Runtime == PluginRuntimeState.Deactivated)
        {
            // LastError is interpolated as is; a null error leaves an empty string after "Blocked:
            // ".
            return info.Discovery == PluginDiscoveryState.Eligible
                ? "Deactivated"
                : $"Deactivated (Blocked: {info.LastError})";
        }

        // Discovery is checked before the runtime switch, so an unprobed plugin shows only its
        // blocked reason.
        if (info.Discovery != PluginDiscoveryState.Eligible)
        {
            return $"Blocked: {info.LastError}";
        }

        return info.Runtime switch
        {
            PluginRuntimeState.Disabled => "Off",
            PluginRuntimeState.NeedsConfiguration => info.LastError is { } setupReason
                ? $"Needs setup — {setupReason}"
                : "Needs setup",
            PluginRuntimeState.Starting => "Starting…",
            PluginRuntimeState.Running => RunningText(info),
            PluginRuntimeState.Restarting => info.LastError is { } restartReason
                ? $"Restarting… ({restartReason})"
                : "Restarting…",
            PluginRuntimeState.FailedInitialization => $"Failed to start: {info.LastError}",
            PluginRuntimeState.Faulted => $"Stopped: {info.LastError}",
            PluginRuntimeState.CircuitOpen => info.LastError is { } tripReason
                ? $"Stopped — too many failures (last: {tripReason})"
                : "Stopped — too many failures",
            PluginRuntimeState.Stopped => "Stopped",
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Status text for a running plugin: the first area not working, then stale data, then the
    /// first area working with issues, then a channel publisher that has received no data yet;
    /// otherwise a plain "Running".
    /// </summary>
    private static string RunningText(PluginRuntimeInfo info)
    {
        // Order here mirrors Severity: NotWorking beats stale data beats WorkingWithIssues, so the
        // text and the tint agree.
        PluginStatusPayload? issueArea = info.AreaStatuses.FirstOrDefault(s => s.Level == PluginStatusLevel.Red);
        if (issueArea is not null)
        {
            return $"Running — {AreaLabel(issueArea.Area).ToLowerInvariant()} not working: {issueArea.IssueText}";
        }

        if (info.DataStale)
        {
            // Shows the threshold, not the actual age; with StaleAfterSeconds 30 this reads "no
            // data for more than 30 s".
            return $"Running — no data for more than {info.StaleAfterSeconds} s (caution)";
        }

        PluginStatusPayload? cautionArea = info.AreaStatuses.FirstOrDefault(s => s.Level == PluginStatusLevel.Yellow);
        if (cautionArea is not null)
        {
            return $"Running — {AreaLabel(cautionArea.Area).ToLowerInvariant()}: {cautionArea.IssueText} (caution)";
        }

        // Checked last, so a plugin that has never received data but reports an area issue shows
        // the issue instead.
        if (info.PublishesAnyChannel && info.LastPayloadUtc is null)
        {
            return "Running — no data received yet";
        }

        return "Running";
    }

    /// <summary>Capitalizes the first char only, keeping the rest of the area name as it is.</summary>
    public static string AreaLabel(string area) => area.Length == 0 ? area : char.ToUpperInvariant(area[0]) + area[1..];

    /// <summary>Sort rank for an area: "position" first, then "crosswind", then any other
    /// area (all equal).</summary>
    public static int AreaOrder(string area) => area switch
    {
        "position" => 0,
        "crosswind" => 1,
        _ => 2,
    };

    /// <summary>The bare working-state phrase for a payload's <see cref="PluginStatusPayload.Level"/>.</summary>
    public static string LevelText(PluginStatusLevel level) => level switch
    {
        PluginStatusLevel.Red => "Not working",
        PluginStatusLevel.Yellow => "Working, with issues",
        _ => "Working",
    };

    /// <summary>
    /// One area payload's full status line: its issue text (or the bare working-state phrase
    /// when there is none), prefixed by a qualifier for a non-Working level with issue text and
    /// followed by the issue id when there is one.
    /// </summary>
    public static string AreaStatusText(PluginStatusPayload status)
    {
        // With no issue text, falls back to the level phrase and takes no qualifier, so "Not
        // working" isn't repeated.
        string detailed = status.IssueText.Length == 0 ? LevelText(status.Level) : status.IssueText;
        string qualifier = status.Level switch
        {
            PluginStatusLevel.Yellow when status.IssueText.Length > 0 => "Caution: ",
            PluginStatusLevel.Red when status.IssueText.Length > 0 => "Not working: ",
            _ => string.Empty,
        };
        // Zero means no issue id; e.g. WorkingWithIssues, "GPS lag", id 12 gives "Caution: GPS lag
        // [issue 12]".
        string issueId = status.IssueId == 0 ? string.Empty : $" [issue {status.IssueId}]";
        return $"{qualifier}{detailed}{issueId}";
    }
}
