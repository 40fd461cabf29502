/*
 * Extends the update request with the server-owned account fields, so one object carries both the
 * editable and the read-only profile data.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProfileResponse : PhotoShareProfilePartialUpdateRequest
{
    [JsonProperty("account_id")]
    public string AccountId { get; set; }

    [JsonProperty("publisher_id")]
    public string PublisherId { get; set; }

    [JsonProperty("is_muted")]
    public bool IsMuted { get; set; }

    [JsonProperty("enabled")]
    public bool IsEnabled { get; set; }

    [JsonProperty("created_at")]
    public string CreatedAt { get; set; }

    [JsonProperty("deleted_at")]
    public string DeletedAt { get; set; }

    /// <summary>
    /// Only null counts as missing, so LegalAgeConfirmed false together with a handle and an
    /// agreement date returns false.
    /// </summary>
    public bool ContainMissingFields()
    {
        return SocialHandle is null || LegalAgeConfirmed is null || TouAgreedAt is null;
    }
}
