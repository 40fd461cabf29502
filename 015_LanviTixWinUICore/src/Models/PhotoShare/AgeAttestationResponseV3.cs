/*
 * Age attestation returned by the service. The status is read from its enum name, and unlike in
 * the request, the date of birth is parsed as a DateTimeOffset.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using System;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class AgeAttestationResponseV3
{
    [JsonProperty("status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public AgeAttestStatus Status { get; set; }

    [JsonProperty("attested_at")]
    public DateTimeOffset? AttestedAt { get; set; }

    [JsonProperty("date_of_birth")]
    public DateTimeOffset? DateOfBirth { get; set; }
}
