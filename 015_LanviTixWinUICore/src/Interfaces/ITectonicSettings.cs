/*
 * Extends the scene settings with pane identity, pointer tracking, change notification, and URLs
 * and flags for many map features. Changes can be observed through PropertyChanging and
 * PropertyChanged events and through TectonicPropertyObservable. Pointer movement comes in through
 * PointerMoved, and an observable of pointer-moved events is exposed separately. It declares the
 * same preference-reader methods as its own members. Heading can be changed only through
 * SetHeading, while the current location has both a setter and a setter method.
 */
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Tectonic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TectonicWinUI.Classes.SPCCatOutlooks;
using System.Numerics;
using Acme.Core.Geo;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Windows.Foundation;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ITectonicSettings : 
	ISceneTectonicSettings,
	INotifyPropertyChanged,
	INotifyPropertyChanging
{
	/// <summary>
	/// Get-only, so the pane id cannot be reassigned through this interface.
	/// </summary>
	public Guid PaneId { get; } 
	/// <summary>
	/// Read-only; the implementation alone reports when initialization has happened.
	/// </summary>
	public bool IsTectonicInitialized { get; }

	/// <summary>
	/// Takes both an absolute and a relative pointer point for the same movement.
	/// </summary>
	public void PointerMoved(PointerPoint absolutePoint, PointerPoint relativePoint);

	//
	// If we need any other type of preferences (besides int preferences), make sure to implement/add them below:
	//
	bool BoolValueForPref(string key);

	bool HasPref(string key);

	float FloatValueForPref(string key);

	int IntValueForPref(string key);

	Visibility InspectorVisiblity { get; set; }
	Visibility OsmAttributionVisiblity { get; set; }

	//per station props

	//easy way to disable stuff elsewhere.
	bool IsPerStationSelected { get; set; }

	/// <summary>
	/// Subscribers get pointer-moved events through IObservable and stop receiving them by
	/// disposing the subscription returned from Subscribe.
	/// </summary>
	IObservable<TectonicPointerMovedEvent> TectonicPointerLocationObservable
	{
		get;
	}

	/// <summary>
	/// Observable stream carrying TectonicPropertyChangedEventArgs, alongside the plain
	/// property-change events.
	/// </summary>
	IObservable<TectonicPropertyChangedEventArgs> TectonicPropertyObservable
	{
		get;
	}

	bool PointerInMap { get; set; }

	string StringValueForPref(string key);

	double AnimationScrubberPosition { get; set; }

	//
	// Publish/subscribe methods among Tectonic instances and with the RadarView instance:
	//
	bool IsSecondary { get; }

	/// <summary>
	/// Supplies the ISceneServiceCore through a method; the interface offers no getter for it.
	/// </summary>
	void SetSceneSettingsService(ISceneServiceCore sceneSettings);

	/// <summary>
	/// Settable directly and also through SetCurrentLocation below.
	/// </summary>
	Acme.Core.IPoint CurrentLocationPoint { get; set; }

	DateTimeOffset AnimationTimestamp { get; set; }

	int AreasOfInterestModuleVersion { get; set; }

	string AqiUrl { get; set; }

	string BricesRouteData { get; set; }

	string ClassicRadarTilesUrl { get; set; }

	/// <summary>
	/// Four HD radar tile URLs: Japan and no-Japan variants, each with _d and _h forms.
	/// </summary>
	string HdRadarTilesJapanUrl_d { get; set; }

	string HdRadarTilesJapanUrl_h { get; set; }

	string HdRadarTilesNoJapanUrl_d { get; set; }

	string HdRadarTilesNoJapanUrl_h { get; set; }

	string HistoricalHurricaneDiscussion { get; set; }

	string HistoricalHurricaneName { get; set; }

	string HistoricalRadarTectonicDateShim { get; set; }

	int HurricanesHistoricalModuleVersion { get; set; }

	int HurricanesTectonicModuleVersion { get; set; }

	bool HurricanesAreasOfInterestEnabled { get; set; }

	bool HurricanesConeEnabled { get; set; }

	bool HurricanesPastTrackEnabled { get; set; }

	bool HurricanesSpaghettiPlotsEnabled { get; set; }

	bool HurricanesStormCenterEnabled { get; set; }

	bool HurricanesTimeOfArrivalEnabled { get; set; }

	bool HurricanesTrackEnabled { get; set; }

	bool HurricanesWindspeedForecastEnabled { get; set; }

	string HurricaneUrl { get; set; }

	bool IsAnimationScrubberPaused { get; set; }

	bool IsDisplayingAirmetsIndirect { get; set; }

	bool IsDisplayingEchoTopsIndirect { get; set; }

	bool IsDisplayingSigmetsIndirect { get; set; }

	bool IsDisplayingSnowLayerIndirect { get; set; }

	bool IsDisplayingSpcLayerIndirect { get; set; }

	bool IsDisplayingTFRsIndirect { get; set; }

	/// <summary>
	/// Still a settable bool, so existing references compile, with a warning.
	/// </summary>
	[Obsolete("This feature has been removed and deprecated and no longer exists.")]
	bool IsDroughtsLayerEnabled { get; set; }

	[Obsolete("This feature has been removed and deprecated and no longer exists.")]
	double DroughtOpacity { get; set; }

	bool IsDualPaneEnabled { get; set; }  // controls whether or not dual-pane enabled (set from Settings page)

	bool IsDualPaneVisible { get; set; }  // controls whether or not the active window is maximized to single pane or restored to dual-pane mode

	bool IsEclipseBetaOn { get; set; }

	/// <summary>
	/// Get-only, unlike IsEclipseBetaOn and the other eclipse members, so its value comes from the
	/// implementation.
	/// </summary>
	bool IsEclipseLayerVisible { get; }

	string EclipseUrl { get; set; }

	string EclipseShadowUrl { get; set; }

	/// <summary>
	/// Eclipse window bounds are int timestamps; the interface does not require the start to come
	/// before the end.
	/// </summary>
	int EclipseEndingTimestamp { get; set; }

	int EclipseStartingTimestamp { get; set; }

	bool IsFaultsAndPlatesFeatureAvailable { get; set; }

	bool IsHurricaneConeChoiceAvailable { get; set; }

	bool IsMapFollowLocationEnabled { get; set; }

	bool IsMapFollowLocationSuppressed { get; set; }

	bool IsMapPlaceLabelsEnabled { get; set; }

	bool IsMapRoadsLabelsEnabled { get; set; }

	bool IsMapRoadsEnabled { get; set; }

	bool IsMarsLandingSitesVisible { get; set; }

	bool IsMarsRoverTrackVisible { get; set; }

	bool IsOptOut3rdParty { get; set; }

	bool IsPhotoShareOverlayEnabled { get; set; }

	bool IsTectonicExperimentalFeaturesEnabled { get; set; }

	bool IsTempestWeatherSystemsEnabled { get; set; }

	bool IsTimestampValid { get; set; }

	bool IsVideoStormChasersEnabled { get; set; }

	bool IsHurricanesLabelWithLocalTimezoneEnabled { get; set; }

	float LabelFadeDelay { get; set; }

	string LastRouteCastWxStatus { get; set; }

	/// <summary>
	/// Enabled alert phenomena appear both as one string and as a list of strings; the interface
	/// does not tie the two together.
	/// </summary>
	string MapAlertEnabledPhenoms { get; set; }

	List<string> MapAlertEnabledPhenomsList { get; set; }

	string MapTileMarsBase { get; set; }

	/// <summary>
	/// Input mode is a plain int, while MapToolsMode below uses the MapToolsModeEnum type.
	/// </summary>
	int MapToolsInputMode { get; set; }

	MapToolsModeEnum MapToolsMode { get; set; }

	string MarsLandingSitesChanged { get; set; }

	string MarsPhotosApiUrl { get; set; }

	string MarsPhotosUrlKey { get; set; }

	IRadarPaletteCollection RadarPalettes { get; set; }

	PerStationMapObject SelectedStation { get; set; }

	/// <summary>
	/// Nullable, so a station can be selected while no product is.
	/// </summary>
	PerStationProductType? SelectedStationProduct { get; set; }

	float ScreenSize { get; set; }

	void SetCurrentLocation(Acme.Core.IPoint currentLoc);

	void SetMapCenter(Acme.Core.IPoint center);

	/// <summary>
	/// Nullable and read-only; SetHeading, which also accepts null, is the only way to change it
	/// through this interface.
	/// </summary>
	double? Heading { get; }

	void SetHeading(double? value);

	string OverlayListJson { get; set; }

	string PhotoShareMyMarkersWithTokenURL { get; set; }

	string PhotosBaseUrl { get; set; }

	/// <summary>
	/// Frame count for a given AnimationType, worked out by the implementation; the per-product
	/// loop lengths and intervals are separate members.
	/// </summary>
	int GetAnimationFrameCount(AnimationType type);

	string UserAgentString { get; set; }

	string UserSatelliteListJson { get; set; }

	string WeatherWarningUrl { get; set; }

	string WildfiresUrl { get; set; }

	int WildFireUrlVersion { get; set; }

	double SatelliteImageryAnimationSpeed { get; set; }

	void ExitHistorical();

    IMultiPaneCoordinatorService MultiPaneCoordinator { get; set; }

    bool IsDualPaneScrubberSync { get; set; }

	SPCOutlookConfig LastSpcOutlookConfig { get; set; }

	bool IsDisplayingSpcOutlookLayer { get; set; }

	bool IsSpcFillShapesEnabled { get; set; }

	/// <summary>
	/// Mesoscale discussions get an enabled flag, float opacity and URL; meteorology notes below
	/// follow the same trio.
	/// </summary>
	bool MesoscaleDiscussionsEnabled { get; set; }
	float MesoscaleDiscussionsOpacity { get; set; }
	string MesoscaleDiscussionsUrl { get; set; }

	bool MeteorologyNotesEnabled { get; set; }
	float MeteorologyNotesOpacity { get; set; }
	string MeteorologyNotesUrl { get; set; }

	/// <summary>
	/// A nullable float, so an unset opacity stays distinguishable from zero.
	/// </summary>
	float? HailOpacity { get; set; }
	string HailAutoActivatedUtc { get; set; }

	/// <summary>
	/// Push receipt times for eight feeds, each held as a string rather than a date type.
	/// </summary>
	string PushReceiptTimeHurricane { get; set; }
	string PushReceiptTimeEarthquakes { get; set; }
	string PushReceiptTimeAqi { get; set; }
	string PushReceiptTimeWildfire { get; set; }
	string PushReceiptTimeHail { get; set; }
	string PushReceiptTimeWarnings { get; set; }
	string PushReceiptTimeMesoDiscussion { get; set; }
	string PushReceiptTimeMeteorologyNotes { get; set; }
}
