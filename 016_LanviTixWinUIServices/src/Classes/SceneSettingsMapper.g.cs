#nullable enable
namespace LanviTix.WinUI.Services.Classes
{
    public class SceneSettingsMapper : global::LanviTix.WinUI.Services.Classes.ISceneSettingsMapper
    {
        public void Apply(global::LanviTix.WinUI.Core.Interfaces.ISceneSettings scene, global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings clientSettings, global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings tectonicSettings)
        {
            CopyToClient(scene, clientSettings);
            tectonicSettings.IsOptOut3rdParty = ((global::LanviTix.WinUI.Core.Interfaces.ISceneClientSettings)scene).IsOptOut3rdParty;
            CopyToTectonic(scene, tectonicSettings);
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)tectonicSettings).SetPerStationId(((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)scene).PerStationId);
        }
        
        public void Capture(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings tectonicSettings, global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings clientSettings, global::LanviTix.WinUI.Core.Interfaces.ISceneSettings scene)
        {
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneClientSettings)scene).IsOptOut3rdParty = tectonicSettings.IsOptOut3rdParty;
            CopyFromTectonic(tectonicSettings, scene);
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)scene).SetPerStationId(((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)tectonicSettings).PerStationId);
            CopyFromClient(clientSettings, scene);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("Riok.Mapperly", "4.3.1.0")]
        private void CopyToClient(global::LanviTix.WinUI.Core.Interfaces.ISceneClientSettings source, global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings target)
        {
            target.IsAutoHideZoomControlEnabled = source.IsAutoHideZoomControlEnabled;
            target.IsBladePinned = source.IsBladePinned;
            target.IsFixedLocationEnabled = source.IsFixedLocationEnabled;
            target.IsMapWarningFiltersActive = source.IsMapWarningFiltersActive;
            target.IsOptOut3rdParty = source.IsOptOut3rdParty;
            target.IsSatelliteViewOn = source.IsSatelliteViewOn;
            ((global::LanviTix.WinUI.Core.Settings.IClientSettingsBase)target).FiveDayDetailChoice = source.FiveDayDetailChoice;
            ((global::LanviTix.WinUI.Core.Settings.IClientSettingsBase)target).IsDisplayingForecast = source.IsDisplayingForecast;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("Riok.Mapperly", "4.3.1.0")]
        private void CopyFromClient(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings source, global::LanviTix.WinUI.Core.Interfaces.ISceneClientSettings target)
        {
            target.IsAutoHideZoomControlEnabled = source.IsAutoHideZoomControlEnabled;
            target.IsBladePinned = source.IsBladePinned;
            target.FiveDayDetailChoice = ((global::LanviTix.WinUI.Core.Settings.IClientSettingsBase)source).FiveDayDetailChoice;
            target.IsDisplayingForecast = ((global::LanviTix.WinUI.Core.Settings.IClientSettingsBase)source).IsDisplayingForecast;
            target.IsFixedLocationEnabled = source.IsFixedLocationEnabled;
            target.IsMapWarningFiltersActive = source.IsMapWarningFiltersActive;
            target.IsOptOut3rdParty = source.IsOptOut3rdParty;
            target.IsSatelliteViewOn = source.IsSatelliteViewOn;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("Riok.Mapperly", "4.3.1.0")]
        private void CopyToTectonic(global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings source, global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings target)
        {
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).AqiOpacityLevel = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AqiOpacityLevel;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).AnimationType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AnimationType;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).AreaOfInterestOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AreaOfInterestOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).AreHurricaneFeaturesMinimal = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AreHurricaneFeaturesMinimal;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).AvalancheOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AvalancheOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).ClassicRadarFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarFrameInterval;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).ClassicRadarAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarAnimationSpeed;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).ClassicRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).ClassicRadarOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CloudMode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CloudMode;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CloudOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CloudOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).ConusWeatherProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ConusWeatherProduct;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CustomDataEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CustomDataOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CustomDataUrl = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataUrl;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).CustomGeoJsonContent = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomGeoJsonContent;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).EarthquakeRecency = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).EarthquakeRecency;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).EarthquakeSeverity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).EarthquakeSeverity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).FlightIdentifier = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FlightIdentifier;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).FrontsOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FrontsOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).FutureOrbitLengthDays = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FutureOrbitLengthDays;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HDRadarAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarAnimationSpeed;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HDRadarFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarFrameInterval;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HDRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HDRadarOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HistoricalRadarLoop = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HistoricalRadarLoop;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HistoricalRadarUtcUnixTimeSeconds = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HistoricalRadarUtcUnixTimeSeconds;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HurricaneConeChoice = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneConeChoice;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HurricaneDisplayType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneDisplayType;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).HurricaneOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsAnimatedLayerEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAnimatedLayerEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsAutoHideZoomControlEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAutoHideZoomControlEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsAvalancheLayerEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAvalancheLayerEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsConusWeatherFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherFeatureEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsConusWeatherRadiusRestricted = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherRadiusRestricted;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsConusWeatherVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherVisible;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsCustomGeoJsonVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsCustomGeoJsonVisible;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDiplayingAreasOfInterest = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDiplayingAreasOfInterest;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDiplayingStreamology2 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDiplayingStreamology2;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingAirmets = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAirmets;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingAqi = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAqi;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingAviationlayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAviationlayer;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingClouds = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingClouds;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingEarthquakes = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEarthquakes;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingEchoTops = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEchoTops;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingEclipse = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEclipse;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingFaultsAndPlates = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingFaultsAndPlates;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingFronts = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingFronts;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingHail = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHail;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingHotspotsIndirect = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHotspotsIndirect;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingHurricanes = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHurricanes;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingOnlyLargeWildfires = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingOnlyLargeWildfires;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingPowerOutages = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingPowerOutages;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingSigmets = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSigmets;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingSmokeIndirect = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSmokeIndirect;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingSnowLayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSnowLayer;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingSpcLayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSpcLayer;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingStormCenters = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingStormCenters;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingTemperatures = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingTemperatures;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingTFRs = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingTFRs;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingWarnings = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWarnings;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingWatchesWithFill = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWatchesWithFill;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingWeatherOutlooks = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWeatherOutlooks;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingWildfires = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWildfires;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsDisplayingWind = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWind;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsFutureRadarEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsFutureRadarEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsGlobeEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsGlobeEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsGlobalRadarEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsGlobalRadarEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsHotspotFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsHotspotFeatureEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsLightningFlashesEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningFlashesEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsLightningFxVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningFxVisible;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsLightningMarkersEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningMarkersEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsLiveTileEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLiveTileEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsNightDayShading = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsNightDayShading;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsPaletteWindVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsPaletteWindVisible;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsPrecipitationClassificationEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsPrecipitationClassificationEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsRouteWxVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsRouteWxVisible;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsSatellitePhotoOverlayEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatellitePhotoOverlayEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsSatelliteTrackCenterMapEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatelliteTrackCenterMapEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsSatelliteTrackFuturePathEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatelliteTrackFuturePathEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsShowingSatellite = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsShowingSatellite;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsSmokeFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSmokeFeatureEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsSpecialWeatherStatementsFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSpecialWeatherStatementsFeatureEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).IsWeatherAlertsEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsWeatherAlertsEnabled;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonAlpha = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonAlpha;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonContents = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonContents2 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents2;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonContents3 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents3;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonContents4 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents4;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonContents5 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents5;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).LocalGeoJsonStatus = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonStatus;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MapCenterLatitude = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapCenterLatitude;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MapCenterLongitude = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapCenterLongitude;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MapLocaleFiltering = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapLocaleFiltering;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MapTileType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapTileType;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MapZoom = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapZoom;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MeasurementSystem = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MeasurementSystem;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MorphingAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingAnimationSpeed;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MorphingLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MorphingOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MorphingRadar = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingRadar;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).OverlayDataSource = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).OverlayDataSource;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PaletteWindOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PaletteWindOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationAnimationSpeed;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationElevation = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationElevation;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationFrameInterval;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationMaxFrameCount = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationMaxFrameCount;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PerStationProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationProduct;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).PowerOutagesFeature = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PowerOutagesFeature;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).RadarForecastLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).RadarForecastLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).RangeRingsStatus = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).RangeRingsStatus;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SatellitePhotoId = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatellitePhotoId;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SatelliteToTrack = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatelliteToTrack;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SatelliteRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatelliteRadarLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SelectedHistoricalHurricaneId = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SelectedHistoricalHurricaneId;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SnowOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SnowOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).SpcOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SpcOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).UseGrayVectorTiles = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).UseGrayVectorTiles;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).UseRoadVectorTiles = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).UseRoadVectorTiles;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WarningOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WarningOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WatchOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WatchOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WeatherAnimationHeatSpee = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WeatherAnimationHeatSpee;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WildfiresMode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WildfiresMode;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WindHeightType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindHeightType;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WindOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).WindType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindType;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).kRouteWx2DataSourceVersion = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).kRouteWx2DataSourceVersion;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).kRouteWx2Mode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).kRouteWx2Mode;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MesoAnimationFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationFrameInterval;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MesoAnimationLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationLoopLength;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MesoAnimationOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationOpacity;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MesoAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationSpeed;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).MesoAnimationProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationProduct;
            ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)target).Streamology2AccessCode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).Streamology2AccessCode;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCode("Riok.Mapperly", "4.3.1.0")]
        private void CopyFromTectonic(global::LanviTix.WinUI.Core.Interfaces.ITectonicSettings source, global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings target)
        {
            target.AqiOpacityLevel = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AqiOpacityLevel;
            target.AnimationType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AnimationType;
            target.AreaOfInterestOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AreaOfInterestOpacity;
            target.AreHurricaneFeaturesMinimal = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AreHurricaneFeaturesMinimal;
            target.AvalancheOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).AvalancheOpacity;
            target.ClassicRadarFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarFrameInterval;
            target.ClassicRadarAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarAnimationSpeed;
            target.ClassicRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarLoopLength;
            target.ClassicRadarOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ClassicRadarOpacity;
            target.CloudMode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CloudMode;
            target.CloudOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CloudOpacity;
            target.ConusWeatherProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).ConusWeatherProduct;
            target.CustomDataEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataEnabled;
            target.CustomDataOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataOpacity;
            target.CustomDataUrl = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomDataUrl;
            target.CustomGeoJsonContent = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).CustomGeoJsonContent;
            target.EarthquakeRecency = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).EarthquakeRecency;
            target.EarthquakeSeverity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).EarthquakeSeverity;
            target.FlightIdentifier = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FlightIdentifier;
            target.FrontsOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FrontsOpacity;
            target.FutureOrbitLengthDays = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).FutureOrbitLengthDays;
            target.HDRadarAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarAnimationSpeed;
            target.HDRadarFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarFrameInterval;
            target.HDRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarLoopLength;
            target.HDRadarOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HDRadarOpacity;
            target.HistoricalRadarLoop = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HistoricalRadarLoop;
            target.HistoricalRadarUtcUnixTimeSeconds = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HistoricalRadarUtcUnixTimeSeconds;
            target.HurricaneConeChoice = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneConeChoice;
            target.HurricaneDisplayType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneDisplayType;
            target.HurricaneOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).HurricaneOpacity;
            target.IsAnimatedLayerEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAnimatedLayerEnabled;
            target.IsAutoHideZoomControlEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAutoHideZoomControlEnabled;
            target.IsAvalancheLayerEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsAvalancheLayerEnabled;
            target.IsConusWeatherFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherFeatureEnabled;
            target.IsConusWeatherRadiusRestricted = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherRadiusRestricted;
            target.IsConusWeatherVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsConusWeatherVisible;
            target.IsCustomGeoJsonVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsCustomGeoJsonVisible;
            target.IsDiplayingAreasOfInterest = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDiplayingAreasOfInterest;
            target.IsDiplayingStreamology2 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDiplayingStreamology2;
            target.IsDisplayingAirmets = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAirmets;
            target.IsDisplayingAqi = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAqi;
            target.IsDisplayingAviationlayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingAviationlayer;
            target.IsDisplayingClouds = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingClouds;
            target.IsDisplayingEarthquakes = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEarthquakes;
            target.IsDisplayingEchoTops = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEchoTops;
            target.IsDisplayingEclipse = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingEclipse;
            target.IsDisplayingFaultsAndPlates = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingFaultsAndPlates;
            target.IsDisplayingFronts = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingFronts;
            target.IsDisplayingHail = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHail;
            target.IsDisplayingHotspotsIndirect = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHotspotsIndirect;
            target.IsDisplayingHurricanes = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingHurricanes;
            target.IsDisplayingOnlyLargeWildfires = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingOnlyLargeWildfires;
            target.IsDisplayingPowerOutages = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingPowerOutages;
            target.IsDisplayingSigmets = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSigmets;
            target.IsDisplayingSmokeIndirect = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSmokeIndirect;
            target.IsDisplayingSnowLayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSnowLayer;
            target.IsDisplayingSpcLayer = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingSpcLayer;
            target.IsDisplayingStormCenters = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingStormCenters;
            target.IsDisplayingTemperatures = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingTemperatures;
            target.IsDisplayingTFRs = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingTFRs;
            target.IsDisplayingWarnings = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWarnings;
            target.IsDisplayingWatchesWithFill = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWatchesWithFill;
            target.IsDisplayingWeatherOutlooks = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWeatherOutlooks;
            target.IsDisplayingWildfires = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWildfires;
            target.IsDisplayingWind = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsDisplayingWind;
            target.IsFutureRadarEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsFutureRadarEnabled;
            target.IsGlobeEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsGlobeEnabled;
            target.IsGlobalRadarEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsGlobalRadarEnabled;
            target.IsHotspotFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsHotspotFeatureEnabled;
            target.IsLightningFlashesEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningFlashesEnabled;
            target.IsLightningFxVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningFxVisible;
            target.IsLightningMarkersEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLightningMarkersEnabled;
            target.IsLiveTileEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsLiveTileEnabled;
            target.IsNightDayShading = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsNightDayShading;
            target.IsPaletteWindVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsPaletteWindVisible;
            target.IsPrecipitationClassificationEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsPrecipitationClassificationEnabled;
            target.IsRouteWxVisible = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsRouteWxVisible;
            target.IsSatellitePhotoOverlayEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatellitePhotoOverlayEnabled;
            target.IsSatelliteTrackCenterMapEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatelliteTrackCenterMapEnabled;
            target.IsSatelliteTrackFuturePathEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSatelliteTrackFuturePathEnabled;
            target.IsShowingSatellite = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsShowingSatellite;
            target.IsSmokeFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSmokeFeatureEnabled;
            target.IsSpecialWeatherStatementsFeatureEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsSpecialWeatherStatementsFeatureEnabled;
            target.IsWeatherAlertsEnabled = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).IsWeatherAlertsEnabled;
            target.LocalGeoJsonAlpha = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonAlpha;
            target.LocalGeoJsonContents = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents;
            target.LocalGeoJsonContents2 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents2;
            target.LocalGeoJsonContents3 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents3;
            target.LocalGeoJsonContents4 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents4;
            target.LocalGeoJsonContents5 = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonContents5;
            target.LocalGeoJsonStatus = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).LocalGeoJsonStatus;
            target.MapCenterLatitude = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapCenterLatitude;
            target.MapCenterLongitude = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapCenterLongitude;
            target.MapLocaleFiltering = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapLocaleFiltering;
            target.MapTileType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapTileType;
            target.MapZoom = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MapZoom;
            target.MeasurementSystem = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MeasurementSystem;
            target.MorphingAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingAnimationSpeed;
            target.MorphingLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingLoopLength;
            target.MorphingOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingOpacity;
            target.MorphingRadar = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MorphingRadar;
            target.OverlayDataSource = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).OverlayDataSource;
            target.PaletteWindOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PaletteWindOpacity;
            target.PerStationAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationAnimationSpeed;
            target.PerStationElevation = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationElevation;
            target.PerStationFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationFrameInterval;
            target.PerStationLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationLoopLength;
            target.PerStationMaxFrameCount = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationMaxFrameCount;
            target.PerStationOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationOpacity;
            target.PerStationProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PerStationProduct;
            target.PowerOutagesFeature = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).PowerOutagesFeature;
            target.RadarForecastLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).RadarForecastLoopLength;
            target.RangeRingsStatus = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).RangeRingsStatus;
            target.SatellitePhotoId = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatellitePhotoId;
            target.SatelliteToTrack = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatelliteToTrack;
            target.SatelliteRadarLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SatelliteRadarLoopLength;
            target.SelectedHistoricalHurricaneId = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SelectedHistoricalHurricaneId;
            target.SnowOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SnowOpacity;
            target.SpcOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).SpcOpacity;
            target.UseGrayVectorTiles = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).UseGrayVectorTiles;
            target.UseRoadVectorTiles = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).UseRoadVectorTiles;
            target.WarningOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WarningOpacity;
            target.WatchOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WatchOpacity;
            target.WeatherAnimationHeatSpee = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WeatherAnimationHeatSpee;
            target.WildfiresMode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WildfiresMode;
            target.WindHeightType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindHeightType;
            target.WindOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindOpacity;
            target.WindType = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).WindType;
            target.kRouteWx2DataSourceVersion = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).kRouteWx2DataSourceVersion;
            target.kRouteWx2Mode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).kRouteWx2Mode;
            target.MesoAnimationFrameInterval = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationFrameInterval;
            target.MesoAnimationLoopLength = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationLoopLength;
            target.MesoAnimationOpacity = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationOpacity;
            target.MesoAnimationSpeed = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationSpeed;
            target.MesoAnimationProduct = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).MesoAnimationProduct;
            target.Streamology2AccessCode = ((global::LanviTix.WinUI.Core.Interfaces.ISceneTectonicSettings)source).Streamology2AccessCode;
        }
    }
}
