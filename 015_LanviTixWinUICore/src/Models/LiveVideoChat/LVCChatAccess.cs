/*
 * Carries a chat access grant: a credential string, its token type, a lifetime in seconds and the
 * granted scopes. LVCChatAccessScopeJsonConverter turns the scopes from one space-separated string
 * into an array.
 */
using LanviTix.WinUI.Core.Enums;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCChatAccess
{
    [JsonProperty("credential")]
    public string Credential { get; set; }

    [JsonProperty("token_type")]
    public string TokenType { get; set; }

    [JsonProperty("expires_in")]
    public int ExpirationTimeInSeconds { get; set; }

    [JsonProperty("scope")]
    [JsonConverter(typeof(LVCChatAccessScopeJsonConverter))]
    public LVCChatAccessScope[] Scope { get; set; }

    [JsonProperty("scope_denied")]
    public Dictionary<string, string>? ScopeDenied { get; set; }
}
