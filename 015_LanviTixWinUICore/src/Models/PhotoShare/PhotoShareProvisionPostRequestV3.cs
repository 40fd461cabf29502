/*
 * Provisioning request that adds a social handle, written even when null because no null handling
 * is set.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProvisionPostRequestV3 : PhotoShareProfilePartialUpdateRequestV3
{
    [JsonProperty("social_handle")]
    public string SocialHandle { get; set; }
}
