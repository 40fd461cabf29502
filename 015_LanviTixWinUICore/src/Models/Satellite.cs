/*
 * Satellite entry read from JSON, mapping display_name to Name and orbit_url to Url.
 */
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models;

public class Satellite : ISatellite
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("display_name")]
    public string Name { get; set; }

    [JsonProperty("orbit_url")]
    public string Url { get; set; }
}
