namespace Acme.Core;

public static class Conversions
{
	/// <summary>
	/// Converts through meters. Null passes through, and equal units return the value unchanged.
	/// </summary>
	public static double? LengthIn(this double? value, LengthUnitType fromLengthUnit=LengthUnitType.Meter, LengthUnitType toLengthUnit=LengthUnitType.Meter)
	{
		if (!value.HasValue || fromLengthUnit == toLengthUnit)
		{return value;}

		return LengthMeter( value.Value, fromLengthUnit).LengthIn(toLengthUnit);
	}

	public static double? LengthIn(this double? value, LengthUnitType toLengthUnit)
	{
		if (!value.HasValue)
		{ return value; }

		return value.Value.LengthIn(toLengthUnit);
	}

	/// <summary>
	/// None is treated as meters, and an unknown unit returns the value unchanged.
	/// </summary>
	private static double LengthMeter(double value, LengthUnitType fromLengthUnit=LengthUnitType.Meter)
	{
		switch(fromLengthUnit)
		{
			case LengthUnitType.None:
			case LengthUnitType.Meter:
				return value;

			case LengthUnitType.Kilometer:
				return value * 1000;

			case LengthUnitType.Mile:
				return value * 1609.344;

			case LengthUnitType.NauticalMile:
				// 1 / 0.00053996 ≈ 1852.0 m per nautical mile.
				return value / 0.00053996;
		}

		return value;
	}

	/// <summary>
	/// Input is in meters: 5000 gives 5 km or about 3.107 mi.
	/// </summary>
	public static double LengthIn(this double value,  LengthUnitType toLengthUnit)
	{
		switch (toLengthUnit)
		{
			case LengthUnitType.None:
			case LengthUnitType.Meter:
				return value;

			case LengthUnitType.Kilometer:
				return value / 1000;

			case LengthUnitType.Mile:
				return value / 1609.344;
			
			case LengthUnitType.NauticalMile:
				return value * 0.00053996;
		}

		return value;
	}


	public static int LengthIn(this int value, LengthUnitType toLengthUnit)
	{
		// The cast truncates, so 1500 m in miles (0.93) gives 0.
		return (int)((double)value).LengthIn(toLengthUnit);
	}

	public static long LengthIn(this long value, LengthUnitType toLengthUnit)
	{
		return (long)((double)value).LengthIn(toLengthUnit);
	}

	public static decimal LengthIn(this decimal value, LengthUnitType toLengthUnit)
	{
		return (decimal) ( (double) value).LengthIn(toLengthUnit);
	}
}
