/*
 * Carries the profile fields a client may change; with default null handling, unset properties are
 * still written as JSON null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProfilePartialUpdateRequest
{
    [JsonProperty("social_handle")]
    public string SocialHandle { get; set; }

    [JsonProperty("legal_age_confirmed")]
    public bool? LegalAgeConfirmed { get; set; }

    [JsonProperty("tou_agreed_at")]
    public string TouAgreedAt { get; set; }
}
