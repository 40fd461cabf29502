using System;

namespace Acme.Core.Helpers.JsonConversion;

public static class JsonExtensions
{
	public static readonly DateTime kEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Null maps to Int32.MinValue, the same marker the epoch writer uses.
	/// </summary>
	public static int ToEpoch(this DateTime? date)
	{
		if (date == null)
		{
			return Int32.MinValue;
		}
		return ToEpoch(date.Value);
	}
	public static int ToEpoch(this DateTime date)
	{
		// A local-kind date is taken to UTC first; other kinds count as UTC. Fractions truncate:
		// 1.9 s gives 1. Spans past about 68 years from kEpoch do not fit in int.
		return (int)((date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date) - kEpoch).TotalSeconds;
	}


	public static DateTime FromEpoch(this int epochStamp)
	{
		return kEpoch.AddSeconds(epochStamp);
	}
	
	public static DateTime? FromEpoch(this int? epochStamp)
	{
		if (epochStamp != null)
		{
			DateTime dt = kEpoch.AddSeconds(epochStamp.Value);
			return dt;
		}
		return null;
	}
}
