/*
 * Describes a map scene's settings as one flat set of properties: which layers show, their
 * opacities, per-product animation speeds, frame intervals and loop lengths, map center, zoom and
 * tile choice, and data sources such as custom URLs and GeoJSON text. Nearly every member is a
 * get/set pair, and the interface imposes no order on setting them. The only exceptions are the
 * read-only MapCenter and ShouldFilterGreyscaleTiles, plus the method SetPerStationId. The Meso
 * members are marked Obsolete without the error flag, so they still compile.
 */
using Acme.Core;
using Acme.Core.Geo;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Classes.Tectonic;
using ARPoint = Acme.Core.Geo.Point;
using System.Numerics;
using Windows.Foundation;
using Windows.UI;
using LanviTix.WinUI.Core.Interfaces.Services;
using TectonicWinUI.Classes.SPCCatOutlooks;

namespace LanviTix.WinUI.Core.Interfaces;
public interface ISceneTectonicSettings
{
	/// <summary>
	/// Stored as float, while most opacities here are double, so assigning a double opacity to it
	/// needs an explicit cast.
	/// </summary>
	float AqiOpacityLevel { get; set; }

	/// <summary>
	/// The same AnimationType enum is what GetAnimationFrameCount in the extended settings
	/// interface takes.
	/// </summary>
	AnimationType AnimationType { get; set; }

	double AreaOfInterestOpacity { get; set; }

	bool AreHurricaneFeaturesMinimal { get; set; }

	double AvalancheOpacity { get; set; }

	/// <summary>
	/// Classic radar has its own frame interval, speed, loop length and opacity, declared apart
	/// from the HD, morphing, per-station and Meso sets.
	/// </summary>
	int ClassicRadarFrameInterval { get; set; }

	double ClassicRadarAnimationSpeed { get; set; }

	int ClassicRadarLoopLength { get; set; }

	double ClassicRadarOpacity { get; set; }

	/// <summary>
	/// A plain int, so the interface puts no limit on which modes are stored; the same holds for
	/// WildfiresMode, MapTileType and the earthquake recency and severity filters.
	/// </summary>
	int CloudMode { get; set; }

	double CloudOpacity { get; set; }

	ConusWeatherProductType ConusWeatherProduct { get; set; }

	bool CustomDataEnabled { get; set; }

	double CustomDataOpacity { get; set; }

	string CustomDataUrl { get; set; }

	/// <summary>
	/// Raw GeoJSON text kept as a string; nothing in the type checks that it parses.
	/// </summary>
	string CustomGeoJsonContent { get; set; }

	int EarthquakeRecency { get; set; }

	int EarthquakeSeverity { get; set; }

	string FlightIdentifier { get; set; }

	double FrontsOpacity { get; set; }

	double FutureOrbitLengthDays { get; set; }

	double HDRadarAnimationSpeed { get; set; }

	int HDRadarFrameInterval { get; set; }

	int HDRadarLoopLength { get; set; }

	double HDRadarOpacity { get; set; }

	int HistoricalRadarLoop { get; set; }

	/// <summary>
	/// Seconds since the Unix epoch in UTC, held as long so values past the Int32 maximum of
	/// 2,147,483,647 seconds still fit.
	/// </summary>
	long HistoricalRadarUtcUnixTimeSeconds { get; set; }

	/// <summary>
	/// Cone choice and display type are enums, unlike the int-coded modes elsewhere in this
	/// interface.
	/// </summary>
	HurricaneConeChoiceType HurricaneConeChoice { get; set; }

	HurricaneDisplayType HurricaneDisplayType { get; set; }

	double HurricaneOpacity { get; set; }

	bool IsAnimatedLayerEnabled { get; set; }

	bool IsAutoHideZoomControlEnabled { get; set; }

	bool IsAvalancheLayerEnabled { get; set; }

	bool IsConusWeatherFeatureEnabled { get; set; }

	bool IsConusWeatherRadiusRestricted { get; set; }

	bool IsConusWeatherVisible { get; set; }

	bool IsCustomGeoJsonVisible { get; set; }

	bool IsDiplayingAreasOfInterest { get; set; }

	bool IsDiplayingStreamology2 { get; set; }

	bool IsDisplayingAirmets { get; set; }

	bool IsDisplayingAqi { get; set; }

	bool IsDisplayingAviationlayer { get; set; }

	bool IsDisplayingClouds { get; set; }

	bool IsDisplayingEarthquakes { get; set; }

	bool IsDisplayingEchoTops { get; set; }

	bool IsDisplayingEclipse { get; set; }

	bool IsDisplayingFaultsAndPlates { get; set; }

	bool IsDisplayingFronts { get; set; }

	bool IsDisplayingHail { get; set; }

	bool IsDisplayingHotspotsIndirect { get; set; }

	bool IsDisplayingHurricanes { get; set; }

	bool IsDisplayingOnlyLargeWildfires { get; set; }

	bool IsDisplayingPowerOutages { get; set; }

	bool IsDisplayingSigmets { get; set; }

	bool IsDisplayingSmokeIndirect { get; set; }

	bool IsDisplayingSnowLayer { get; set; }

	bool IsDisplayingSpcLayer { get; set; }

	bool IsDisplayingStormCenters { get; set; }

	bool IsDisplayingTemperatures { get; set; }

	bool IsDisplayingTFRs { get; set; }

	bool IsDisplayingWarnings { get; set; }

	bool IsDisplayingWatchesWithFill { get; set; }

	bool IsDisplayingWeatherOutlooks { get; set; }

	bool IsDisplayingWildfires { get; set; }

	bool IsDisplayingWind { get; set; }

	bool IsFutureRadarEnabled { get; set; }

	bool IsGlobeEnabled { get; set; }

	bool IsGlobalRadarEnabled { get; set; }

	bool IsHotspotFeatureEnabled { get; set; }

	bool IsLightningFlashesEnabled { get; set; }

	bool IsLightningFxVisible { get; set; }

	bool IsLightningMarkersEnabled { get; set; }

	bool IsLiveTileEnabled { get; set; }

	bool IsNightDayShading { get; set; }

	bool IsPaletteWindVisible { get; set; }

	bool IsPrecipitationClassificationEnabled { get; set; }

	bool IsRouteWxVisible { get; set; }

	bool IsSatellitePhotoOverlayEnabled { get; set; }

	bool IsSatelliteTrackCenterMapEnabled { get; set; }

	bool IsSatelliteTrackFuturePathEnabled { get; set; }

	bool IsShowingSatellite { get; set; }

	bool IsSmokeFeatureEnabled { get; set; }

	bool IsSpecialWeatherStatementsFeatureEnabled { get; set; }

	bool IsWeatherAlertsEnabled { get; set; }

	/// <summary>
	/// A float alpha, like AqiOpacityLevel and PaletteWindOpacity, rather than the double used by
	/// most opacities.
	/// </summary>
	float LocalGeoJsonAlpha { get; set; }

	/// <summary>
	/// Five separate string slots hold local GeoJSON text: this one unnumbered, then the suffixes 2
	/// to 5.
	/// </summary>
	string LocalGeoJsonContents { get; set; }

	string LocalGeoJsonContents2 { get; set; }

	string LocalGeoJsonContents3 { get; set; }

	string LocalGeoJsonContents4 { get; set; }

	string LocalGeoJsonContents5 { get; set; }

	bool LocalGeoJsonStatus { get; set; }

	/// <summary>
	/// Get-only, while MapCenterLatitude and MapCenterLongitude below are settable; the interface
	/// itself does not tie the three together.
	/// </summary>
	Acme.Core.IPoint MapCenter { get; }

	double MapCenterLatitude { get; set; }

	double MapCenterLongitude { get; set; }

	string MapLocaleFiltering { get; set; }

	int MapTileType { get; set; }

	/// <summary>
	/// Zoom is float, so mixing it with double values requires a cast in the double-to-float
	/// direction.
	/// </summary>
	float MapZoom { get; set; }

	MeasurementSystemType MeasurementSystem { get; set; }

	double MorphingAnimationSpeed { get; set; }

	int MorphingLoopLength { get; set; }

	double MorphingOpacity { get; set; }

	bool MorphingRadar { get; set; }

	string OverlayDataSource { get; set; }

	float PaletteWindOpacity { get; set; }

	/// <summary>
	/// Per-station radar adds an elevation, a station id, a product string and a maximum frame
	/// count to the usual speed, interval, loop length and opacity.
	/// </summary>
	double PerStationAnimationSpeed { get; set; }

	int PerStationElevation { get; set; }

	int PerStationFrameInterval { get; set; }

	string PerStationId { get; set; }

	int PerStationLoopLength { get; set; }

	int PerStationMaxFrameCount { get; set; }

	double PerStationOpacity { get; set; }

	string PerStationProduct { get; set; }

	bool PowerOutagesFeature { get; set; }

	int RadarForecastLoopLength { get; set; }

	bool RangeRingsStatus { get; set; }

	string SatellitePhotoId { get; set; }

	string SatelliteToTrack { get; set; }

	int SatelliteRadarLoopLength { get; set; }

	string SelectedHistoricalHurricaneId { get; set; }

	/// <summary>
	/// A method offered alongside the settable PerStationId property; the interface leaves
	/// implementations free to treat the two paths differently.
	/// </summary>
	void SetPerStationId(string perStationId);

	bool ShouldFilterGreyscaleTiles { get; }  // read-only

	double SnowOpacity { get; set; }

	double SpcOpacity { get; set; }

	bool UseGrayVectorTiles { get; set; }

	bool UseRoadVectorTiles { get; set; }

	double WarningOpacity { get; set; }

	double WatchOpacity { get; set; }

	/// <summary>
	/// A double speed, like the other animation speed settings.
	/// </summary>
	double WeatherAnimationHeatSpee { get; set; }

	int WildfiresMode { get; set; }

	WindHeightType WindHeightType { get; set; }

	double WindOpacity { get; set; }

	WindType WindType { get; set; }

	int kRouteWx2DataSourceVersion { get; set; }

	int kRouteWx2Mode { get; set; }

	/// <summary>
	/// Marked obsolete, so any reference to these Meso members warns; the settings mapper and the
	/// animation-product picker still use them.
	/// </summary>
	[Obsolete("Do not use the SPC-Mesoscale product.  Use SPC-MD or SPC-MPD from the overlays feature in settings instead")]
	int MesoAnimationFrameInterval { get; set; }

	[Obsolete("Do not use the SPC-Mesoscale product.  Use SPC-MD or SPC-MPD from the overlays feature in settings instead")]
	int MesoAnimationLoopLength { get; set; }

	[Obsolete("Do not use the SPC-Mesoscale product.  Use SPC-MD or SPC-MPD from the overlays feature in settings instead")]
	float MesoAnimationOpacity { get; set; }

	[Obsolete("Do not use the SPC-Mesoscale product.  Use SPC-MD or SPC-MPD from the overlays feature in settings instead")]
	double MesoAnimationSpeed { get; set; }

	[Obsolete("Do not use the SPC-Mesoscale product.  Use SPC-MD or SPC-MPD from the overlays feature in settings instead")]
	string MesoAnimationProduct { get; set; }

	/// <summary>
	/// Held as a plain string, like the URL and GeoJSON settings.
	/// </summary>
	string Streamology2AccessCode { get; set; }
}
