/*
 * Reads a nullable enum tolerantly: null or undefined tokens give null, and a string must match a
 * defined member name case-insensitively. An integer must be a defined value, and any other token
 * falls back to UnknownValue. Writing emits the member name as a string, or null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class UnknownEnumConverter<TEnum> : JsonConverter<TEnum?>
    where TEnum : struct, Enum
{
    public override TEnum? ReadJson(
        JsonReader reader,
        Type objectType,
        TEnum? existingValue,
        bool hasExistingValue,
        JsonSerializer serializer)
    {
        if (reader.TokenType is JsonToken.Null or JsonToken.Undefined)
        {
            return null;
        }

        if (reader.TokenType == JsonToken.String)
        {
            var stringValue = reader.Value?.ToString();

            // Enum.TryParse also accepts numeric text, so "2" passes only if 2 is a defined value;
            // "foo" and blank strings give UnknownValue.
            return TryParseDefinedEnum(stringValue, out var parsedEnum)
                ? parsedEnum
                : UnknownValue;
        }

        if (reader.TokenType == JsonToken.Integer)
        {
            try
            {
                var intValue = Convert.ToInt64(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
                var convertedEnum = (TEnum)Enum.ToObject(typeof(TEnum), intValue);
                return Enum.IsDefined(typeof(TEnum), convertedEnum)
                    ? convertedEnum
                    : UnknownValue;
            }
            catch
            {
                return UnknownValue;
            }
        }

        if (reader.TokenType is JsonToken.StartObject or JsonToken.StartArray)
        {
            // Consumes the nested object or array so the outer read resumes after it.
            reader.Skip();
        }

        return UnknownValue;
    }

    public override void WriteJson(
        JsonWriter writer,
        TEnum? value,
        JsonSerializer serializer)
    {
        if (value is null)
        {
            writer.WriteNull();
            return;
        }

        writer.WriteValue(value.Value.ToString());
    }

    private static bool TryParseDefinedEnum(string? value, out TEnum result)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            result = default;
            return false;
        }

        return Enum.TryParse(value, ignoreCase: true, out result) &&
               Enum.IsDefined(typeof(TEnum), result);
    }

    /// <summary>
    /// Recomputed on each use; an enum with no member spelled Unknown in any case falls back to
    /// default(TEnum).
    /// </summary>
    private static TEnum UnknownValue =>
        TryParseDefinedEnum("Unknown", out var unknown) ? unknown : default;
}
