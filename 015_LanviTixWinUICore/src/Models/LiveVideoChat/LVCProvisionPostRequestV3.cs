/*
 * Provisioning request that adds an optional social handle, omitted when null, to the partial
 * update fields.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCProvisionPostRequestV3 : LVCPartialUpdateRequestV3
{
    [JsonProperty("social_handle", NullValueHandling = NullValueHandling.Ignore)]
    public string? SocialHandle { get; set; }
}
