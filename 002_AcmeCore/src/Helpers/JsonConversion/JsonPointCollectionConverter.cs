/*
 * Newtonsoft converters for Point and Position. JsonPointCollectionConverter builds each
 * collection entry from a [lon, lat] array, PointJsonConverter reads and writes a GeoJSON Point
 * object with type and coordinates [lon, lat, alt?], and PositionJsonConverter nests that object
 * under "point" next to Altitude and Time.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Linq;
using Acme.Core.Geo;

namespace Acme.Core.Helpers.JsonConversion
{
    public class JsonPointCollectionConverter : JsonTPointCollectionConverter<Point>
    {
        protected override Point Create(JToken[] coordData)
        {
            // GeoJSON order puts longitude at index 0 and latitude at index 1, so they are swapped
            // into the constructor's latitude-first order.
            return new Point(coordData[1].Value<double>(), coordData[0].Value<double>());
        }
    }

    public class PointJsonConverter : JsonCreationConverter<Point>
    {
        public override bool CanWrite => true;

        protected override Point Create(System.Type objectType, JObject jObject)
        {
            // A blank point with srid 4326 and accuracy 0, filled in by AssignProperties.
            return new Point();
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var jObject = JObject.Load(reader);

            var target = Create(objectType, jObject);
            AssignProperties(jObject, target, serializer);


            return target;
        }

        protected virtual void AssignProperties(JObject jObject, Point target, JsonSerializer serializer)
        {
            // Without coordinates the point stays at 0, 0.
            var coordinates = jObject.GetValue("coordinates");

            if (coordinates != null)
            {
                var coordArray = coordinates.ToArray();
                target.Lon = coordArray[0].Value<double>();
                target.Lat = coordArray[1].Value<double>();
                // A third entry becomes altitude; any further entries are ignored.
                if (coordArray.Length > 2)
                    target.Alt = coordArray[2].Value<double>();
            }

        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
             // A value that is not a Point becomes null through the cast and is written as JSON
             // null.
             WriteJson(value as Point, writer, serializer);
        }

        protected virtual void WriteJson(Point value, JsonWriter writer, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue("Point");
            writer.WritePropertyName("coordinates");
            writer.WriteStartArray();

            // G17 keeps enough digits to read back the exact double, the invariant culture keeps a
            // dot as decimal separator, and raw output avoids quoting.
            writer.WriteRawValue(value.Lon.ToString("G17", CultureInfo.InvariantCulture));
            writer.WriteRawValue(value.Lat.ToString("G17", CultureInfo.InvariantCulture));

            if (value.Alt.HasValue)
            {
                writer.WriteRawValue(value.Alt.Value.ToString("G17", CultureInfo.InvariantCulture));
            }

            writer.WriteEndArray();
            writer.WriteEndObject();
        }
    }

    public class PositionJsonConverter : PointJsonConverter
    {
        protected override Point Create(System.Type objectType, JObject jObject)
        {
            // Position is built instead so its extra members can be populated.
            return new Position();
        }

        protected override void AssignProperties(JObject jObject, Point target, JsonSerializer serializer)
        {
            // Populate fills Position's own serialized members such as Altitude and Time from the
            // outer object; Lat, Lon and Alt are ignored by the serializer, so they come only from
            // the nested point object.
            if(target is Position position) serializer.Populate(jObject.CreateReader(), position);
            var geoPosition = jObject.GetValue("point");
            // A missing "point" property leaves the coordinates at zero.
            if (geoPosition != null) base.AssignProperties((JObject)geoPosition, target, serializer);
      
        }


        /// <summary>
        /// A null value still produces an object, written as {"point": null}.
        /// </summary>
        protected override void WriteJson(Point value, JsonWriter writer, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("point");
            base.WriteJson(value, writer, serializer);
            // A plain Point written through this converter gets only the point property, with no
            // Altitude or Time.
            if (value is Position pos)
            {
                writer.WritePropertyName("Altitude");
                writer.WriteValue(pos.Altitude);
                writer.WritePropertyName("Time");
                // A Position without a time is written with a null Time.
                if (pos.Time.HasValue)
                    writer.WriteValue(pos.Time.Value.UtcDateTime.ToEpoch());
                else
                    writer.WriteNull();
            }
            writer.WriteEndObject();
        }
    }
}
