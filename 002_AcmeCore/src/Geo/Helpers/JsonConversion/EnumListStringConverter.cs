using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Acme.Core.Geo.Helpers.JsonConversion;

/// <summary>
/// Writes enum lists as name strings instead of numbers; CanConvert accepts only exactly
/// List&lt;T&gt;, not subclasses or other collections.
/// </summary>
public class EnumListStringConverter<T> : JsonConverter where T : Enum
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(List<T>);
    }


    /// <summary>
    /// When deserializing, convert each string entry in the json list to its enum value.
    /// </summary>
    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        var token = serializer.Deserialize<List<string>>(reader);
        // Enum.Parse is case sensitive and throws on an unknown name; a JSON null gives a null
        // list.
        return token?.Select(s => System.Enum.Parse(typeof(T), s)).Cast<T>().ToList();
    }


    /// <summary>
    /// When serializing, convert each entry in the list to its string representation.
    /// </summary>
    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        var listValue = value as List<T>;

        // A non-list value serializes as JSON null.
        List<string?>? result = listValue?.Select(e => e.ToString()).ToList();
        serializer.Serialize(writer, result);
    }
}
