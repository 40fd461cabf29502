using LanviTix.Languages.Localized.Presentation;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

namespace LanviTix.WinUI.Presentation.Utility;

/// <summary>
/// Human-readable display name for a single <see cref="AcmeLayerIdV3Type"/> radar
/// layer, localized via LanviTix.Languages.
/// </summary>
public static class LayerDisplayName
{
    /// <summary>
    /// Gives the localized name for each layer that is mapped here. Any value not listed falls back
    /// to its enum member name, so it is shown untranslated rather than throwing.
    /// </summary>
    public static string For( AcmeLayerIdV3Type type )
    {
        // The N2Spc outlooks build their name from a day and a kind. Days 1 and 2 have
        // categorical, tornado, wind and hail outlooks. Day 3 has categorical and probabilistic.
        // Days 4 to 8 have only probabilistic.
        return type switch
        {
            AcmeLayerIdV3Type.R    => Messagelayerbanner.RoadWeather,
            AcmeLayerIdV3Type.W    => Messagelayerbanner.Winds,
            AcmeLayerIdV3Type.Aq   => Messagelayerbanner.AirQuality,
            AcmeLayerIdV3Type.Temp => Messagelayerbanner.TempMarkers,
            AcmeLayerIdV3Type.Cld  => Messagelayerbanner.Clouds,
            AcmeLayerIdV3Type.WW   => Messagelayerbanner.WeatherAlerts,
            AcmeLayerIdV3Type.Hurr => Messagelayerbanner.HurricaneTracker,
            AcmeLayerIdV3Type.F    => Messagelayerbanner.Fronts,
            AcmeLayerIdV3Type.Vid  => Messagelayerbanner.Photos,
            AcmeLayerIdV3Type.Av   => Messagelayerbanner.Aviation,
            AcmeLayerIdV3Type.Tb   => Messagelayerbanner.StormChasers,
            AcmeLayerIdV3Type.Lc   => Messagelayerbanner.LiveCameras,
            AcmeLayerIdV3Type.Eq   => Messagelayerbanner.Earthquakes,
            AcmeLayerIdV3Type.Pow  => Messagelayerbanner.PowerOutages,
            AcmeLayerIdV3Type.Fw   => Messagelayerbanner.Wildfires,
            AcmeLayerIdV3Type.Dt   => Messagelayerbanner.Droughts,
            AcmeLayerIdV3Type.Av21 => Messagelayerbanner.AvalancheDangers,

            // SPC outlook days 1..8
            AcmeLayerIdV3Type.N2Spc1c => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.N2Spc1t => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Tornado      ),
            AcmeLayerIdV3Type.N2Spc1w => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Wind         ),
            AcmeLayerIdV3Type.N2Spc1h => SpcOutlookName( Spcoutlooksettingspage.Day1, Spcoutlooksettingspage.Hail         ),
            AcmeLayerIdV3Type.N2Spc2c => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.N2Spc2t => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Tornado      ),
            AcmeLayerIdV3Type.N2Spc2w => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Wind         ),
            AcmeLayerIdV3Type.N2Spc2h => SpcOutlookName( Spcoutlooksettingspage.Day2, Spcoutlooksettingspage.Hail         ),
            AcmeLayerIdV3Type.N2Spc3c => SpcOutlookName( Spcoutlooksettingspage.Day3, Spcoutlooksettingspage.Categorical  ),
            AcmeLayerIdV3Type.N2Spc3p => SpcOutlookName( Spcoutlooksettingspage.Day3, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.N2Spc4  => SpcOutlookName( Spcoutlooksettingspage.Day4, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.N2Spc5  => SpcOutlookName( Spcoutlooksettingspage.Day5, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.N2Spc6  => SpcOutlookName( Spcoutlooksettingspage.Day6, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.N2Spc7  => SpcOutlookName( Spcoutlooksettingspage.Day7, Spcoutlooksettingspage.Probabilistic),
            AcmeLayerIdV3Type.N2Spc8  => SpcOutlookName( Spcoutlooksettingspage.Day8, Spcoutlooksettingspage.Probabilistic),

            AcmeLayerIdV3Type.Spc1  => Layersdefaultpage.HailTextBlockText,
            AcmeLayerIdV3Type.Spc2  => Stringsupport.MesoscaleDiscussionsLayerTitle,
            AcmeLayerIdV3Type.Spc3  => Stringsupport.LayersMeteorologyNotes,

            _ => type.ToString()
        };
    }

    /// <summary>
    /// The localized format string sets the order of day and kind, so translations can swap them.
    /// </summary>
    private static string SpcOutlookName( string day, string type ) => Messagelayerbanner.SpcOutlookLayerNameFormat( day, type );
}
