namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// Shared position freshness evaluation for the overlay health rows.
/// </summary>
public static class PositionFreshness
{
    /// <summary>
    /// Evaluates whether a reporter (station / aircraft / ship) should emit a
    /// warning. Warnings are suppressed entirely while warnings are disabled or
    /// <paramref name="window"/> is null.
    /// <para>
    /// <paramref name="expectedSinceUtc"/> is the grace anchor: a timestamp used as the
    /// origin while no position has been received. It is distinct from
    /// <paramref name="lastPositionUtc"/>, which records actual position receipt.
    /// </para>
    /// </summary>
    public static PositionWarning Evaluate(
        bool warnEnabled,
        TimeSpan? window,
        DateTimeOffset? lastPositionUtc,
        DateTimeOffset? expectedSinceUtc,
        DateTimeOffset nowUtc)
    {
        // Warnings are off unless they are enabled and a window is set; the pattern also takes the
        // window out of its nullable.
        if (!warnEnabled || window is not { } span)
        {
            return PositionWarning.None;
        }

        // A received position always wins over the grace anchor. Exactly one window old already
        // counts as stale.
        if (lastPositionUtc is { } last)
        {
            return (nowUtc - last) >= span ? PositionWarning.Stale : PositionWarning.None;
        }

        // No position for this reporter since the grace origin.
        if (expectedSinceUtc is { } since && (nowUtc - since) >= span)
        {
            // With no grace anchor and no position, the result is None, never NeverReceived.
            return PositionWarning.NeverReceived;
        }

        return PositionWarning.None;
    }

    /// <summary>
    /// None, and any other value, gives an empty string, so the caller can show the text as it is.
    /// </summary>
    public static string Describe(PositionWarning warning) => warning switch
    {
        PositionWarning.NeverReceived => "No position data received",
        PositionWarning.Stale => "Position data stale",
        _ => string.Empty
    };
}
