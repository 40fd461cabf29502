/*
 * Splits a signed decimal-degree value into whole degrees, minutes and seconds plus a hemisphere
 * flag, and compares values by those four parts only, ignoring the raw decimal kept alongside.
 */
using System;

namespace Acme.Core.Geo
{
	public struct DmsValue
	{
		public DmsValue(double decimalDegrees) : this()
		{
			this.degrees = 0;
			this.minutes = 0;
			this.seconds = 0;
			this.isNorthOrEast = false;
			Parse(decimalDegrees);
		}


		public int degrees { get; set; }
		public int minutes { get; set; }
		public int seconds { get; set; }
		public bool isNorthOrEast { get; set; }

		public double rawDecimalDegrees { get; internal set; }

		private void Parse(double decimalDegrees)
		{
			rawDecimalDegrees = decimalDegrees;
			// Zero counts as not north or east, because the test is strictly greater than zero.
			isNorthOrEast = decimalDegrees > 0;
			decimalDegrees = Math.Abs(decimalDegrees);

			double wholeDegrees = Math.Truncate(decimalDegrees); // it WILL be whole
			double fractionalDegrees = decimalDegrees - wholeDegrees; // is a non-whole
			double wholeMinutes = Math.Truncate(fractionalDegrees * 60);
			// Example: 12.5125 gives degrees 12, minutes 30 (30.75 truncated) and seconds (0.5125
			// - 0.5) * 3600 = 45; rounding to seven places keeps residue such as 44.99999999 from
			// truncating to 44.
			double roundedSeconds = Math.Round((decimalDegrees - wholeDegrees - wholeMinutes/60) * 3600, 7);

			degrees = (int) wholeDegrees;
			minutes = (int) wholeMinutes;
			seconds = (int) roundedSeconds;
			// Rounding can lift seconds to 60, as with 59.999999996, and the value is held at 59
			// instead of carrying into minutes.
			if (seconds > 59)
				seconds = 59;
		}

		public override bool Equals(object obj)
		{
			if (obj is DmsValue)
			{
				var other = (DmsValue) obj;
				return Equals(other);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return (degrees*1000000 + minutes*1000 + seconds)*(isNorthOrEast ? -1 : 1);
		}

		public bool Equals(DmsValue otherDmsValue)
		{
			return (isNorthOrEast == otherDmsValue.isNorthOrEast)
				&& (otherDmsValue.seconds == seconds)
				&& (otherDmsValue.minutes == minutes)
				&& (otherDmsValue.degrees == degrees);
		}

		public static bool operator ==(DmsValue objA, DmsValue objB)
		{
			return objA.Equals(objB);
		}

		public static bool operator !=(DmsValue objA, DmsValue objB)
		{
			return !(objA == objB);
		}
	}
}
