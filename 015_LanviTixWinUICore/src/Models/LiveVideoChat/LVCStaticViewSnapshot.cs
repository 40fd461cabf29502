/*
 * Snapshot of a chat room's messages, with a generation time, refresh and staleness intervals in
 * seconds, a window value and a count. All properties are init-only, so they are set by the
 * serializer or an initializer.
 */
using LanviTix.Chat.WinUI.Classes;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCStaticViewSnapshot
{
    [JsonProperty("room")]
    public string Room { get; init; } = "";

    [JsonProperty("window")]
    public int Window { get; init; }

    [JsonProperty("generated_at")]
    public DateTimeOffset GeneratedAt { get; init; }

    [JsonProperty("refresh_seconds")]
    public int RefreshSeconds { get; init; }

    [JsonProperty("stale_after_seconds")]
    public int StaleAfterSeconds { get; init; }

    [JsonProperty("count")]
    public int Count { get; init; }

    [JsonProperty("messages")]
    public List<LVCMessage> Messages { get; init; } = [];
}
