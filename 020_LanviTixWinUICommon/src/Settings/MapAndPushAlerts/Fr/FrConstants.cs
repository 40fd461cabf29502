/*
 * Alert type keys for the "fr" region in map and push alert settings. Each value is the kFr value,
 * a dot and a lowercase hazard name.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr;

public static class FrConstants
{
    public const string kFr = "fr";

    public const string kFrThunderstorm = "fr.thunderstorm";
    public const string kFrWind = "fr.wind";
    public const string kFrSnowIce = "fr.snow_ice";
    public const string kFrLowTemperature = "fr.low_temperature";
    public const string kFrFlooding = "fr.flooding";
    /// <summary>
    /// Unlike the other multi-word keys, this one has no underscore.
    /// </summary>
    public const string kFrCoastalEvent = "fr.coastalevent";
    public const string kFrMarineHazard = "fr.marine_hazard";
    public const string kFrRainFlood = "fr.rain_flood";
    public const string kFrAvalanches = "fr.avalanches";
    public const string kFrRain = "fr.rain";
    public const string kFrDrought = "fr.drought";
    public const string kFrFog = "fr.fog";
    public const string kFrForestFire = "fr.forest_fire";
    public const string kFrHighTemperature = "fr.high_temperature";
}
