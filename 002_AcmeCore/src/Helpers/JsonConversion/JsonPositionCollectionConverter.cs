using Acme.Core.Geo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Acme.Core.Helpers.JsonConversion;

public class JsonPositionCollectionConverter : JsonTPointCollectionConverter<Position>
{
    /// <summary>
    /// Coordinates come in GeoJSON order, longitude first, so they are passed in reverse index
    /// order.
    /// </summary>
    protected override Position Create(JToken[] coordData)
    {
        return new Position(coordData[1].Value<double>(),
                            coordData[0].Value<double>());
    }

    protected override void WriteProperties(JsonWriter writer, JsonSerializer serializer, IEnumerable<Position> typedValue)
    {   // called by WriteJson, any properties past what "WritePointJson" wrote, and before Terminator object write.
        // Writes a "properties" object. The reader looks for "type" before it reads
        // "positionproperties".
        writer.WriteStartObject();


        writer.WritePropertyName("type");
        writer.WriteValue("PositionCollection"); // some odd legacy thing

        // Write the Point Properties as an array, Positions len must match written Positions
        WritePositionPropertiesJson(writer, typedValue, serializer);

        writer.WriteEndObject();
    }


    

    void  WritePositionPropertiesJson(JsonWriter writer, IEnumerable<Position> value, JsonSerializer serializer)
    {
        writer.WritePropertyName("positionproperties");
        writer.WriteStartArray();

        // One entry per position, in the same order; the reader pairs them by index.
        foreach (var pos in value.ToArray())
        {
            // A null throws rather than leaving a gap that would misalign later entries with their
            // coordinates.
            if (pos != default)
            {
                writer.WriteStartObject();

                writer.WritePropertyName(nameof(Position.Altitude));
                writer.WriteValue(pos.Altitude);

                writer.WritePropertyName(nameof(Position.Time));
                // Written as epoch seconds, or null for a Position without a time.
                writer.WriteValue(pos.Time?.UtcDateTime.ToEpoch());

                writer.WriteEndObject();
            }
            else
            {
                throw new JsonSerializationException("WARNING!!!! a JsonPointCollection had a Position added to the array that was a NULL value. This should not be allowed, check your arguments before you pass them into the Collection Add function");
            }
        }
        writer.WriteEndArray();
    }

    protected override void ReadPointPropertiesJson(ICollection<Geo.Position> target, JObject jObject, JsonSerializer serializer)
    {
        var t = jObject.GetValue("properties");
        // "properties" must be a JSON object when present, or the cast throws.
        if (t != null && ((JObject)t).GetValue("type") != null)
        {
            var a = (((JObject)t).GetValue("positionproperties")) as JArray;
            if(a != default)
            {
                var asArray = a.Children().ToArray();

                // Extra array entries are ignored. Positions past the end of the array keep their
                // values.
                for (int i = 0; i < target.Count; i++)
                {
                    if (i < asArray.Length)
                    {
                        // Populate fills the existing Position in place.
                        serializer.Populate(asArray[i].CreateReader(), target.ElementAt(i));
                    }
                    else
                    { break; }
                }
            }
            else
            {
                // Without the array, positions keep only their coordinates.
                if (Debugger.IsAttached) Debugger.Break();
                return;
            }
        }
        else
        {
            if (Debugger.IsAttached) Debugger.Break();
        }
    }

}
