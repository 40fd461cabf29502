/*
 * Alert type keys for the "de" region in map and push alert settings. Each value is the kDe value,
 * a dot and a lowercase hazard name.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De;

public static class DeConstants
{
    public const string kDe = "de";

    /// <summary>
    /// Multi-word hazards use underscores, as in black_ice and rime_ice.
    /// </summary>
    public const string kDeThunderstorm = "de.thunderstorm";
    public const string kDeTornado = "de.tornado";
    public const string kDeRain = "de.rain";
    public const string kDeHail = "de.hail";
    public const string kDeSnowfall = "de.snowfall";
    public const string kDeSnowdrift = "de.snowdrift";
    public const string kDeFrost = "de.frost";
    public const string kDeSlipperiness = "de.slipperiness";
    public const string kDeBlackIce = "de.black_ice";
    public const string kDeRimeIce = "de.rime_ice";
    public const string kDeThaw = "de.thaw";
    public const string kDeWind = "de.wind";
    public const string kDeFog = "de.fog";
    public const string kDeUv = "de.uv";
    public const string kDeHeat = "de.heat";
}
