namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// The crosswind readout's "as of" clock, formatted on its own and independently of the wind.
/// </summary>
public static class CrosswindClock
{
	/// <summary>
	/// The clock is shown in 24-hour notation by default.
	/// </summary>
	public const bool DefaultUse24Hour = true;

	private const string Pattern24Hour = "HH:mm";
	private const string Pattern12Hour = "h:mm tt";

	/// <summary>
	/// Formats the local time of <paramref name="instant"/> for the readout, in 24-hour or 12-hour
	/// notation.
	/// </summary>
	public static string Format(DateTimeOffset instant, bool use24Hour)
	{
		// Converts to the machine's local zone before formatting, so the same instant reads
		// differently per machine.
		var local = instant.ToLocalTime();
		return local.ToString(use24Hour ? Pattern24Hour : Pattern12Hour);
	}
}
