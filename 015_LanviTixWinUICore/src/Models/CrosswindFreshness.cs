namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// When the last successful crosswind poll is considered too old to trust, and the "how old" wording
/// the readout shows while data is still present. The stale rule is based on wall-clock time since the
/// last success, not on a count of polls.
/// </summary>
public static class CrosswindFreshness
{
	/// <summary>
	/// Default stale window, in minutes.
	/// </summary>
	public const int DefaultStaleAfterMinutes = 10;

	/// <summary>
	/// Floor for the configurable timeout.
	/// </summary>
	public const int MinimumStaleAfterMinutes = 1;

	/// <summary>
	/// Ceiling for the configurable timeout.
	/// </summary>
	public const int MaximumStaleAfterMinutes = 240;

	/// <summary>Forces a configured value into the supported range.</summary>
	public static int Clamp(int minutes) => Math.Clamp(minutes, MinimumStaleAfterMinutes, MaximumStaleAfterMinutes);

	/// <summary>
	/// True when at least the configured number of minutes has passed since the last successful poll.
	/// False before the first success exists at all, which is a waiting state rather than a stale one.
	/// </summary>
	public static bool IsStale(DateTimeOffset? lastSuccessUtc, int staleAfterMinutes, DateTimeOffset nowUtc)
	{
		// A null last success is the waiting state and never reports stale.
		if (lastSuccessUtc is not { } lastUtc)
			return false;

		// The window is clamped to 1–240 minutes, so 0 or negative settings still mean one minute.
		return nowUtc - lastUtc >= TimeSpan.FromMinutes(Clamp(staleAfterMinutes));
	}

	/// <summary>
	/// Renders an age as a short phrase such as "updated 5 min ago".
	/// </summary>
	public static string Describe(TimeSpan age)
	{
		if (age < TimeSpan.FromMinutes(1))
			return "updated just now";

		if (age < TimeSpan.FromHours(1))
			return $"updated {(int)age.TotalMinutes} min ago";

		// Worked number: 125 minutes renders "updated 2 hr 5 min ago"; 120 minutes drops the
		// minute part.
		var hours = (int)age.TotalHours;
		var minutes = age.Minutes;
		return minutes == 0
			? $"updated {hours} hr ago"
			: $"updated {hours} hr {minutes} min ago";
	}
}
