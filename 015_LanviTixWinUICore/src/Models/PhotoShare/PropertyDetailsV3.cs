/*
 * One named profile property, with its value, whether it is valid, and the requirement it must
 * meet.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public class PropertyDetailsV3
{
    [JsonProperty("name")]
    public string? Name { get; set; }
    [JsonProperty("value")]
    public string? Value { get; set; }
    [JsonProperty("is_valid")]
    public bool IsValid { get; set; }
    [JsonProperty("requirement")]
    public string? Requirement { get; set; }
}
