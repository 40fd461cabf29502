using Acme.Core.Helpers;
using Acme.Core.Helpers.JsonConversion;

using GeoJSON.Net.Geometry;

using Newtonsoft.Json;

using System.Collections.ObjectModel;
using System.Linq;

namespace Acme.Core.Geo.Collections;

/// <summary>
/// A PointCollection is a collection of Point that can be simply converted to a GeoJSON formatted 'LineString'.
/// </summary>
[JsonConverter(typeof(JsonPointCollectionConverter))]
public class PointCollection : Collection<Point>
{
	/// <summary>
	/// Return the last item in the collection, or the default value if there are no items in the collection.
	/// <br>This includes null items, however returning null when there are no items.</br>
	/// </summary>
	public Point Last => this.LastOrDefault();

	/// <summary>
	/// Convert the PointCollection to an embeded GeoJSON type of 'LineString'.
	/// </summary>
	/// <returns></returns>
	public LineString ToGeoJSONLineString()
		=> new LineString(from p in this
						  select new GeoJSON.Net.Geometry.Position(p.Lat, p.Lon));

	/// <summary>
	/// Return a 'LineString' GeoJSON type as a JSON string.
	/// </summary>
	/// <returns></returns>
	public virtual string ToGeoJSONString()
		=> JsonConvert.SerializeObject(ToGeoJSONLineString());
}
