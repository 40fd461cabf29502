/*
 * Reads a JSON object into a JsonPropertiesDictionary that maps each top-level property name to
 * the text of its value, and supports reading only.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models.Alerts.JsonConverters;

/// <summary>
/// The <see cref="JsonConverter"/> for <see cref="JsonPropertiesDictionary"/>.
/// </summary>
public class JsonPropsToStringDictionaryConverter : JsonConverter
{
    public override bool CanWrite => false;
        
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        throw new NotSupportedException("Writing is not supported by this converter.");
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        // A JSON null gives a null dictionary rather than an empty one.
        if (reader.TokenType is JsonToken.Null)
        {
            return null;
        }

        if (!CanConvert(objectType))
        {
            return null;
        }
        
        // JObject.Load expects the reader to be on an object, so an array or a bare value makes it
        // throw.
        var jobject = JObject.Load(reader);
        if (jobject == null)
        {
            return null;
        }
        var dictionary = new JsonPropertiesDictionary();
        foreach (var prop in jobject.Properties())
        {
            // JToken.ToString gives a string value without quotes and any other value as JSON
            // text, so {"a":"x","b":1,"c":{}} becomes a→x, b→1, c→{}.
            dictionary.Add(prop.Name, prop.Value.ToString() ?? "");
        }

        return dictionary;
    }

    /// <inheritdoc />
    public override bool CanConvert(Type objectType)
    {
        return typeof(JsonPropertiesDictionary).IsAssignableFrom(objectType);
    }
}
