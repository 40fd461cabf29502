// Stand-in for the GeoJSON.Net package (not served here): only the types and members this program
// calls, reading and writing GeoJSON (RFC 7946) with Newtonsoft.Json. Positions are written
// longitude first. Geometry kinds other than Point and LineString are not modelled: they are kept
// as read and written back unchanged.
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GeoJSON.Net.Geometry;

namespace GeoJSON.Net.Geometry
{
    public interface IPosition
    {
        double? Altitude { get; }
        double Latitude { get; }
        double Longitude { get; }
    }

    /// <summary>
    /// Latitude and longitude are not range-checked here, and positions compare by reference.
    /// GeoJSON.Net's Position throws ArgumentOutOfRangeException for a latitude beyond ±90 or a
    /// longitude beyond ±180, and it compares positions by value.
    /// </summary>
    public class Position : IPosition
    {
        public Position(double latitude, double longitude, double? altitude = null)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public double? Altitude { get; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    /// <summary>A GeoJSON geometry; (de)serialised by <see cref="GeometryConverter"/>.</summary>
    [JsonConverter(typeof(GeometryConverter))]
    public interface IGeometryObject
    {
    }

    public class Point : IGeometryObject
    {
        public Point(IPosition coordinates) => Coordinates = coordinates ?? throw new ArgumentNullException(nameof(coordinates));

        public IPosition Coordinates { get; }
    }

    public class LineString : IGeometryObject
    {
        public LineString(IEnumerable<IPosition> coordinates)
        {
            ArgumentNullException.ThrowIfNull(coordinates);
            Coordinates = coordinates.ToList().AsReadOnly();
            if (Coordinates.Count < 2)
                throw new ArgumentOutOfRangeException(nameof(coordinates), "A LineString needs two or more positions.");
        }

        public ReadOnlyCollection<IPosition> Coordinates { get; }
    }

    /// <summary>Any other geometry kind, held as its JSON object.</summary>
    internal sealed class OtherGeometry(JObject json) : IGeometryObject
    {
        public JObject Json { get; } = json;
    }

    internal sealed class GeometryConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(IGeometryObject).IsAssignableFrom(objectType);

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var json = JObject.Load(reader);
            var coordinates = json["coordinates"] as JArray;
            // A geometry of any other type string becomes an OtherGeometry that holds the raw
            // object. GeoJSON.Net instead gives its own typed classes, such as Polygon or
            // MultiPoint.
            return json.Value<string>("type") switch
            {
                "Point" => new Point(ReadPosition(coordinates ?? throw new JsonSerializationException("Point without coordinates."))),
                "LineString" => new LineString((coordinates ?? throw new JsonSerializationException("LineString without coordinates."))
                    .Select(c => ReadPosition((JArray)c))),
                null => throw new JsonSerializationException("Geometry without a type."),
                _ => new OtherGeometry(json)
            };
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            switch (value)
            {
                case null: writer.WriteNull(); return;
                case OtherGeometry other: other.Json.WriteTo(writer); return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue(value is Point ? "Point" : "LineString");
            writer.WritePropertyName("coordinates");
            if (value is Point point) WritePosition(writer, point.Coordinates);
            else
            {
                writer.WriteStartArray();
                foreach (var position in ((LineString)value).Coordinates) WritePosition(writer, position);
                writer.WriteEndArray();
            }
            writer.WriteEndObject();
        }

        private static Position ReadPosition(JArray c)
        {
            if (c.Count < 2) throw new JsonSerializationException("A position needs a longitude and a latitude.");
            return new Position(c[1].Value<double>(), c[0].Value<double>(), c.Count > 2 ? c[2].Value<double>() : null);
        }

        private static void WritePosition(JsonWriter writer, IPosition position)
        {
            writer.WriteStartArray();
            writer.WriteValue(position.Longitude);
            writer.WriteValue(position.Latitude);
            if (position.Altitude.HasValue) writer.WriteValue(position.Altitude.Value);
            writer.WriteEndArray();
        }
    }
}

namespace GeoJSON.Net.Feature
{
    public class Feature
    {
        [JsonConstructor]
        public Feature(IGeometryObject geometry, IDictionary<string, object>? properties = null, string? id = null)
        {
            Geometry = geometry;
            Properties = properties ?? new Dictionary<string, object>();
            Id = id;
        }

        /// <summary>
        /// This property is private here, so callers cannot read the kind. GeoJSON.Net's Feature
        /// exposes a public Type of its GeoJSONObjectType enum.
        /// </summary>
        [JsonProperty("type", Order = -2)]
        private string Type => "Feature";

        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string? Id { get; }

        [JsonProperty("geometry", Required = Required.AllowNull)]
        public IGeometryObject Geometry { get; }

        [JsonProperty("properties", Required = Required.AllowNull)]
        public IDictionary<string, object> Properties { get; }
    }

    public class FeatureCollection
    {
        public FeatureCollection() : this(new List<Feature>())
        {
        }

        [JsonConstructor]
        public FeatureCollection(List<Feature> features) => Features = features ?? throw new ArgumentNullException(nameof(features));

        [JsonProperty("type", Order = -2)]
        private string Type => "FeatureCollection";

        [JsonProperty("features", Required = Required.Always)]
        public List<Feature> Features { get; }
    }
}
