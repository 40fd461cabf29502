/*
 * Defines the data models for chat payloads read and written with Newtonsoft.Json: messages, pages
 * of messages, reaction summaries, typing updates and message versions. Timestamps and actions go
 * through the converters in ChatTimestampJsonConverter.cs, so their accepted formats are set
 * there. Most properties use NullValueHandling.Ignore, so a JSON null or missing key leaves the
 * initializer value. That is why strings default to empty and collections to new empty instances
 * rather than null.
 */
using LanviTix.WinUI.Core.Enums.Messaging.Models;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace LanviTix.Chat.WinUI.Classes;

public class LVCMessage {
    [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
    public string? Text { get; init; }
    [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(ChatTimestampJsonConverter))]
    public DateTime? Timestamp { get; init; }
    /// <summary>
    /// With NullValueHandling.Ignore, a JSON null action is skipped before the converter runs, so
    /// Action keeps its enum default. A non-null value goes through LVCActionJsonConverter, and an
    /// unlisted name throws.
    /// </summary>
    [JsonProperty("action", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(LVCActionJsonConverter))]
    public LVCAction Action { get; init; }
    [JsonProperty("reactions", NullValueHandling = NullValueHandling.Ignore)]
    public LVCMessageReactionSummary? Reactions { get; init; }

    [JsonProperty("serial", NullValueHandling = NullValueHandling.Ignore)]
    public string Serial { get; init; } = "";
    [JsonProperty("clientId", NullValueHandling = NullValueHandling.Ignore)]
    public string ClientId { get; init; } = "";
    [JsonProperty("userClaim", NullValueHandling = NullValueHandling.Ignore)]
    public string UserClaim { get; init; } = "";
    /// <summary>
    /// A missing or null "version" key keeps this empty instance rather than null.
    /// </summary>
    [JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
    public LVCMessageVersion Version { get; init; } = new();
    [JsonProperty("metadata", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, object> Metadata { get; init; } = new();
    [JsonProperty("headers", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, object> Headers { get; init; } = new();
}

public class LVCMessagePage {
    /// <summary>
    /// Nullable so that an absent flag stays distinguishable from false.
    /// </summary>
    [JsonProperty("hasNext", NullValueHandling = NullValueHandling.Ignore)]
    public bool? HasNext { get; init; }

    [JsonProperty("isLast", NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsLast { get; init; }

    [JsonProperty("items", NullValueHandling = NullValueHandling.Ignore)]
    public List<LVCMessage> Items { get; init; } = new();

    [JsonProperty("clipped", NullValueHandling = NullValueHandling.Ignore)]
    public bool? Clipped { get; init; }

    /// <summary>
    /// Not part of the JSON; it is only set by code during object initialization.
    /// </summary>
    [JsonIgnore]
    public bool IsConversationMissing { get; init; }
}

/// <summary>
/// The three dictionaries share one shape: each key maps to a total and the client ids behind it.
/// Item properties are settable, so entries can be changed after deserialization.
/// </summary>
public class LVCMessageReactionSummary {
    [JsonProperty("clipped", NullValueHandling = NullValueHandling.Ignore)]
    public bool? Clipped { get; init; }
    [JsonProperty("unique", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, LVCMessageReactionSummaryItem> Unique { get; init; } = new();
    [JsonProperty("distinct", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, LVCMessageReactionSummaryItem> Distinct { get; init; } = new();
    [JsonProperty("multiple", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, LVCMessageReactionSummaryItem> Multiple { get; init; } = new();
}

public class LVCMessageReactionSummaryItem {
    [JsonProperty("total", NullValueHandling = NullValueHandling.Ignore)]
    public int Total { get; set; }
    [JsonProperty("clientIds", NullValueHandling = NullValueHandling.Ignore)]
    public List<string> ClientIds { get; set; } = new();
}

public class LVCMessageReactionSummaryEvent {
    [JsonProperty("serial", NullValueHandling = NullValueHandling.Ignore)]
    public string Serial { get; init; } = "";
    [JsonProperty("reactions", NullValueHandling = NullValueHandling.Ignore)]
    public LVCMessageReactionSummary Reactions { get; init; } = new();
}

/// <summary>
/// Pairs a message serial with one reaction summary item. The primary constructor parameters only
/// seed the settable properties, which may be reassigned later.
/// </summary>
public class LVCMessageReactionSummaryItemSerial(string MessageSerial, LVCMessageReactionSummaryItem MessageReactionSummary) {
    public string MessageSerial { get; set; } = MessageSerial;
    public LVCMessageReactionSummaryItem MessageReactionSummary { get; set; } = MessageReactionSummary;
}

/// <summary>
/// Type and Change have no NullValueHandling, so a JSON null is assigned as is instead of keeping
/// the default. The two arrays keep their empty defaults on null.
/// </summary>
public class LVCMessageTypingInfo {
    [JsonProperty("type")]
    public string Type { get; set; } = string.Empty;
    [JsonProperty("change")]
    public LVCTypingChange? Change { get; set; }
    [JsonProperty("currentlyTyping", NullValueHandling = NullValueHandling.Ignore)]
    public string[] CurrentlyTyping { get; set; } = System.Array.Empty<string>();
    [JsonProperty("currentTypers", NullValueHandling = NullValueHandling.Ignore)]
    public LVCTypingMember[] CurrentTypers { get; set; } = System.Array.Empty<LVCTypingMember>();
}

public class LVCTypingMember {
    [JsonProperty("userClaim")]
    public string? UserClaim { get; set; }
    [JsonProperty("clientId")]
    public string ClientId { get; set; } = string.Empty;
}

public class LVCTypingChange {
    [JsonProperty("userClaim")]
    public string? UserClaim { get; set; }
    [JsonProperty("type")]
    public string Type { get; set; } = string.Empty;
    [JsonProperty("clientId")]
    public string ClientId { get; set; } = string.Empty;
}

public class LVCMessageVersion {
    [JsonProperty("serial", NullValueHandling = NullValueHandling.Ignore)]
    public string Serial { get; init; } = "";

    [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(ChatTimestampJsonConverter))]
    public DateTime? Timestamp { get; init; }

    [JsonProperty("clientId", NullValueHandling = NullValueHandling.Ignore)]
    public string? ClientId { get; init; }

    [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
    public string? Description { get; init; }

    /// <summary>
    /// Unlike message metadata, version metadata holds string values and stays null when absent.
    /// </summary>
    [JsonProperty("metadata", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, string>? Metadata { get; init; }
}
