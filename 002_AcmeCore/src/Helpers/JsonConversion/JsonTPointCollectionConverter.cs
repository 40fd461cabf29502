/*
 * Base converter mapping a collection of points to and from a GeoJSON FeatureCollection holding
 * one Feature whose geometry is a LineString. Reading creates the requested collection type, steps
 * into the first feature when a features array exists, requires LineString geometry, builds each
 * point through the subclass's Create from its coordinate array, lets subclasses read extra
 * properties, then adds the points to the collection. Writing emits the same shape with
 * coordinates at six decimals and a properties object subclasses can replace.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Acme.Core.Geo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Acme.Core.Helpers.JsonConversion
{
    public abstract class JsonTPointCollectionConverter<TPoint> : JsonConverter where TPoint : Point
    {
        /// <summary>
        /// Receives one raw coordinate array, longitude first; altitude from a third entry is set
        /// afterwards by ReadPointJson.
        /// </summary>
        protected abstract TPoint Create(JToken[] coordData);

        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            return typeof(ICollection<TPoint>).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var jObject = JObject.Load(reader);
            if (jObject == null)
            {
                return null;
            }

            var target = Create(objectType, jObject);
            if (target == null)
            {
                return null;
            }

            // Only the first feature is read and the rest are ignored; an empty features array
            // makes First throw.
            if (jObject.TryGetValue("features", out JToken featuresToken) && featuresToken.Type == JTokenType.Array)
            {
                jObject = (JObject) featuresToken.First();
            }

            var geometry = jObject.GetValue("geometry");

            // Any geometry that is missing, not an object or not exactly "LineString"
            // (case-sensitive) yields null rather than an exception.
            if (!(geometry is JObject geometryJObject &&
                  geometryJObject.GetValue("type")?.Value<string>()?.Equals("LineString", StringComparison.Ordinal) ==
                  true))
            {
                return null;
            }

            var coordinates = ((JObject) geometry).GetValue("coordinates")?.ToArray();

            if (coordinates == null)
            {
                return null;
            }

            var points = new List<TPoint>();

            ReadPointsJson(points, coordinates);

            // The hook sees the feature object, or the top-level object when there is no features
            // array, after all points are built.
            ReadPointPropertiesJson(points, jObject, serializer);

            // Points reach the target only after the properties hook, so the hook works on the
            // temporary list.
            points.ForEach(target.Add);

            return target;
        }

        protected virtual void ReadPointPropertiesJson(ICollection<TPoint> target, JObject jObject, JsonSerializer serializer)
        {
        }

        private void ReadPointsJson(ICollection<TPoint> target, JToken[] coordinates)
        {
            if (coordinates != null)
            {
                for (int i = 0; i < coordinates.Length; i++)
                {
                    // Each coordinate entry must itself be an array of at least two numbers for
                    // Create to index.
                    var point = ReadPointJson(coordinates[i].ToArray());
                    target.Add(point);
                }
            }
        }

        private TPoint ReadPointJson(JToken[] coords)
        {
            var point = Create(coords);

            if (coords.Length > 2)
            {
                point.Alt = coords[2].Value<double>();
            }

            return point;
        }

        private ICollection<TPoint> Create(Type objectType, JObject jObject)
        {
            if (typeof(ICollection<TPoint>).IsAssignableFrom(objectType))
            {
                // Interface types such as ICollection or IList get a List; concrete types are
                // built through Activator and need a parameterless constructor.
                if (objectType.IsInterface && objectType.IsAssignableFrom(typeof(List<TPoint>)))
                {
                    return new List<TPoint>();
                }

                return (ICollection<TPoint>) Activator.CreateInstance(objectType);
            }

            throw new InvalidOperationException($"Type of {nameof(objectType)} passed in can not be cast to a ICollection<TPoint>. It is a {objectType.Name} ");
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Anything that is not a sequence of TPoint is written as JSON null.
            if (!(value is IEnumerable<TPoint> typedValue))
            {
                writer.WriteNull();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue("FeatureCollection");
            writer.WritePropertyName("features");
            writer.WriteStartArray();
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue("Feature");
            writer.WritePropertyName("geometry");
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue("LineString");
            writer.WritePropertyName("coordinates");
            WritePointsJson(writer, typedValue, serializer);
            writer.WriteEndObject();
            writer.WritePropertyName("properties");
            // An override must write exactly one JSON value here, since the property name is
            // already written.
            WriteProperties(writer, serializer, typedValue);
            writer.WriteEndObject();
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        protected virtual void WriteProperties(JsonWriter writer, JsonSerializer serializer, IEnumerable<TPoint> typedValue)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("type");
            writer.WriteValue("PointCollection");
            writer.WriteEndObject();
        }

        private void WritePointsJson(JsonWriter writer, IEnumerable<TPoint> value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            var points = value.ToArray();

            foreach (var point in points)
            {
                if (point != null)
                {
                    writer.WriteStartArray();
                    // N6 rounds to six decimals, so values read back lose precision past that,
                    // unlike the G17 single-point form.
                    writer.WriteRawValue(point.Lon.ToString("N6", CultureInfo.InvariantCulture));
                    writer.WriteRawValue(point.Lat.ToString("N6", CultureInfo.InvariantCulture));

                    if (point.Alt.HasValue)
                    {
                        // Altitude uses the writer's normal number formatting rather than the
                        // six-decimal form.
                        writer.WriteValue(point.Alt.Value);
                    }

                    writer.WriteEndArray();
                }
                else
                {
                    // A null entry throws partway through, leaving the output incomplete.
                    throw new JsonSerializationException(
                        "WARNING!!!! a JsonPositionCollection had a point added to the array that was a NULL value. This should not be allowed, check your arguments before you pass them into the Collection Add function");
                }
            }

            writer.WriteEndArray();
        }
    }
}
