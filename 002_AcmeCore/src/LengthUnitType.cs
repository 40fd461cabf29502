namespace Acme.Core;

/// <summary>
/// Common unit types used to describe a length.
/// </summary>
public enum LengthUnitType
{
	/// <summary>
	/// No value of unit type is supplied or is used.
	/// </summary>
	None,

	/// <summary>
	/// The data value is in the form of Meter.
	/// </summary>
	Meter,

	/// <summary>
	/// The data value is in the form of Kilometer.
	/// </summary>
	Kilometer,

	/// <summary>
	/// The data value is in the form of Miles.
	/// </summary>
	Mile,

	/// <summary>
	/// The data value is in the form of NauticalMile.
	/// </summary>
	NauticalMile
}
