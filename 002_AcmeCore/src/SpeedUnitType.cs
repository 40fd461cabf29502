namespace Acme.Core;

/// <summary>
/// Common unit types used to describe speed.
/// </summary>
public enum SpeedUnitType
{
	/// <summary>
	/// No value of unit type is supplied or is used.
	/// </summary>
	None,

	/// <summary>
	/// The data value is in the form of Kilometers per hour.
	/// </summary>
	Kph,

	/// <summary>
	/// The data value is in the form of Miles per hour.
	/// </summary>
	Mph,

	/// <summary>
	/// The data value is in the form of Knots.
	/// </summary>
	Knots
}
