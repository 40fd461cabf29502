/*
 * Maps a feature collection whose features carry only a type, an id and a title/content pair. With
 * NullValueHandling.Ignore, null values are neither written on output nor assigned on input, so
 * such properties keep their current value.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Poweroutage;

public class PoweroutageFeature
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string Type { get; set; }

    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string Id { get; set; }

    [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
    public PoweroutageProperties Properties { get; set; }
}

public class PoweroutageProperties
{
    /// <summary>
    /// Title is read from display_title, not from title.
    /// </summary>
    [JsonProperty("display_title", NullValueHandling = NullValueHandling.Ignore)]
    public string Title { get; set; }

    [JsonProperty("content", NullValueHandling = NullValueHandling.Ignore)]
    public string Content { get; set; }
}

public class PoweroutageFeatureCollection
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string Type { get; set; }

    [JsonProperty("features", NullValueHandling = NullValueHandling.Ignore)]
    public List<PoweroutageFeature> Features { get; set; }
}
