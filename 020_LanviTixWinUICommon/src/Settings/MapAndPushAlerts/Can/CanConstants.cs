/*
 * Alert type keys for the "can" region in map and push alert settings. Every value is the kCan
 * value, then a dot, then a three-letter code. They are grouped by kind.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;

public static class CanConstants
{
    public const string kCan = "can";

    /// <summary>
    /// Air quality, dust, smog, squall, thunder and tornado keys.
    /// </summary>
    public const string kCanAirQual = "can.aqw";
    public const string kCanDust = "can.dsw";
    public const string kCanSpcAirQual = "can.sas";
    public const string kCanSmogWarn = "can.sgw";
    public const string kCanSquallWatch = "can.sqv";
    public const string kCanSquallWarn = "can.sqw";
    public const string kCanThunderWatch = "can.stv";
    public const string kCanThunderWarn = "can.stw";
    public const string kCanTornadoWatch = "can.trv";
    public const string kCanTornadoWarn = "can.trw";

    /// <summary>
    /// Marine, rainfall, storm surge, tsunami, waterspout and high water keys.
    /// </summary>
    public const string kCanMarineAdv = "can.mwa";
    public const string kCanRainfallWarn = "can.rfw";
    public const string kCanSpcMarineWatch = "can.smv";
    public const string kCanSpcMarineWarn = "can.smw";
    public const string kCanStormSurgeWarn = "can.tdw";
    public const string kCanTsunamiAd = "can.tma";
    public const string kCanTsunamiWatch = "can.tmv";
    public const string kCanTsunamiWarn = "can.tmw";
    public const string kCanWaterspoutWatch = "can.wpv";
    public const string kCanHighWaterWarn = "can.wlw";

    /// <summary>
    /// Hurricane, cyclone and tropical storm keys.
    /// </summary>
    public const string kCanHurrWatch = "can.hrv";
    public const string kCanHurrWarn = "can.hrw";
    public const string kCanCycloneState = "can.tcs";
    public const string kCanTropStormWatch = "can.tsv";
    public const string kCanTropStormWarn = "can.tsw";

    /// <summary>
    /// Winter keys: outflow, blowing snow, blizzard, cold, freezing drizzle and rain, flash freeze,
    /// frost, snow, snow squall and storm.
    /// </summary>
    public const string kCanOutflowWarn = "can.aow";
    public const string kCanBlowSnowAd = "can.bsa";
    public const string kCanBlizzWarn = "can.bzw";
    public const string kCanXColdWarn = "can.ecw";
    public const string kCanFreezeDrizzleAd = "can.fda";
    public const string kCanFlashFreezeWarn = "can.ffw";
    public const string kCanFreezeRainWarn = "can.frw";
    public const string kCanFrostAd = "can.fta";
    public const string kCanSnowWarn = "can.sfw";
    public const string kCanSnowSquallWatch = "can.ssv";
    public const string kCanSnowSquallWarn = "can.ssw";
    public const string kCanStormWatch = "can.wsv";
    public const string kCanStormWarn = "can.wsw";

    /// <summary>
    /// Remaining keys: heat, fog, wind, special weather statements and general weather advisories
    /// and warnings.
    /// </summary>
    public const string kCanXHeatWarn = "can.ehw";
    public const string kCanFogAd = "can.fga";
    public const string kCanLSWindWarn = "can.lww";
    public const string kCanSpcWeatState = "can.sps";
    public const string kCanWindWarn = "can.wdw";
    public const string kCanWeathAd = "can.wha";
    public const string kCanWeathWarn = "can.whw";
    public const string kCanWreckWindWarn = "can.www";
}
