/*
 * Carries a V3 profile update that leaves null properties out of the JSON, so only fields that
 * were set are sent.
 */
using Newtonsoft.Json;

using System;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareProfilePartialUpdateRequestV3
{
    [JsonProperty("age_attestation", NullValueHandling = NullValueHandling.Ignore)]
    public AgeAttestationRequestV3 AgeAttestation { get; set; }

    [JsonProperty("tou_agreed_at", NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? TouAgreedAt { get; set; }
}
