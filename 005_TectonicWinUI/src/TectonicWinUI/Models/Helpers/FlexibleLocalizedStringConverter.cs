/*
 * Lets a JSON string property hold either a plain string or an object of per-language strings, and
 * reduces it to a single text for the app's current language. The language code comes from
 * LocalizationHelper, and the converter only reads, never writes.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using LanviTix.WinUI.Core.Models;
using static System.Linq.Enumerable;
using static TectonicWinUI.Models.Helpers.LocalizationHelper;

namespace TectonicWinUI.Models.Helpers
{
    public class FlexibleLocalizedStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(string);
        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.String:
                    return (string?)reader.Value;

                case JsonToken.StartObject:
                    var jo = JObject.Load(reader);
                    var lang = CurrentAppLanguageTwoLetter;
                    // Keys match case-insensitively and only string values count. With language
                    // "nl" and {"de":"Hallo","EN":"Hello"} there is no nl entry, so the "en" step
                    // below returns "Hello".
                    if (jo.TryGetValue(lang, StringComparison.OrdinalIgnoreCase, out var token) && token.Type == JTokenType.String)
                        return (string?)token;
                    if (jo.TryGetValue("en", StringComparison.OrdinalIgnoreCase, out var en) && en.Type == JTokenType.String)
                        return (string?)en;
                    // As a last resort, returns the first string-valued property in document
                    // order, or null if there is none.
                    return jo.Properties().Select(p => p.Value).FirstOrDefault(v => v.Type == JTokenType.String)
                        ?.ToString();

                case JsonToken.Null:
                    return null;

                default:
                    // Skip consumes the whole unexpected token, including any nested array, so the
                    // reader stays positioned for the next property.
                    reader.Skip();
                    return null;
            }
        }
        public override bool CanWrite => false;
        public override void WriteJson(JsonWriter w, object? v, JsonSerializer s) => throw new NotSupportedException();
    }
}
