namespace LanviTix.WinUI.Core.Enums.ToastPush;

/// <summary>
/// Sources of toast alerts; None means no source.
/// </summary>
public enum ToastAlertType {
    None,
    Nws,
    Rain,
    Lightning,
    Hurricane,
    Earthquake,
    Video,
    Aqi,
    Aus,
    Avalanche,
    Can,
    Hermes,
    Hotspot,
    Icy,
    Mex,
    Nwem,
    UK,
    Webvideo,
    Hail,
    SPC_MCD,
    METNOTE,
    // Push kinds the app handles by name (parsed like the others from the payload's type).
    UrlBased,
    DetailNoMap,
    WeatherLocation,
    PowerOutage,
    EmergencyContact,
    TipAvailability,
    ApplicationAnnouncement,
    Tstorms,
    SevereStormDamage,
    SevereStormConsiderable,
    Tornado,
    TornadoObserved,
    TornadoPossible,
    FloodsAny,
    FlashFloodEmergency,
    FloodWarning,
    HighWind
}
