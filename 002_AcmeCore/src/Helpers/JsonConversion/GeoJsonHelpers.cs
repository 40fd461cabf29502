using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using System.Collections.Generic;

namespace Acme.Core.Helpers.JsonConversion;

public static class GeoJsonHelpers
{
	/// <summary>
	/// Wraps each geometry in its own Feature. No arguments give an empty collection.
	/// </summary>
	public static FeatureCollection NewFeatureCollection(params IGeometryObject[] geometryItems)
	{
		var fc = new FeatureCollection();
		foreach (var item in geometryItems)
		{
			fc.Features.Add( new Feature(item));
		}
		return fc;
	}

	#region FeatureCollection add extensions
	public static void Add(this FeatureCollection features, IGeometryObject item)
	{ Add(features.Features, item); }

	/// <summary>
	/// The geometry is wrapped in a new Feature before it is added.
	/// </summary>
	public static void Add(this List<Feature> features, IGeometryObject item)
	{ features.Add(new Feature(item)); }

	public static void Add(this FeatureCollection features, Feature feature)
	{ features.Features.Add(feature); }

	/// <summary>
	/// Adds the same Feature instances, so both collections then share them.
	/// </summary>
	public static void AddRange(this FeatureCollection features, FeatureCollection appendTheseFeatures)
	{ features.Features.AddRange(appendTheseFeatures.Features); }
	#endregion
}
