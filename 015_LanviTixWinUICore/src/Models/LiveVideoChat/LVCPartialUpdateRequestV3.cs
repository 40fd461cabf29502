/*
 * Body of a partial profile update. Both fields are left out of the JSON when null, so only the
 * values a caller sets are sent.
 */
using LanviTix.WinUI.Core.Models.PhotoShare;

using Newtonsoft.Json;

using System;

namespace LanviTix.WinUI.Core.Models.LiveVideoChat;

public class LVCPartialUpdateRequestV3
{
    [JsonProperty("age_attestation", NullValueHandling = NullValueHandling.Ignore)]
    public AgeAttestationRequestV3? AgeAttestation { get; set; }

    [JsonProperty("tou_agreed_at", NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? TouAgreedAt { get; set; }
}
