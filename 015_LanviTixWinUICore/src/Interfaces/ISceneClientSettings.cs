/*
 * Client-side scene options as settable flags: blade and zoom behaviour, forecast and location
 * choices, and which scrubber is visible for each animation kind.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISceneClientSettings {
    bool IsAutoHideZoomControlEnabled { get; set; }
    bool IsBladePinned { get; set; }
    /// <summary>
    /// FiveDayDetailChoice is a plain int rather than an enum, so the implementer defines its valid
    /// range.
    /// </summary>
    int FiveDayDetailChoice { get; set; }
    bool IsClassicRadarScrubberVisible { get; set; }
    bool IsDisplayingForecast { get; set; }
    bool IsFixedLocationEnabled { get; set; }
    bool IsHDRadarScrubberVisible { get; set; }
    bool IsHistoricalRadarScrubberVisible { get; set; }
    bool IsMapWarningFiltersActive { get; set; }
    bool IsOptOut3rdParty { get; set; }
    bool IsPerStationScrubberVisible { get; set; }
    bool IsRadarForecastScrubberVisible { get; set; }
    bool IsSatelliteImageryScrubberVisible { get; set; }
    bool IsSatelliteViewOn { get; set; }
    bool IsTempMapScrubberVisible { get; set; }
}
