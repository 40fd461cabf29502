/*
 * Converts chat JSON values to and from .NET types: nullable timestamps that may arrive as epoch
 * milliseconds, date tokens or strings, and action names mapped to LVCAction. The message models
 * attach these converters per property, so the rules here decide which payloads fail
 * deserialization. Timestamps are returned and written in UTC.
 */
using System;
using System.Globalization;
using LanviTix.WinUI.Core.Enums.Messaging.Models;
using Newtonsoft.Json;

namespace LanviTix.Chat.WinUI.Classes;

public sealed class ChatTimestampJsonConverter : JsonConverter<DateTime?>
{
    public override DateTime? ReadJson(JsonReader reader, Type objectType, DateTime? existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        switch (reader.TokenType)
        {
            case JsonToken.Null:
                return null;
            // An integer token is read as Unix epoch milliseconds, so 1500 becomes a UTC time 1.5
            // seconds after the epoch.
            case JsonToken.Integer:
                return DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture)).UtcDateTime;
            // A date token may hold a DateTimeOffset or a DateTime depending on the serializer's
            // date parse handling, so both are accepted. A DateTime of unspecified kind is treated
            // as local time by ToUniversalTime.
            case JsonToken.Date when reader.Value is DateTimeOffset dateTimeOffset:
                return dateTimeOffset.UtcDateTime;
            case JsonToken.Date when reader.Value is DateTime dateTime:
                return dateTime.ToUniversalTime();
            case JsonToken.String when reader.Value is string text:
                return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).UtcDateTime;
            default:
                throw new JsonSerializationException($"Unsupported chat timestamp at {reader.Path}: {reader.TokenType}");
        }
    }

    public override void WriteJson(JsonWriter writer, DateTime? value, JsonSerializer serializer)
    {
        if (value == null)
        {
            writer.WriteNull();
            return;
        }

        writer.WriteValue(value.Value.ToUniversalTime());
    }
}

public sealed class LVCActionJsonConverter : JsonConverter<LVCAction>
{
    /// <summary>
    /// JSON null and empty strings both yield Unknown. Any other token type, or any action name not
    /// listed, throws, so a new server action fails the whole message instead of being ignored.
    /// </summary>
    public override LVCAction ReadJson(JsonReader reader, Type objectType, LVCAction existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
            return LVCAction.Unknown;

        if (reader.TokenType != JsonToken.String)
            throw new JsonSerializationException("Invalid chat message action at " + reader.Path + ".");

        return (reader.Value as string) switch
        {
            null or "" => LVCAction.Unknown,
            "message.create" => LVCAction.MessageCreate,
            "message.update" => LVCAction.MessageUpdate,
            "message.delete" => LVCAction.MessageDelete,
            "message.summary" => LVCAction.MessageSummary,
            var value => throw new JsonSerializationException($"Unknown chat message action '{value}' at {reader.Path}."),
        };
    }

    public override void WriteJson(JsonWriter writer, LVCAction value, JsonSerializer serializer)
    {
        // Unknown is written as JSON null, which ReadJson maps back to Unknown, so the pair
        // round-trips.
        writer.WriteValue(value switch
        {
            LVCAction.Unknown => (string?)null,
            LVCAction.MessageCreate => "message.create",
            LVCAction.MessageUpdate => "message.update",
            LVCAction.MessageDelete => "message.delete",
            LVCAction.MessageSummary => "message.summary",
            _ => throw new JsonSerializationException($"Unknown chat message action: {value}."),
        });
    }
}
