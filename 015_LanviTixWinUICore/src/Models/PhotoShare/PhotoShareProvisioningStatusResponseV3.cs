/*
 * Reads the provisioning state and the social handle; StringEnumConverter maps the JSON string to
 * the enum member by name rather than expecting a number.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProvisioningStatusResponseV3
{
    [JsonProperty("provisioning_status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public PhotoShareProvisioningStatus ProvisioningStatus { get; set; }

    [JsonProperty("social_handle")]
    public string SocialHandle { get; set; }
}
