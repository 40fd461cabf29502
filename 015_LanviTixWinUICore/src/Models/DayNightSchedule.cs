namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// Pure day/night period and map-mode logic: which period a wall-clock time falls in, when the next
/// boundary is, and which map mode results. The boundaries are local wall-clock times.
/// </summary>
public static class DayNightSchedule
{
	/// <summary>
	/// Modulus for wrapping minute counts into one day.
	/// </summary>
	private const long MinutesPerDay = 1440;

	/// <summary>The day starts at 06:00 when no start has been set.</summary>
	public static readonly TimeSpan DefaultDayStart = TimeSpan.FromHours(6);

	/// <summary>The night starts at 18:00 when no start has been set.</summary>
	public static readonly TimeSpan DefaultNightStart = TimeSpan.FromHours(18);

	/// <summary>Default daytime map.</summary>
	public const MapTileTypeEnum DefaultDayMapTileType = MapTileTypeEnum.ProLight;

	/// <summary>Default night-time map.</summary>
	public const MapTileTypeEnum DefaultNightMapTileType = MapTileTypeEnum.ProDark;

	/// <summary>Picks the night basemap from the active entitlement: Enterprise receives the marine night chart, non-Enterprise falls back to ProDark.</summary>
	public static MapTileTypeEnum DefaultNightMapTileTypeFor(bool isEnterpriseEdition) =>
		isEnterpriseEdition ? MapTileTypeEnum.NightMarine : MapTileTypeEnum.ProDark;

	/// <summary>
	/// Wraps a signed time into [0, 24h). A negative or over-24h value lands at its day-clock position
	/// instead of producing an out-of-range boundary.
	/// </summary>
	public static TimeSpan ClampTimeOfDay(TimeSpan value)
	{
		var minutes = value.TotalMinutes;
		// Flooring drops seconds first; worked number: -30 minutes becomes 1410, i.e. 23:30.
		var wrapped = Math.Floor(minutes) % MinutesPerDay;
		if (wrapped < 0) wrapped += MinutesPerDay;
		return TimeSpan.FromMinutes(wrapped);
	}

	/// <summary>
	/// Which period <paramref name="timeOfDay"/> falls in for the given boundaries. May wrap midnight
	/// (day beginning in the evening); <paramref name="dayStart"/> == <paramref name="nightStart"/> is
	/// treated as always-day rather than always-night.
	/// </summary>
	public static DayNightPeriod PeriodAt(TimeSpan timeOfDay, TimeSpan dayStart, TimeSpan nightStart)
	{
		var now = ClampTimeOfDay(timeOfDay);
		var day = ClampTimeOfDay(dayStart);
		var night = ClampTimeOfDay(nightStart);

		// Equal boundaries would otherwise make every time night in the wrap-around branch.
		if (day == night)
			return DayNightPeriod.Day;

		// When day starts after night, the day period spans midnight, so either side of it counts.
		var isDay = day < night
			? now >= day && now < night
			: now >= day || now < night;

		return isDay ? DayNightPeriod.Day : DayNightPeriod.Night;
	}

	/// <summary>
	/// The next local time after <paramref name="now"/> at which either boundary is reached: the
	/// earliest of today's boundaries still ahead, or tomorrow's for those already passed.
	/// </summary>
	public static DateTime NextBoundary(DateTime now, TimeSpan dayStart, TimeSpan nightStart)
	{
		var day = ClampTimeOfDay(dayStart);
		var night = ClampTimeOfDay(nightStart);
		var today = now.Date;

		// Both candidates are always later than now, so MaxValue is always replaced.
		var best = DateTime.MaxValue;
		foreach (var boundary in new[] { day, night })
		{
			var candidate = today + boundary;
			// A boundary exactly at now moves to tomorrow, so the result is strictly after now.
			if (candidate <= now)
				candidate = candidate.AddDays(1);

			if (candidate < best)
				best = candidate;
		}

		return best;
	}

	/// <summary>"HH:mm" for <paramref name="timeOfDay"/> (clamped), the form the settings store.</summary>
	public static string Format(TimeSpan timeOfDay) =>
		ClampTimeOfDay(timeOfDay).ToString(@"hh\:mm");
}
