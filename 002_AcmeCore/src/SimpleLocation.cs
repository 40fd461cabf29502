using Acme.Core.Geo;
using GeoJSON.Net.Geometry;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Acme.Core;

/// <summary>
/// Stores full-precision coordinates but exposes them rounded. Equality and hashing use the rounded
/// values.
/// </summary>
public class SimpleLocation : IEquatable<SimpleLocation>,
#pragma warning disable CS0618 // Type or member is obsolete
    GeoJSON.Net.Geometry.IPosition,
#pragma warning restore CS0618 // Type or member is obsolete
    ISimpleLocation,
	IPoint
{
	#region Private Properties
	private double _lat;
	private double _lon;
	#endregion

	#region Constructors
	public SimpleLocation()
	{
	}

	public SimpleLocation(double lat, double lon, double accuracy=0)
	{
		Lat = lat;
		Lon = lon;
		Accuracy = accuracy;
	}
	#endregion

	#region Public Properties
	[JsonProperty("lat")]
	public double Lat
	{
		// Rounds to 4 decimals, about 11 m of latitude.
		get { return Math.Round(_lat, 4); }
		set	{ _lat = value; }
	}

	[JsonProperty("lon")]
	public double Lon
	{
		get { return Math.Round(_lon, 4); }
		set { _lon = value; }
	}

	/// <summary>
	/// compareTo must not be null. At precision 3, 51.5012 and 51.5009 both round to 51.501 and
	/// match.
	/// </summary>
	public bool CloseEnough(ISimpleLocation compareTo, int percision = 3)
	{
		if (compareTo is SimpleLocation && (SimpleLocation)compareTo == this)
		{
			return true;
		}

		if (Math.Round(compareTo.Lat, percision) == Math.Round(Lat, percision) && Math.Round(compareTo.Lon, percision) == Math.Round(Lon, percision))
		{
			return true;
		}

		return false;
	}
	#endregion

	#region Operators
	public static implicit operator Windows.Foundation.Point(SimpleLocation simpleLocation)
    {
		// Windows Point is X,Y, so longitude comes first.
		return new Windows.Foundation.Point(simpleLocation.Lon, simpleLocation.Lat);
    }

	public static implicit operator Core.Geo.Point(SimpleLocation simpleLocation)
	{
		return new Core.Geo.Point(simpleLocation.Lat, simpleLocation.Lon);
	}

	public static implicit operator GeoJSON.Net.Geometry.Point(SimpleLocation simpleLocation)
	{
		return new GeoJSON.Net.Geometry.Point(simpleLocation);
	}

	public static bool operator ==(SimpleLocation left, SimpleLocation right)
	{
		// EqualityComparer handles nulls, then compares the rounded Lat and Lon.
		return EqualityComparer<SimpleLocation>.Default.Equals(left, right);
	}

	public static bool operator !=(SimpleLocation left, SimpleLocation right)
	{
		return !(left == right);
	}
	#endregion

	/// <summary>
	/// Reads the raw fields, so a latitude of 0.00001 reads as 0 through Lat but is not at null
	/// island.
	/// </summary>
	public bool AtNullIsland => _lat == 0 && _lon == 0;

    double? GeoJSON.Net.Geometry.IPosition.Altitude  => null;
    double GeoJSON.Net.Geometry.IPosition.Latitude => Lat;
	
	double GeoJSON.Net.Geometry.IPosition.Longitude => Lon;
	
	
	/// <summary>
	/// Set only by the constructor and left out of equality.
	/// </summary>
	public double Accuracy { get; }

	public override bool Equals(object obj)
	{
		return Equals(obj as SimpleLocation);
	}

	public override int GetHashCode()
	{
		return HashCode.Combine(Lat, Lon);
	}

	public bool Equals(SimpleLocation? other)
	{
		return other != null &&
			   Lat == other.Lat &&
			   Lon == other.Lon;
	}

	public static implicit operator SimpleLocation(Core.Geo.Point point)
	{
		return new SimpleLocation(point.Lat, point.Lon);
	}
}

public static class SimpleLocationExtensions
{
	public static bool IsNullOrAtNullIsland(this SimpleLocation? simpleLocation)
	{
		return simpleLocation == null || simpleLocation.AtNullIsland;
	}

	public static SimpleLocation ToSimpleLocation(this IPoint point)
	{
		return new SimpleLocation(point.Lat, point.Lon);
	}
}
