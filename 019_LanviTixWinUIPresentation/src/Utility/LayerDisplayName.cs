/*
 * Turns a radar layer enum value into the localized text shown to users. Four resource groups
 * supply the strings: most layers use banner strings, while SPC outlook layers join a day label
 * and a kind label through a format string. Any value without its own arm falls back to the enum's
 * own name, so the method always returns a string.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

namespace LanviTix.WinUI.Presentation.Utility;

/// <summary>
/// Human-readable display name for a single <see cref="AcmeLayerIdV3Type"/> radar
/// layer, localized via LanviTix.Languages.
/// </summary>
public static class LayerDisplayName
{
    /// <summary>
    /// These four properties are expression-bodied, so each access reads the current resource group
    /// from Localized.Presentation instead of holding a cached reference.
    /// </summary>
    private static Localized.PresentationResources.MessagelayerbannerResources Messagelayerbanner => Localized.Presentation.Messagelayerbanner;
    private static Localized.PresentationResources.SpcoutlooksettingspageResources Spcoutlooksettingspage => Localized.Presentation.Spcoutlooksettingspage;
    private static Localized.PresentationResources.LayersdefaultpageResources Layersdefaultpage => Localized.Presentation.Layersdefaultpage;
    private static Localized.PresentationResources.StringsupportResources Stringsupport => Localized.Presentation.Stringsupport;
    /// <summary>
    /// Each listed value maps to one resource string. Values not listed, including a number outside
    /// the enum such as (AcmeLayerIdV3Type)(-1), reach the discard arm and return ToString(). That
    /// gives the member name, or for an undefined value its number, as in "-1".
    /// </summary>
    public static string For( AcmeLayerIdV3Type type )
    {
        // The outlook arms follow a fixed pattern. Days 1 and 2 cover categorical, tornado, wind
        // and hail, day 3 covers categorical and probabilistic, and days 4 through 8 cover only
        // probabilistic. Any other outlook member would fall through and show its raw enum name.
        return type switch
        {
            AcmeLayerIdV3Type.road_weather    => Messagelayerbanner.RoadWeather,
            AcmeLayerIdV3Type.winds    => Messagelayerbanner.Winds,
            AcmeLayerIdV3Type.air_quality   => Messagelayerbanner.AirQuality,
            AcmeLayerIdV3Type.temp_markers => Messagelayerbanner.TempMarkers,
            AcmeLayerIdV3Type.clouds  => Messagelayerbanner.Clouds,
            AcmeLayerIdV3Type.weather_alerts   => Messagelayerbanner.WeatherAlerts,
            AcmeLayerIdV3Type.hurricane_tracker => Messagelayerbanner.HurricaneTracker,
            AcmeLayerIdV3Type.fronts    => Messagelayerbanner.Fronts,
            AcmeLayerIdV3Type.photos  => Messagelayerbanner.Photos,
            AcmeLayerIdV3Type.aviation   => Messagelayerbanner.Aviation,
            AcmeLayerIdV3Type.storm_chasers   => Messagelayerbanner.StormChasers,
            AcmeLayerIdV3Type.live_cameras   => Messagelayerbanner.LiveCameras,
            AcmeLayerIdV3Type.earthquakes   => Messagelayerbanner.Earthquakes,
            AcmeLayerIdV3Type.power_outages  => Messagelayerbanner.PowerOutages,
            AcmeLayerIdV3Type.wildfires   => Messagelayerbanner.Wildfires,
            AcmeLayerIdV3Type.droughts   => Messagelayerbanner.Droughts,
            AcmeLayerIdV3Type.avalanche_dangers => Messagelayerbanner.AvalancheDangers,

            // SPC outlook days 1..8
            AcmeLayerIdV3Type.spc_outlook_day_1_categorical => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.spc_outlook_day_1_tornado => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Tornado      ),
            AcmeLayerIdV3Type.spc_outlook_day_1_wind => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Wind         ),
            AcmeLayerIdV3Type.spc_outlook_day_1_hail => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Hail         ),
            AcmeLayerIdV3Type.spc_outlook_day_2_categorical => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.spc_outlook_day_2_tornado => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Tornado      ),
            AcmeLayerIdV3Type.spc_outlook_day_2_wind => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Wind         ),
            AcmeLayerIdV3Type.spc_outlook_day_2_hail => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Hail         ),
            AcmeLayerIdV3Type.spc_outlook_day_3_categorical => SpcOutlookName( Spcoutlooksettingspage.Day3, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.spc_outlook_day_3_probabilistic => SpcOutlookName( Spcoutlooksettingspage.Day3, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.spc_outlook_day_4_probabilistic  => SpcOutlookName( Spcoutlooksettingspage.Day4, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.spc_outlook_day_5_probabilistic  => SpcOutlookName( Spcoutlooksettingspage.Day5, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.spc_outlook_day_6_probabilistic  => SpcOutlookName( Spcoutlooksettingspage.Day6, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.spc_outlook_day_7_probabilistic  => SpcOutlookName( Spcoutlooksettingspage.Day7, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.spc_outlook_day_8_probabilistic  => SpcOutlookName( Spcoutlooksettingspage.Day8, Spcoutlooksettingspage.Probabilistic),

            AcmeLayerIdV3Type.hail  => Layersdefaultpage.HailTextBlockText,
            AcmeLayerIdV3Type.mesoscale_discussions  => Stringsupport.MesoscaleDiscussionsLayerTitle,
            AcmeLayerIdV3Type.meteorology_notes  => Stringsupport.LayersMeteorologyNotes,

            _ => type.ToString()
        };
    }

    /// <summary>
    /// Passes the already-localized day and kind labels to a format resource, so the translation
    /// controls word order and punctuation. For example, day 3 probabilistic passes Day3 and
    /// Probabilistic.
    /// </summary>
    private static string SpcOutlookName( string day, string type ) => Messagelayerbanner.SpcOutlookLayerNameFormat( day, type );
}
