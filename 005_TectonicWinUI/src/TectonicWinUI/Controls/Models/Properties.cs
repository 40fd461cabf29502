/*
 * Holds the JSON palette properties and derives two enums from the name by case-insensitive
 * parsing, with fallbacks when parsing fails.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace TectonicWinUI.Controls.Models;

public class Properties : IProperties
{
    [JsonProperty("debug_desc")]
    public string? Description { get; set; }

    [JsonProperty("name")]
    public string? Name { get; set; }

    public PaletteMapTargetType MapTarget
    {
        get
        {
            // Two names that match no member are mapped by hand; any other unparsed name,
            // including null, gives None.
            return Enum.TryParse(Name, true, out PaletteMapTargetType result) ? result : Name switch
            {
                "spectrum_width" => PaletteMapTargetType.sw,
                "storm_relative_mean_velocity" => PaletteMapTargetType.storm_rel_vel,
                _ => PaletteMapTargetType.None
            };
        }
    }

    [JsonProperty("units")]
    public string? Units { get; set; }

    /// <summary>
    /// A null or unmatched name gives Unknown.
    /// </summary>
    public PerStationProductType PerStationProductType => Enum.TryParse(Name, true, out PerStationProductType result) ? result : PerStationProductType.Unknown;

}
