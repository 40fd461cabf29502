/*
 * Chat profile returned by the service: account, handle, age attestation, terms agreement time,
 * standing, mute and enabled flags, timestamps and per-property details.
 */
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Models.PhotoShare;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCProfileResponse
{
    [JsonProperty("account_id")]
    public string AccountId { get; set; }

    /// <summary>
    /// With NullValueHandling.Ignore, a JSON null also leaves this property unassigned on read.
    /// </summary>
    [JsonProperty("social_handle", NullValueHandling = NullValueHandling.Ignore)]
    public string? SocialHandle { get; set; }

    [JsonProperty("age_attestation")]
    public AgeAttestationResponseV3? AgeAttestation { get; set; }

    [JsonProperty("tou_agreed_at")]
    public DateTimeOffset? TouAgreedAt { get; set; }

    /// <summary>
    /// LVCStandingJsonConverter yields null for a missing, non-string or unrecognised standing
    /// instead of failing the whole response.
    /// </summary>
    [JsonProperty("standing")]
    [JsonConverter(typeof(LVCStandingJsonConverter))]
    public LVCStanding? Standing { get; set; }

    [JsonProperty("is_muted")]
    public bool IsMuted { get; set; }

    [JsonProperty("enabled")]
    public bool IsEnabled { get; set; }

    [JsonProperty("created_at")]
    public DateTimeOffset CreatedAt { get; set; }

    [JsonProperty("deleted_at")]
    public DateTimeOffset? DeletedAt { get; set; }

    [JsonProperty("details")]
    public List<PropertyDetailsV3>? Details { get; set; }
}
