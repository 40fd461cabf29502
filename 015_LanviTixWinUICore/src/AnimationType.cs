namespace LanviTix.WinUI.Core;

/// <summary>
/// Values are implicit ordinals, so inserting or reordering members shifts every later number;
/// NoAnimation is pinned at 999.
/// </summary>
public enum AnimationType {
    /// <summary>
    /// Not known (nothing usable stored); counts as nothing selected.
    /// </summary>
    Unknown = -1,
    Radar,
    deprecated_hd_radar,
    TempMap,
    HdRadar,
    PerStation,
    Historical,
    Echotops,
    IntegratedLiquid,
    HydrometeorClassificationHybrid,
    RadarForecast,
    StormTotalAccumulation,
    PastHourAccumulation,
    PrecipitationRate,
    SatelliteImagery,
    CompositeRadar,
    MesoscaleG18M1,
    MesoscaleG18M2,
    MesoscaleG19M1,
    MesoscaleG19M2,
    // Variants the map engine animates with their own frame timing.
    Velocity,
    ClassicRadarCoupled,
    ClassicRadarHistorical,
    HDRadarCoupled,
    HDRadarHistorical,
    MesoscaleSatelliteVisible,
    MesoscaleSatelliteInfared,
    MesoscaleSatelliteVapor,
    MesoscaleSatelliteRgb,
    /// <summary>
    /// The shared image always animates the weather pattern (no zip of frames).
    /// </summary>
    AlwaysAnimateWeatherPattern,
    NoAnimation = 999,
}
