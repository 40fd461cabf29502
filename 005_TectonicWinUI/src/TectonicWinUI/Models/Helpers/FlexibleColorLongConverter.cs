/*
 * Reads a long or long? colour value from JSON that may arrive as an integer, a float, or a hex or
 * decimal string, and returns null or 0 for null or empty input. Writing is turned off, so
 * serialization takes the default path.
 */
using System;
using Newtonsoft.Json;

namespace TectonicWinUI.Models.Helpers
{
    // Server may emit hover_swatch_color as a JSON number (decimal Long) OR as a
    // quoted hex string (e.g. "0xACF35C0B"). Accept both.
    public class FlexibleColorLongConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) =>
            objectType == typeof(long) || objectType == typeof(long?);

        /// <summary>
        /// Returns a boxed long that depends on the token type. A malformed hex string makes
        /// Convert.ToInt64 throw a FormatException, and any other token, such as an object or a
        /// boolean, raises JsonSerializationException.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Integer:
                    return Convert.ToInt64(reader.Value);
                case JsonToken.Float:
                    return Convert.ToInt64(reader.Value); // shouldn't usually happen
                case JsonToken.String:
                    var s = ((string?)reader.Value)?.Trim();
                    if (string.IsNullOrEmpty(s)) return Default(objectType);
                    // accept "#rrggbb" or "0xRRGGBB" or "rrggbbaa"
                    if (s.StartsWith("#"))
                        return Convert.ToInt64(s.Substring(1), 16);
                    if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                        return Convert.ToInt64(s.Substring(2), 16);
                    // Decimal is tried before bare hex, so an all-digit string like "12345678"
                    // becomes 12345678, while "ff00aa" fails TryParse and is read as hex,
                    // 16711850.
                    if (long.TryParse(s, out var asLong))
                        return asLong;
                    return Convert.ToInt64(s, 16);
                case JsonToken.Null:
                    return Default(objectType);
                default:
                    throw new JsonSerializationException($"Unexpected token {reader.TokenType} for hover_swatch_color.");
            }
        }

        /// <summary>
        /// Keeps the nullable contract: long? targets get null and plain long targets get 0.
        /// </summary>
        private static object Default(Type t) => t == typeof(long?) ? (object?)null : 0L;
        public override bool CanWrite => false;
        public override void WriteJson(JsonWriter w, object? v, JsonSerializer s) => throw new NotSupportedException();
    }
}
