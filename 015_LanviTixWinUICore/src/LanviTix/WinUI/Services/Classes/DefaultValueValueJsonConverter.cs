using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

/// <summary>
/// A custom JSON converter for deserializing the DefaultValue from Firebase remote config
/// </summary>
public class DefaultValueValueJsonConverter : JsonConverter
{
    /// <summary>
    /// Accepts any type because the converter is applied by attribute to one property and is never
    /// registered globally.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        return true;
    }

    /// <summary>
    /// Data received from remote config looks like this:
    /// ShouldAlwaysDisableAd: {
    ///     defaultValue: {
    ///         value: {
    ///             reason: "Nope",
    ///             value: false
    ///         }
    ///     }
    /// }
    /// This happens when using template builder
    /// When using the API, it comes back as string
    /// OpenMeteoSites: "[{\"overlayName\":\"Ventusky - Radar\",\"url\":\"https://gridded-forms-maps-v4.ventusky.com/?l=radar&z=6&p=37.773972;-122.431297;\"},{\"overlayName\":\"Ventusky - Clouds\",\"url\":\"https://gridded-forms-maps-v4.ventusky.com/?l=clouds&lb=wind&z=6&p=37.773972;-122.431297;\"},{\"overlayName\":\"Ventusky - Wind \",\"url\":\"https://gridded-forms-maps-v4.ventusky.com/?l=wind&z=6&p=37.773972;-122.431297;\"},{\"overlayName\":\"Ventusky - Temperature\",\"url\":\"https://gridded-forms-maps-v4.ventusky.com/?l=temperature-2m&lb=temperature&z=6&p=37.773972;-122.431297;\"}]"
    /// We will handle those cases accordingly.
    /// </summary>
    public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        if (objectType == typeof(int))
        {
            return Convert.ToInt32(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        if (objectType == typeof(string))
        {
            return reader.Value?.ToString();
        }

        if (objectType == typeof(bool))
        {
            return Convert.ToBoolean(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        if (reader.TokenType == JsonToken.StartObject)
        {
            return serializer.Deserialize(reader, objectType)!;
        }

        // A null token gives a null string here, and the null-forgiving operator then passes it on
        // to DeserializeObject.
        var value = serializer.Deserialize<string>(reader); // This will deserialize the inner 'value'.
        // The serializer's converters are passed along so that nested types keep their custom
        // handling. Other serializer settings are not carried into this second parse.
        return JsonConvert.DeserializeObject(value!, objectType, serializer.Converters?.ToArray() ?? Array.Empty<JsonConverter>());
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        // Only reading is supported; serializing a DefaultValue through this converter throws.
        throw new NotSupportedException();
    }
}
