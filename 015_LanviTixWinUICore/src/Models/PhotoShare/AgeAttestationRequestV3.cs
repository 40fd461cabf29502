/*
 * Age attestation sent in profile requests. The status is written as its enum name through
 * StringEnumConverter. The attestation time and the date of birth, a plain string here, are
 * omitted when null.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class AgeAttestationRequestV3
{
    [JsonProperty("attestation")]
    [JsonConverter(typeof(StringEnumConverter))]
    public AgeAttestStatus Attestation { get; set; }

    [JsonProperty("attested_at", NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? AttestedAt { get; set; }

    [JsonProperty("date_of_birth", NullValueHandling = NullValueHandling.Ignore)]
    public string? DateOfBirth { get; set; }
}
