/*
 * Reads a vote and its time; if the Timestamp key is absent, the field stays DateTime.MinValue.
 */
using LanviTix.WinUI.Core.Enums.PhotoShare;

using Newtonsoft.Json;

using System;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PhotoShareVoteResponse
{
    [JsonProperty("Vote")]
    public PhotoShareVote Vote;

    [JsonProperty("Timestamp")]
    public DateTime Timestamp = DateTime.MinValue;
}
