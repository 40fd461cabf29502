using LanviTix.WinUI.Core.Attributes;

namespace LanviTix.WinUI.Core.Enums;

/// <summary>
/// Several codes share one GraphicName, and a leading "n" marks the night form. Night variants of
/// some kinds, such as Haze, RainSnow, Blizzard and Cold, map to the same name as the day form,
/// while others have a separate Night name.
/// </summary>
public enum GraphicNameType {
    [GraphicName("Unknown")] None,
    [GraphicName("Blizzard")] blizzard,
    [GraphicName("Blizzard")] nblizzard,
    [GraphicName("Cold")] cold,
    [GraphicName("Cold")] ncold,
    [GraphicName("Fair")] skc,
    [GraphicName("FairNight")] nskc,
    [GraphicName("FewClouds")] few,
    [GraphicName("FewCloudsNight")] nfew,
    [GraphicName("Haze")] fg,
    [GraphicName("Haze")] smoke,
    [GraphicName("Haze")] fu,
    [GraphicName("Haze")] dust,
    [GraphicName("Haze")] mist,
    [GraphicName("Haze")] sctfg,
    [GraphicName("Haze")] hz,
    [GraphicName("Haze")] du,
    [GraphicName("Haze")] nfg,
    [GraphicName("Haze")] nbknfg,
    [GraphicName("Haze")] ndu,
    [GraphicName("Haze")] nfu,
    [GraphicName("Hot")] hot,
    [GraphicName("MostlyCloudy")] bkn,
    [GraphicName("MostlyCloudyNight")] nbkn,
    [GraphicName("PartlyCloudy")] sct,
    [GraphicName("PartlyCloudyNight")] nsct,
    [GraphicName("Overcast")] ovc,
    [GraphicName("OvercastNight")] novc,
    [GraphicName("RainSnow")] fzra,
    [GraphicName("RainSnow")] mix,
    [GraphicName("RainSnow")] fzra_sn,
    [GraphicName("RainSnow")] rasn,
    [GraphicName("RainSnow")] ra_sn,
    [GraphicName("RainSnow")] fzrara,
    [GraphicName("RainSnow")] ra_fzra,
    [GraphicName("RainSnow")] nfzra,
    [GraphicName("RainSnow")] nmix,
    [GraphicName("RainSnow")] nfzra_sn,
    [GraphicName("RainSnow")] nrasn,
    [GraphicName("RainSnow")] nra_sn,
    [GraphicName("RainSnow")] nra_fzra,
    [GraphicName("RainIcePellets")] ip,
    [GraphicName("RainIcePellets")] snip,
    [GraphicName("RainIcePellets")] raip,
    [GraphicName("RainIcePellets")] nip,
    [GraphicName("RainIcePellets")] nsnip,
    [GraphicName("RainIcePellets")] nraip,
    [GraphicName("RainNoCloud")] shra,
    [GraphicName("RainNoCloud")] ra,
    [GraphicName("RainNoCloud")] ra1,
    [GraphicName("RainNoCloud")] minus_ra,
    [GraphicName("RainNoCloud")] nshra,
    [GraphicName("RainNoCloud")] nra1,
    [GraphicName("RainNoCloud")] nra,
    [GraphicName("ShowersInVicinity")] hi_shwrs,
    [GraphicName("ShowersInVicinity")] hishwrs,
    [GraphicName("ShowersInVicinityNight")] hi_nshwrs,
    [GraphicName("ShowersInVicinityNight")] hinshwrs,
    [GraphicName("Snow")] sn,
    [GraphicName("SnowNight")] nsn,
    [GraphicName("Thunderstorm")] tsra,
    /// <summary>
    /// The only member with no GraphicName attribute, so any lookup of that attribute finds nothing
    /// here.
    /// </summary>
    scttsra,
    [GraphicName("ThunderstormNight")] ntsra,
    [GraphicName("ThunderstormNight")] nscttsra,
    [GraphicName("ThunderstormInVicinity")] hi_tsra,
    [GraphicName("ThunderstormInVicinity")] hitsra,
    [GraphicName("ThunderstormInVicinityNight")] hi_ntsra,
    [GraphicName("ThunderstormInVicinityNight")] hintsra,
    [GraphicName("FunnelCloud")] fc,
    /// <summary>
    /// These codes all share the FunnelCloud graphic.
    /// </summary>
    [GraphicName("FunnelCloud")] nsvrtsra,
    [GraphicName("FunnelCloud")] tor,
    [GraphicName("FunnelCloud")] ntor,
    [GraphicName("FunnelCloud")] nfc,
    [GraphicName("Windy")] wind,
    [GraphicName("Windy")] wind_bkn,
    [GraphicName("Windy")] wind_ovc,
    [GraphicName("Windy")] wind_sct,
    [GraphicName("Windy")] wind_skc,
    [GraphicName("WindyNight")] nwind,
    [GraphicName("WindyNight")] nwind_bkn,
    [GraphicName("WindyNight")] nwind_ovc,
    [GraphicName("WindyNight")] nwind_sct,
    [GraphicName("WindyNight")] nwind_skc,
    /// <summary>
    /// Sunrise and Sunset are not weather codes, and each has its own graphic.
    /// </summary>
    [GraphicName("Sunrise")] Sunrise,
    [GraphicName("Sunset")] Sunset
}
