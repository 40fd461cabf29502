/*
 * Holds one scene's map and layer configuration as a flat set of settable properties that
 * Newtonsoft.Json turns to and from JSON, and ships two built-in scenes as JSON text. ForHistory
 * parses the historical text once, on first access, and hands every caller the same instance.
 * ForDefaultSettings parses the default text anew on each read, so each caller gets its own copy
 * to change. A few members are derived rather than stored: the three Morphing values read through
 * to the HDRadar ones, and MapCenter is rebuilt from the latitude and longitude pair. Properties a
 * JSON text leaves out keep their C# defaults.
 */
using System;
using System.ComponentModel.Design;
using System.Security.Cryptography;
using Acme.Core.Geo;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Settings
{
    /// <summary>
    /// One instance serves all three interfaces it implements, so a value set through one interface
    /// view is seen through the others. Apart from PerStationMaxFrameCount, a new instance starts
    /// with every number and enum at zero, every flag false and every string null.
    /// </summary>
    public class SceneSettings : ISceneSettings, ISceneClientSettings, ISceneTectonicSettings
    {
        /// <summary>
        /// Parameterless and empty, so JsonConvert can construct the object and then fill its
        /// properties by name from the JSON keys.
        /// </summary>
        public SceneSettings() { }

        public string Name { get; set; }
        public string Id { get; set; }

        public bool IsAutoHideZoomControlEnabled { get; set; }
        public bool IsDisplayingForecast { get; set; }
        public int FiveDayDetailChoice { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum member's name rather than its number and reads names
        /// back. That is why the built-in texts give values such as "HdRadar" here, and the same
        /// holds for each enum property marked this way below.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AnimationType AnimationType { get; set; }

        public float AqiOpacityLevel { get; set; }
        public double AreaOfInterestOpacity { get; set; }

        public double ClassicRadarAnimationSpeed { get; set; }
        public int ClassicRadarFrameInterval { get; set; }
        public int ClassicRadarLoopLength { get; set; }
        public double ClassicRadarOpacity { get; set; }

        public int CloudMode { get; set; }
        public double CloudOpacity { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ConusWeatherProductType ConusWeatherProduct { get; set; }

        public bool CustomDataEnabled { get; set; }
        public double CustomDataOpacity { get; set; }
        public string CustomDataUrl { get; set; }
        public string CustomGeoJsonContent { get; set; }

        public int EarthquakeRecency { get; set; }
        public int EarthquakeSeverity { get; set; }

        public string FlightIdentifier { get; set; }
        public double FrontsOpacity { get; set; }
        public double FutureOrbitLengthDays { get; set; }

        /// <summary>
        /// The getter returns HDRadarAnimationSpeed and the setter discards its value, so these
        /// three Morphing properties are views of the HDRadar ones. When the default text is read,
        /// its MorphingOpacity of 0.65 is dropped, and MorphingOpacity then reports HDRadarOpacity,
        /// 0.7. Serializing writes the HDRadar numbers under the Morphing names, so changing these
        /// values means setting the HDRadar properties.
        /// </summary>
        public double MorphingAnimationSpeed { get => HDRadarAnimationSpeed ; set {} }
        public int MorphingLoopLength { get => HDRadarLoopLength; set {} }
        public double MorphingOpacity { get => HDRadarOpacity; set {} }

        public double HDRadarAnimationSpeed { get; set; }
        public int HDRadarFrameInterval { get; set; }
        public int HDRadarLoopLength { get; set; }
        public double HDRadarOpacity { get; set; }

        public int HistoricalRadarLoop { get; set; }
        public long HistoricalRadarUtcUnixTimeSeconds { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public HurricaneConeChoiceType HurricaneConeChoice { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public HurricaneDisplayType HurricaneDisplayType { get; set; }

        public double HurricaneOpacity { get; set; }

        public bool IsAnimatedLayerEnabled { get; set; }
        public bool IsAnimationScrubberVisible { get; set; }
        public bool IsBladePinned { get; set; }
        public bool IsConusWeatherFeatureEnabled { get; set; }
        public bool IsConusWeatherRadiusRestricted { get; set; }
        public bool IsConusWeatherVisible { get; set; }
        public bool IsCustomGeoJsonVisible { get; set; }

        public bool IsDiplayingAreasOfInterest { get; set; }
        public bool IsDisplayingAirmets { get; set; }
        public bool IsDisplayingAqi { get; set; }
        public bool IsDisplayingAviationlayer { get; set; }
        public bool IsDisplayingClouds { get; set; }
        public bool IsDisplayingEarthquakes { get; set; }
        public bool IsDisplayingEchoTops { get; set; }
        public bool IsDisplayingEclipse { get; set; }
        public bool IsDisplayingFaultsAndPlates { get; set; }
        public bool IsDisplayingFronts { get; set; }
        public bool IsDisplayingHail { get; set; }
        public bool IsDisplayingHotspotsIndirect { get; set; }
        public bool IsDisplayingHurricanes { get; set; }
        public bool AreHurricaneFeaturesMinimal { get; set; }
        public bool IsDisplayingOnlyLargeWildfires { get; set; }
        public bool IsDisplayingPowerOutages { get; set; }
        public bool IsDisplayingSigmets { get; set; }
        public bool IsDisplayingSmokeIndirect { get; set; }

        public bool IsDisplayingSnowLayer { get; set; }
        public bool IsDisplayingSpcLayer { get; set; }
        public bool IsDisplayingStormCenters { get; set; }

        public bool IsDisplayingTemperatures { get; set; }

        public bool IsDisplayingTFRs { get; set; }
        public bool IsDisplayingWarnings { get; set; }
        public bool IsDisplayingWatchesWithFill { get; set; }
        public bool IsDisplayingWeatherOutlooks { get; set; }
        public bool IsDisplayingWildfires { get; set; }
        public bool IsDisplayingWind { get; set; }
        public bool IsFutureRadarEnabled { get; set; }
        public bool IsGlobalRadarEnabled { get; set; }
        public bool IsGlobeEnabled { get; set; }
        public bool IsHotspotFeatureEnabled { get; set; }
        public bool IsLightningFlashesEnabled { get; set; }
        public bool IsLightningFxVisible { get; set; }
        public bool IsLightningMarkersEnabled { get; set; }
        public bool IsLiveTileEnabled { get; set; }
        public bool IsNightDayShading { get; set; }

        public bool IsPaletteWindVisible { get; set; }
        public bool IsPerStationScrubberVisible { get; set; }
        public bool IsPrecipitationClassificationEnabled { get; set; }
        public bool IsRouteWxVisible { get; set; }
        public bool IsSatellitePhotoOverlayEnabled { get; set; }
        public bool IsSatelliteTrackCenterMapEnabled { get; set; }
        public bool IsSatelliteTrackFuturePathEnabled { get; set; }

        public bool IsShowingSatellite { get; set; }

        public bool IsSatelliteViewOn { get; set; }
        public bool IsSmokeFeatureEnabled { get; set; }
        public bool IsSpecialWeatherStatementsFeatureEnabled { get; set; }
        public bool IsWeatherAlertsEnabled { get; set; }

        public int kRouteWx2DataSourceVersion { get; set; }
        public int kRouteWx2Mode { get; set; }
        public float LocalGeoJsonAlpha { get; set; }
        public string LocalGeoJsonContents { get; set; }
        public string LocalGeoJsonContents2 { get; set; }
        public string LocalGeoJsonContents3 { get; set; }
        public string LocalGeoJsonContents4 { get; set; }
        public string LocalGeoJsonContents5 { get; set; }
        public bool LocalGeoJsonStatus { get; set; }

        public string MapLocaleFiltering { get; set; }
        public int MapTileType { get; set; }
        public float MapZoom { get; set; }
        public double MapCenterLatitude { get; set; }
        public double MapCenterLongitude { get; set; }
        /// <summary>
        /// Built fresh from MapCenterLatitude and MapCenterLongitude on every read, with latitude
        /// passed first; for the default text that gives (38.99999, -95.49998). It has no setter,
        /// so the map center moves only through the two coordinate properties. The explicit
        /// ISceneTectonicSettings.MapCenter below returns this same computed value typed as an
        /// IPoint.
        /// </summary>
        public Point MapCenter => new Point(MapCenterLatitude, MapCenterLongitude);
       

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public MeasurementSystemType MeasurementSystem { get; set; }
        /// <summary>
        /// Unlike the three Morphing properties above, this flag has its own storage, so it is read
        /// and written independently of the HDRadar values.
        /// </summary>
        public bool MorphingRadar { get; set; }
        public string OverlayDataSource { get; set; }
        public float PaletteWindOpacity { get; set; }
        public double PerStationAnimationSpeed { get; set; }
        public int PerStationElevation { get; set; }
        public int PerStationFrameInterval { get; set; }
        public string PerStationId { get; set; }
        public int PerStationLoopLength { get; set; }
        public double PerStationOpacity { get; set; }
        public string PerStationProduct { get; set; }
        /// <summary>
        /// The only property with an initializer. A freshly constructed instance, or one read from
        /// JSON that omits this key (as the historical text does), holds -1 here instead of 0.
        /// </summary>
        public int PerStationMaxFrameCount { get; set; } = -1;
        public bool PowerOutagesFeature { get; set; }
        public int RadarForecastLoopLength { get; set; }
        public bool RangeRingsStatus { get; set; }
        public int SatelliteRadarLoopLength { get; set; }
        public string SatellitePhotoId { get; set; }
        public string SatelliteToTrack { get; set; }
        public string SelectedHistoricalHurricaneId { get; set; }
        /// <summary>
        /// Getter-only auto-property: only a constructor could assign it, and the constructor here
        /// assigns nothing, so it reads false.
        /// </summary>
        public bool ShouldFilterGreyscaleTiles { get; }
        public double SnowOpacity { get; set; }
        public double SpcOpacity { get; set; }
        public bool UseGrayVectorTiles { get; set; }
        public bool UseRoadVectorTiles { get; set; }
        public double WarningOpacity { get; set; }
        public double WatchOpacity { get; set; }
        public double WeatherAnimationHeatSpee { get; set; }
        public int WildfiresMode { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public WindHeightType WindHeightType { get; set; }
        public double WindOpacity { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public WindType WindType { get; set; }


        // From interface ISceneTectonicSettings
        Acme.Core.IPoint ISceneTectonicSettings.MapCenter => MapCenter;

        public bool IsAvalancheLayerEnabled { get; set; }
        public double AvalancheOpacity { get; set; }

        /// <summary>
        /// Turns null into string.Empty before storing, so a value passed through this method never
        /// leaves PerStationId null; assigning the property directly skips that step.
        /// </summary>
        public void SetPerStationId(string perStationId)
        {
            PerStationId = perStationId ?? string.Empty;
        }

        // Interface
        public bool IsClassicRadarScrubberVisible { get; set; }
        public bool IsSatelliteImageryScrubberVisible { get; set; }
        public bool IsHDRadarScrubberVisible { get; set; }
        public bool IsFixedLocationEnabled { get; set; }
        public bool IsMapWarningFiltersActive { get; set; }
        public bool IsOptOut3rdParty { get; set; }
        public bool IsTempMapScrubberVisible { get; set; }
        public bool IsHistoricalRadarScrubberVisible { get; set; }
        public bool IsRadarForecastScrubberVisible { get; set; }
        public string BricesRouteData { get; set; }

        public bool HurricanesTrackEnabled { get; set; }
        public bool HurricanesConeEnabled { get; set; }
        public bool HurricanesStormCenterEnabled { get; set; }
        public bool HurricanesPastTrackEnabled { get; set; }
        public bool HurricanesAreasOfInterestEnabled { get; set; }

        public bool HurricanesWindspeedForecastEnabled { get; set; }
        public bool HurricanesTimeOfArrivalEnabled { get; set; }
        public bool HurricanesSpaghettiPlotsEnabled { get; set; }

        public bool IsDisplayingAirmetsIndirect { get; set; }
        public bool IsDisplayingEchoTopsIndirect { get; set; }
        public bool IsDisplayingSigmetsIndirect { get; set; }
        public bool IsDisplayingSnowLayerIndirect { get; set; }
        public bool IsDisplayingSpcLayerIndirect { get; set; }
        public bool IsDisplayingTFRsIndirect { get; set; }

        public bool IsDroughtsLayerEnabled { get; set; }
        public double DroughtOpacity { get; set; }
        public bool IsEclipseBetaOn { get; set; }
        /// <summary>
        /// Getter-only like ShouldFilterGreyscaleTiles, and with nothing assigning it in the
        /// constructor it reads false.
        /// </summary>
        public bool IsEclipseLayerVisible { get; }
        public bool IsFaultsAndPlatesFeatureAvailable { get; set; }
        public bool IsHurricaneConeChoiceAvailable { get; set; }
        public bool IsPhotoShareOverlayEnabled { get; set; }
        public bool IsTectonicExperimentalFeaturesEnabled { get; set; }
        public bool IsTempestWeatherSystemsEnabled { get; set; }
        public bool IsVideoStormChasersEnabled { get; set; }
        public float LabelFadeDelay { get; set; }
        public string MapAlertEnabledPhenoms { get; set; }
        public string OverlayListJson { get; set; }
        public double SatelliteImageryAnimationSpeed { get; set; }
        public bool IsDualPaneVisible { get; set; }
        public bool IsDiplayingStreamology2 { get; set; }
        public string UserSatelliteListJson { get; set; }

        public int MesoAnimationFrameInterval { get; set; }
        public int MesoAnimationLoopLength { get; set; }
        public float MesoAnimationOpacity { get; set; }
        public double MesoAnimationSpeed { get; set; }
        public string MesoAnimationProduct { get; set; }
        public string Streamology2AccessCode { get; set; }
      
        /// <summary>
        /// Text for the historical scene. It sets only some properties; everything else keeps the
        /// defaults described on the class, so for example HDRadarOpacity, and with it
        /// MorphingOpacity, stays 0. Several keys, such as IsShowingHistoricalRadar, Blade and
        /// IsForecastLocked, match no property of this class and are skipped under JsonConvert's
        /// default missing-member handling.
        /// </summary>
        private static readonly string kForHistoricalJson = @"{""Id"":""00000000000000000000000000000002"",""Name"":""defaultHistoricalSettings.json"",""AnimationType"":""Historical"",""IsShowingHistoricalRadar"":true,""Blade"":""None"",""FlightIdentifier"":"""",""FrontsOpacity"":0.35,""IsAnimatedLayerEnabled"":true,""IsAtlanticCycloneFormationEnabled"":false,""IsAutoHideZoomControlEnabled"":true,""IsAutoPlayVideoEnabled"":false,""IsDiplayingAreasOfInterest"":false,""IsDisplayingAirmets"":false,""IsDisplayingAqi"":false,""IsDisplayingAviationlayer"":false,""IsDisplayingCelsius"":false,""IsDisplayingClouds"":false,""IsDisplayingEarthquakes"":false,""IsDisplayingEchoTops"":false,""IsDisplayingForecast"":false,""IsDisplayingFronts"":false,""IsDisplayingHotspots"":false,""IsDisplayingHurricanes"":false,""IsDisplayingPowerOutages"":false,""IsDisplayingSigmets"":false,""IsDisplayingSmoke"":false,""IsDisplayingSnowLayer"":false,""IsDisplayingSpcLayer"":false,""IsDisplayingStormCenters"":false,""IsDisplayingTemperatures"":false,""IsDisplayingTFRs"":false,""IsDisplayingWarnings"":false,""IsDisplayingWatches"":false,""IsDisplayingWatchesWithFill"":false,""IsDisplayingWeatherOutlooks"":false,""IsDisplayingWildfires"":false,""IsDisplayingWind"":false,""IsForecastLocked"":false,""IsNightDayShading"":false}";

        /// <summary>
        /// Text for the default scene, also exposed as-is through DefaultSettingsJson. Keys with no
        /// matching property, such as usage, are skipped when read. The Morphing values it carries
        /// are discarded by their empty setters and follow the HDRadar entries instead. The
        /// computed MapCenter comes from MapCenterLatitude and MapCenterLongitude, not from the
        /// MapCenter object. That object is GeoJSON, so its coordinates list longitude first, while
        /// the two plain entries hold the same point.
        /// </summary>
        private static readonly string kForDefaultJson = @"{""Id"":""00000000000000000000000000000001"",""Name"":""defaultSettings.json"",""usage"":""ForDefaultJson"",""IsAutoHideZoomControlEnabled"":true,""IsDisplayingForecast"":false,""FiveDayDetailChoice"":0,""AnimationType"":""HdRadar"",""AqiOpacityLevel"":1.0,""ClassicRadarAnimationSpeed"":-0.1,""ClassicRadarFrameInterval"":10,""ClassicRadarLoopLength"":120,""ClassicRadarOpacity"":0.7,""CloudMode"":0,""CloudOpacity"":0.7,""ConusWeatherProduct"":""WetPatch"",""CustomDataEnabled"":false,""CustomDataOpacity"":0.5,""CustomDataUrl"":"""",""CustomGeoJsonContent"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""EarthquakeRecency"":1,""EarthquakeSeverity"":0,""FlightIdentifier"":"""",""FrontsOpacity"":0.65,""FutureOrbitLengthDays"":0.0,""HDRadarAnimationSpeed"":-0.1,""HDRadarFrameInterval"":5,""HDRadarLoopLength"":120,""HDRadarOpacity"":0.7,""HistoricalRadarLoop"":125,""HistoricalRadarUtcUnixTimeSeconds"":1719855337,""HurricaneConeChoice"":""Probability"",""HurricaneDisplayType"":""Current"",""HurricaneOpacity"":0.75,""IsAnimatedLayerEnabled"":true,""IsAnimationScrubberVisible"":false,""IsConusWeatherFeatureEnabled"":true,""IsConusWeatherRadiusRestricted"":true,""IsConusWeatherVisible"":false,""IsCustomGeoJsonVisible"":false,""IsDiplayingAreasOfInterest"":false,""IsDisplayingAirmets"":false,""IsDisplayingAqi"":false,""IsDisplayingAviationlayer"":false,""IsDisplayingClouds"":false,""IsDisplayingEarthquakes"":true,""IsDisplayingEchoTops"":false,""IsDisplayingEclipse"":false,""IsDisplayingFaultsAndPlates"":false,""IsDisplayingFronts"":false,""IsDisplayingHotspots"":false,""IsDisplayingHurricanes"":false,""IsDisplayingOnlyLargeWildfires"":true,""IsDisplayingPowerOutages"":false,""IsDisplayingSigmets"":false,""IsDisplayingSmoke"":false,""IsDisplayingSnowLayer"":false,""IsDisplayingSpcLayer"":false,""IsDisplayingStormCenters"":false,""IsDisplayingTemperatures"":false,""IsDisplayingTFRs"":false,""IsDisplayingWarnings"":true,""IsDisplayingWatchesWithFill"":true,""IsDisplayingWeatherOutlooks"":false,""IsDisplayingWildfires"":true,""IsDisplayingWind"":false,""IsFutureRadarEnabled"":false,""IsGlobalRadarEnabled"":true,""IsGlobeEnabled"":false,""IsHotspotFeatureEnabled"":true,""IsLightningFlashesEnabled"":true,""IsLightningFxVisible"":false,""IsLightningMarkersEnabled"":false,""IsLiveTileEnabled"":true,""IsNightDayShading"":false,""IsPaletteWindVisible"":false,""IsPerStationScrubberVisible"":true,""IsPrecipitationClassificationEnabled"":true,""IsRouteWxVisible"":false,""IsSatellitePhotoOverlayEnabled"":false,""IsSatelliteTrackCenterMapEnabled"":false,""IsSatelliteTrackFuturePathEnabled"":false,""IsShowingSatellite"":false,""IsSmokeFeatureEnabled"":true,""IsSpecialWeatherStatementsFeatureEnabled"":true,""IsWeatherAlertsEnabled"":true,""kRouteWx2DataSourceVersion"":2,""kRouteWx2Mode"":0,""LocalGeoJsonAlpha"":1.0,""LocalGeoJsonContents"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""LocalGeoJsonContents2"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""LocalGeoJsonContents3"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""LocalGeoJsonContents4"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""LocalGeoJsonContents5"":""{\""type\"":\""FeatureCollection\"",\""features\"":[]}"",""LocalGeoJsonStatus"":false,""MapLocale"":""en"",""MapTileType"":0,""MeasurementSystem"":""Imperial"",""MorphingAnimationSpeed"":-0.1,""MorphingLoopLength"":120,""MorphingOpacity"":0.65,""MorphingRadar"":true,""OverlayDataSource"":"""",""PaletteWindOpacity"":1.0,""PerStationAnimationSpeed"":-0.1,""PerStationElevation"":1,""PerStationFrameInterval"":5,""PerStationId"":"""",""PerStationLoopLength"":120,""PerStationMaxFrameCount"":-1,""PerStationOpacity"":0.65,""PerStationProduct"":""ref_ps"",""PowerOutagesFeature"":true,""RadarForecastLoopLength"":600,""RangeRingsStatus"":false,""SatellitePhotoId"":"""",""SatelliteToTrack"":"""",""SelectedHistoricalHurricaneId"":"""",""ShouldFilterGreyscaleTiles"":false,""SnowOpacity"":0.15,""SpcOpacity"":0.15,""UseGrayVectorTiles"":true,""UseRoadVectorTiles"":true,""WarningOpacity"":0.35,""WatchOpacity"":0.2,""WeatherAnimationHeatSpee"":-0.1,""WildfiresMode"":1,""WindHeightType"":""Ground"",""WindOpacity"":0.6,""WindType"":""Noaa"",""MapCenter"":{""type"":""Point"",""coordinates"":[-95.49998,38.99999]},""MapZoom"":5.0,""MapCenterLatitude"":38.99999,""MapCenterLongitude"":-95.49998}";

        /// <summary>
        /// Lazy defers the parse until ForHistory is first read. In its default thread-safe mode it
        /// runs the factory once, even if several threads race, and caches the result for later
        /// reads.
        /// </summary>
        private static readonly Lazy<SceneSettings> historyLazy =
            new Lazy<SceneSettings>(() =>
            {
                return JsonConvert.DeserializeObject<SceneSettings>(kForHistoricalJson);
            });

        /// <summary>
        /// Returns the one shared cached instance, so a caller that changes a property through it
        /// changes that value for every later reader of ForHistory.
        /// </summary>
        public static SceneSettings ForHistory => historyLazy.Value;

        /// <summary>
        /// Returns the same constant string on every call, without building a settings object.
        /// </summary>
        public static string DefaultSettingsJson => kForDefaultJson;

        /// <summary>
        /// Parses the full default text on every access, so each read costs a deserialization and
        /// yields an independent object that one caller may change without affecting others.
        /// </summary>
        public static SceneSettings ForDefaultSettings
        {
            get
            {
                SceneSettings ss = JsonConvert.DeserializeObject<SceneSettings>(kForDefaultJson);
                // JsonConvert.DeserializeObject returns null when the text is the JSON literal
                // null, so this line throws instead of handing callers a null settings object;
                // malformed text would already have thrown from the parse.
                return ss ?? throw new Exception("Failed to deserialize default settings.");
            }
        }
    }
}
