/*
 * Holds the display text of one historical hurricane's detail record, with each value read from a
 * JSON key prefixed with display_. HistoricalHurricane keeps one of these in its DisplayDetail
 * property, which the serializer skips, so this object is filled separately.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.HistoricalHurricane;

public class HistHurricaneDetail
{
    /// <summary>
    /// Only Id and Name are declared non-nullable; every other field may be null when its key is
    /// absent.
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("display_name")]
    public string Name { get; set; }

    [JsonProperty("display_title")]
    public string? Title { get; set; }

    [JsonProperty("display_title_alt")]
    public string? AlternateTitle { get; set; }

    [JsonProperty("display_phenomenon")]
    public string? Phenomenon { get; set; }

    [JsonProperty("display_discussion")]
    public string? Discussion { get; set; }

    [JsonProperty("display_location")]
    public string? Location { get; set; }

    [JsonProperty("display_winds")]
    public string? Winds { get; set; }

    [JsonProperty("display_gusts")]
    public string? Gusts { get; set; }

    [JsonProperty("display_heading")]
    public string? Heading { get; set; }

    [JsonProperty("display_groundspeed")]
    public string? Groundspeed { get; set; }

    [JsonProperty("display_pressure")]
    public string? Pressure { get; set; }

    [JsonProperty("display_date")]
    public string? Date { get; set; }

    [JsonProperty("display_date_noaa")]
    public string? NoaaDate { get; set; }
}
