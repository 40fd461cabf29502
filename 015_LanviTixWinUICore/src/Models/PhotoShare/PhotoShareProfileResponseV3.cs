/*
 * Models the V3 profile with typed timestamps and an age attestation object, and
 * ContainMissingFields decides whether required data is still absent.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProfileResponseV3
{
    [JsonProperty("account_id")]
    public string AccountId { get; set; }

    [JsonProperty("publisher_id")]
    public string PublisherId { get; set; }

    [JsonProperty("is_muted")]
    public bool IsMuted { get; set; }

    [JsonProperty("enabled")]
    public bool IsEnabled { get; set; }

    /// <summary>
    /// CreatedAt is not nullable, so a payload without created_at leaves it at
    /// default(DateTimeOffset).
    /// </summary>
    [JsonProperty("created_at")]
    public DateTimeOffset CreatedAt { get; set; }

    [JsonProperty("deleted_at")]
    public DateTimeOffset? DeletedAt { get; set; }

    [JsonProperty("social_handle")]
    public string SocialHandle { get; set; }

    [JsonProperty("age_attestation")]
    public AgeAttestationResponseV3? AgeAttestation { get; set; }

    [JsonProperty("tou_agreed_at")]
    public DateTimeOffset? TouAgreedAt { get; set; }

    [JsonProperty("details")]
    public List<PropertyDetailsV3>? Details { get; set; }

    /// <summary>
    /// The || chain short-circuits, so Status is read only when AgeAttestation is non-null. An
    /// attestation whose status is not_provided counts as missing even though the object exists.
    /// </summary>
    public bool ContainMissingFields()
    {
        return SocialHandle is null || TouAgreedAt is null || AgeAttestation is null || AgeAttestation.Status is AgeAttestStatus.not_provided;
    }
}
