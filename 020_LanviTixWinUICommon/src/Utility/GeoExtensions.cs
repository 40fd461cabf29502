/*
 * Provides extension methods that serialize a GeoJSON feature or feature collection to a
 * Newtonsoft JSON string and wrap a property dictionary in LanviTixGeoProperties.
 */
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using Newtonsoft.Json;
using LanviTix.WinUI.Common.Models.InHouse;

namespace LanviTix.WinUI.Common.Utility;

public static class GeoExtensions
{
	/// <summary>
	/// Wraps the single feature in a new collection, so the output is always a FeatureCollection
	/// document.
	/// </summary>
	public static string GeoJson(this Feature feature)
	{
		return new FeatureCollection([feature]).GeoJson();
	}
	
	public static string GeoJson(this FeatureCollection feature)
	{
		return JsonConvert.SerializeObject(feature);
	}

	/// <summary>
	/// Returns a new wrapper over the same dictionary on each call, so writes through any wrapper
	/// change the source.
	/// </summary>
	public static LanviTixGeoProperties RadarGeoProperties(this IDictionary<string, object> source)
	{
		return new LanviTixGeoProperties(source);
	}
		
}
