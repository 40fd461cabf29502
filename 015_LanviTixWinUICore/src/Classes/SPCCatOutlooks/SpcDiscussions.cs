/*
 * Receives per-day discussion text from JSON through Newtonsoft.Json, mapping the keys day1
 * through day8 onto eight string properties.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Classes.SPCCatOutlooks;

public class SpcDiscussions
{
    /// <summary>
    /// A key that is missing from the JSON leaves its property null, since no defaults are set.
    /// </summary>
    [JsonProperty("day1")]
    public string Day1Discussion { get; set; }

    [JsonProperty("day2")]
    public string Day2Discussion { get; set; }

    [JsonProperty("day3")]
    public string Day3Discussion { get; set; }

    [JsonProperty("day4")]
    public string Day4Discussion { get; set; }

    [JsonProperty("day5")]
    public string Day5Discussion { get; set; }

    [JsonProperty("day6")]
    public string Day6Discussion { get; set; }

    [JsonProperty("day7")]
    public string Day7Discussion { get; set; }

    [JsonProperty("day8")]
    public string Day8Discussion { get; set; }

}
