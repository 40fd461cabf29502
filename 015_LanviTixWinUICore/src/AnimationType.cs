namespace LanviTix.WinUI.Core;

/// <summary>
/// Values are implicit ordinals, so inserting or reordering members shifts every later number;
/// NoAnimation is pinned at 999.
/// </summary>
public enum AnimationType {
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
    NoAnimation = 999,
}
