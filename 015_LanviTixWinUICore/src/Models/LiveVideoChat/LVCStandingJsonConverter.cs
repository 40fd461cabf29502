/*
 * Maps the standing strings none, restricted and banned to LVCStanding and back. On read, any
 * other value becomes null rather than an error.
 */
using LanviTix.WinUI.Core.Enums;

using Newtonsoft.Json;

using System;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public sealed class LVCStandingJsonConverter : JsonConverter<LVCStanding?>
{
    public override LVCStanding? ReadJson(JsonReader reader, Type objectType, LVCStanding? existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        // Skip moves past a whole object or array to its closing token. That token is not a
        // string, so the method returns null with the reader positioned after the value.
        if (reader.TokenType is JsonToken.StartObject or JsonToken.StartArray)
        {
            reader.Skip();
        }

        if (reader.TokenType != JsonToken.String)
        {
            return null;
        }

        return reader.Value switch
        {
            "none" => LVCStanding.None,
            "restricted" => LVCStanding.Restricted,
            "banned" => LVCStanding.Banned,
            _ => null
        };
    }

    public override void WriteJson(JsonWriter writer, LVCStanding? value, JsonSerializer serializer)
    {
        // A null standing is written as JSON null, and an enum value outside the three named ones
        // throws.
        writer.WriteValue(value switch
        {
            LVCStanding.None => "none",
            LVCStanding.Restricted => "restricted",
            LVCStanding.Banned => "banned",
            null => null,
            _ => throw new JsonSerializationException($"Unknown chat profile standing: {value}.")
        });
    }
}
