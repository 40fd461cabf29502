/*
 * Converts between a JSON string of space-separated scope names and an LVCChatAccessScope array.
 * Both directions fail with JsonSerializationException rather than dropping a value: on read for a
 * non-string token, an empty scope or an unknown name, and on write for an empty array or an
 * unmapped enum value.
 */
using LanviTix.WinUI.Core.Enums;

using Newtonsoft.Json;

using System;
using System.Linq;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

/// <summary>
/// Serializes <see cref="LVCChatAccessScope"/> values as a space-separated JSON string.
/// </summary>
public sealed class LVCChatAccessScopeJsonConverter : JsonConverter<LVCChatAccessScope[]>
{
    public override LVCChatAccessScope[]? ReadJson(JsonReader reader, Type objectType, LVCChatAccessScope[]? existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        if (reader.TokenType != JsonToken.String || reader.Value is not string rawScope)
        {
            throw new JsonSerializationException("Invalid chat access scope at " + reader.Path + ".");
        }

        // Empty entries and surrounding spaces are dropped, so " chat.read  chat.write " yields
        // two tokens in order; a repeated name stays repeated.
        var scopeTokens = rawScope
            .Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        if (scopeTokens.Length == 0)
        {
            throw new JsonSerializationException("Chat access scope is empty at " + reader.Path + ".");
        }

        // The switch throws while ToArray runs, so reading stops at the first unknown token.
        return scopeTokens
            .Select(scope => scope switch
            {
                "chat.read" => LVCChatAccessScope.ChatRead,
                "chat.write" => LVCChatAccessScope.ChatWrite,
                _ => throw new JsonSerializationException($"Unknown chat access scope '{scope}' at {reader.Path}.")
            })
            .ToArray();
    }

    public override void WriteJson(JsonWriter writer, LVCChatAccessScope[] value, JsonSerializer serializer)
    {
        if (value is null || value.Length == 0)
        {
            throw new JsonSerializationException("Chat access scope cannot be empty.");
        }

        var rawScopeTokens = value.Select(scope => scope switch
        {
            LVCChatAccessScope.ChatRead => "chat.read",
            LVCChatAccessScope.ChatWrite => "chat.write",
            _ => throw new JsonSerializationException($"Unknown chat access scope: {scope}.")
        });

        // Writing ChatWrite then ChatRead gives "chat.write chat.read", in array order.
        writer.WriteValue(string.Join(" ", rawScopeTokens));
    }
}
