/*
 * Result of chat provisioning: a status string, the assigned social handle, the chat access grant
 * and an optional list of validation errors.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

/// <summary>
/// This response contains the initial chat token.
/// </summary>
public class LVCProvisionResponse
{
    [JsonProperty("provisioning_status")]
    public string ProvisioningStatus { get; set; }

    [JsonProperty("social_handle")]
    public string SocialHandle { get; set; }

    [JsonProperty("chat_access")]
    public LVCChatAccess ChatAccess { get; set; }

    [JsonProperty("errors")]
    public List<LVCProvisionValidationError>? Errors { get; set; }
}
