/*
 * Layer identifiers with Unknown pinned to -1, so road_weather is 0 and each later member counts
 * up implicitly to meteorology_notes at 34; an unset value reads as road_weather.
 */
namespace LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

public enum AcmeLayerIdV3Type {
    Unknown = -1,
    road_weather,
    winds,
    air_quality,
    temp_markers,
    clouds,
    weather_alerts,
    hurricane_tracker,
    fronts,
    photos,
    aviation,
    storm_chasers,
    live_cameras,
    earthquakes,
    power_outages,
    wildfires,
    droughts,
    avalanche_dangers,
    /// <summary>
    /// The outlook members run day 1 to day 8 and are numbered 17 through 31; inserting one here
    /// shifts hail and the two members after it.
    /// </summary>
    spc_outlook_day_1_categorical,
    spc_outlook_day_1_tornado,
    spc_outlook_day_1_wind,
    spc_outlook_day_1_hail,
    spc_outlook_day_2_categorical,
    spc_outlook_day_2_tornado,
    spc_outlook_day_2_wind,
    spc_outlook_day_2_hail,
    spc_outlook_day_3_categorical,
    spc_outlook_day_3_probabilistic,
    spc_outlook_day_4_probabilistic,
    spc_outlook_day_5_probabilistic,
    spc_outlook_day_6_probabilistic,
    spc_outlook_day_7_probabilistic,
    spc_outlook_day_8_probabilistic,
    /// <summary>
    /// This hail (32) is a separate member from the outlook hail members at 20 and 24.
    /// </summary>
    hail,
    mesoscale_discussions,
    meteorology_notes
}
