namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// One engagement level of the crosswind colour ramp: while the wind is at or above
/// <see cref="SpeedMs"/> and below the next band, the band's colour is shown.
/// <see cref="NightColorHex"/> is the colour used at night.
/// </summary>
public sealed record CrosswindRiskLevel(double SpeedMs, string ColorHex, string? NightColorHex = null, bool UseNightColor = false);

/// <summary>
/// Validation and normalisation for the configurable crosswind risk levels.
/// </summary>
public static class CrosswindRiskLevels
{
	/// <summary>
	/// The default all-clear colour, used when the configured value is unusable.
	/// </summary>
	public const string AllClearDefaultHex = "#FF8CBC4F";

	/// <summary>
	/// The smallest number of engagement levels.
	/// </summary>
	public const int Minimum = 1;

	/// <summary>
	/// True when <paramref name="hex"/> is exactly one of the two forms, <c>#RRGGBB</c> or
	/// <c>#AARRGGBB</c>, with every character after the <c>#</c> a hexadecimal digit. A 5-digit number (e.g. <c>#12345</c>) is invalid rather than silently
	/// normalised.
	/// </summary>
	public static bool IsValidHex(string? hex)
	{
		if (string.IsNullOrWhiteSpace(hex))
		{
			return false;
		}

		var trimmed = hex.Trim();
		// Length 7 or 9 includes the '#', so only 6 or 8 hex digits pass.
		if ((trimmed.Length != 7 && trimmed.Length != 9) || trimmed[0] != '#')
		{
			return false;
		}

		for (var i = 1; i < trimmed.Length; i++)
		{
			if (!Uri.IsHexDigit(trimmed[i]))
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Returns the colour in the app's internal <c>#AARRGGBB</c> form, or
	/// <paramref name="fallback"/> when it does not parse. A 7-digit <c>#RRGGBB</c> value gets
	/// an opaque alpha added.
	/// </summary>
	public static string NormalizeColor(string? hex, string fallback)
	{
		if (!IsValidHex(hex))
		{
			return fallback;
		}

		// The null-forgiving operator rests on IsValidHex having rejected null.
		var trimmed = hex!.Trim().ToUpperInvariant();
		if (trimmed.Length != 7)
		{
			// #AARRGGBB values are preserved unchanged.
			return trimmed;
		}

		return "#FF" + trimmed.Substring(1);
	}

	/// <summary>
	/// Drops null and non-finite entries, clamps negative speeds to zero, keeps the last entry where
	/// the same speed appears twice, and sorts ascending by speed. When nothing usable remains
	/// (including <c>null</c>), returns <see cref="Defaults"/> rather than an empty list so the ramp
	/// never silently disappears.
	/// </summary>
	public static IReadOnlyList<CrosswindRiskLevel> Normalize(IEnumerable<CrosswindRiskLevel>? levels)
	{
		if (levels == null)
		{
			return Defaults;
		}

		// Keyed by speed, so a later entry with the same speed replaces the earlier one.
		var byThreshold = new Dictionary<double, CrosswindRiskLevel>();
		foreach (var level in levels)
		{
			if (level == null || double.IsNaN(level.SpeedMs) || double.IsInfinity(level.SpeedMs))
			{
				continue;
			}

			var speed = Math.Max(0, level.SpeedMs);
			// An unusable day colour falls back to the highest default band's colour.
			var color = NormalizeColor(level.ColorHex, Defaults[^1].ColorHex);
			// An unusable night colour falls back to this band's own corrected day colour.
			var nightColor = level.UseNightColor
				? NormalizeColor(level.NightColorHex, color)
				: color;

			byThreshold[speed] = new CrosswindRiskLevel(speed, color, nightColor, level.UseNightColor);
		}

		if (byThreshold.Count == 0)
		{
			return Defaults;
		}

		// Ascending order is required by Engaged, which stops at the first band above the speed.
		return byThreshold.Values.OrderBy(l => l.SpeedMs).ToList();
	}

	/// <summary>
	/// The band whose colour is showing at a wind of <paramref name="speedMs"/>: the LAST band at or below
	/// it. Null below the lowest band.
	/// </summary>
	public static CrosswindRiskLevel? Engaged(double speedMs, IReadOnlyList<CrosswindRiskLevel> levels)
	{
		CrosswindRiskLevel? engaged = null;
		foreach (var level in levels)
		{
			// Worked number: with defaults at 6 and 12, a wind of 8 engages the 6 band, 12 engages
			// the 12 band, and 5 engages none.
			if (speedMs < level.SpeedMs)
			{
				break;
			}

			engaged = level;
		}

		return engaged;
	}

	/// <summary>
	/// Hex colour of the band <see cref="Engaged"/> picks, its night colour when
	/// <paramref name="night"/> is set, or the all-clear colour when no band is engaged.
	/// </summary>
	public static string ColorFor(
		double speedMs,
		IReadOnlyList<CrosswindRiskLevel> levels,
		string allClearHex,
		bool night = false)
	{
		var engaged = Engaged(speedMs, levels);
		if (engaged == null)
		{
			return NormalizeColor(allClearHex, AllClearDefaultHex);
		}

		// A missing or invalid night colour falls back to the band's day colour.
		return night ? NormalizeColor(engaged.NightColorHex, engaged.ColorHex) : engaged.ColorHex;
	}

	/// <summary>
	/// The default ramp.
	/// </summary>
	public static IReadOnlyList<CrosswindRiskLevel> Defaults { get; } =
	[
		new CrosswindRiskLevel(6, "#FFED9523", "#FFED9523", false),
		new CrosswindRiskLevel(12, "#FFEE8A8A", "#FFEE8A8A", false),
	];
}
