namespace LanviTix.WinUI.Presentation.LanviTix_WinUI_Presentation_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (global::System.String.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }

            return -1;
        }

        private object Activate_0_SettingsToggleButton() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.SettingsToggleButton(); }
        private object Activate_9_DropDownButton() { return new global::Microsoft.UI.Xaml.Controls.DropDownButton(); }
        private object Activate_11_PerStationIcon() { return new global::LanviTix.WinUI.Resources.Assets.UiElements.PerStationIcon(); }
        private object Activate_15_LanviTixToggleButton() { return new global::LanviTix.Controls.LanviTixToggleButton(); }
        private object Activate_16_CategorySelection() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.CategorySelection(); }
        private object Activate_19_LanviTixViewModel() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.LanviTixViewModel(); }
        private object Activate_20_ReactiveObject() { return new global::ReactiveUI.Reactive.ReactiveObject(); }
        private object Activate_30_FloatingSurface() { return new global::LanviTix.WinUI.Resources.Controls.FloatingSurface(); }
        private object Activate_31_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        private object Activate_38_LanviTixToggleButton() { return new global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton(); }
        private object Activate_43_Warning() { return new global::LanviTix.WinUI.Presentation.Controls.Warning(); }
        private object Activate_44_WarningVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.WarningVM(); }
        private object Activate_45_HiDefRadarSettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.HiDefRadarSettings(); }
        private object Activate_46_SegmentedControl() { return new global::LanviTix.Controls.SegmentedControl(); }
        private object Activate_48_MesoSettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.Settings.MesoSettings(); }
        private object Activate_49_PerStationRadarSettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.PerStationRadarSettings(); }
        private object Activate_50_RadarForecastSettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.RadarForecastSettings(); }
        private object Activate_51_SatelliteImagerySettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.SatelliteImagerySettings(); }
        private object Activate_52_TempMapSettings() { return new global::LanviTix.WinUI.Presentation.Controls.AnimationProduct.TempMapSettings(); }
        private object Activate_55_Attributions() { return new global::LanviTix.WinUI.Presentation.Controls.Attributions(); }
        private object Activate_56_AttributionsVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.AttributionsVM(); }
        private object Activate_57_BinaryExclusiveSelector() { return new global::LanviTix.WinUI.Presentation.Controls.BinaryExclusiveSelector(); }
        private object Activate_58_BinaryExclusiveSelectorVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.BinaryExclusiveSelectorVM(); }
        private object Activate_59_PanelChrome() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.PanelChrome(); }
        private object Activate_60_Blade() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.Blade(); }
        private object Activate_61_BladeSectionSelection() { return new global::LanviTix.WinUI.Presentation.Classes.Blade.BladeSectionSelection(); }
        private object Activate_69_BladeSection() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.BladeSection(); }
        private object Activate_79_ForecastDisplay() { return new global::LanviTix.Controls.Forecast.ForecastDisplay(); }
        private object Activate_81_ForecastBlade() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.ForecastPages.ForecastBlade(); }
        private object Activate_84_AqiOpacity() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.AqiOpacity(); }
        private object Activate_85_AvalancheSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.AvalancheSettingsPage(); }
        private object Activate_87_FlightPlan() { return new global::LanviTix.WinUI.Presentation.Controls.FlightPlan.FlightPlan(); }
        private object Activate_89_AviationSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.AviationSettingsPage(); }
        private object Activate_91_CloudSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CloudSettingsPage(); }
        private object Activate_93_CustomOverlaySettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettingsPage(); }
        private object Activate_95_OverlayNameDialog() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.CustomOverlaySettings.OverlayNameDialog(); }
        private object Activate_97_DroughtSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.DroughtSettingsPage(); }
        private object Activate_99_RadioButtons() { return new global::Microsoft.UI.Xaml.Controls.RadioButtons(); }
        private object Activate_104_EarthquakeSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.EarthquakeSettingsPage(); }
        private object Activate_106_FrontsSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.FrontsSettingsPage(); }
        private object Activate_108_HailSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.HailSettingsPage(); }
        private object Activate_110_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        private object Activate_112_HurricaneSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.HurricaneSettingsPage(); }
        private object Activate_117_ConfigToggleButton() { return new global::LanviTix.WinUI.Presentation.Controls.ConfigToggleButton(); }
        private object Activate_121_WrapPanel() { return new global::CommunityToolkit.WinUI.Controls.WrapPanel(); }
        private object Activate_126_LayersDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LayersDefaultPage(); }
        private object Activate_128_LightningSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LightningSettingsPage(); }
        private object Activate_130_LiveVideoChatServiceTesterPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.LiveVideoChatServiceTesterPage(); }
        private object Activate_132_ClassicRadarSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.ClassicRadarSettingsPage(); }
        private object Activate_134_HiDefRadarSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.HiDefRadarSettingsPage(); }
        private object Activate_136_PerStationRadarSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.PerStationRadarSettingsPage(); }
        private object Activate_138_RadarForecastSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RadarForecastSettingsPage(); }
        private object Activate_140_SatelliteImagerySettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteImagerySettingsPage(); }
        private object Activate_142_TempMapSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MapTypeSelection.TempMapSettingsPage(); }
        private object Activate_144_MesoscaleDiscussionsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MesoscaleDiscussionsPage(); }
        private object Activate_146_MeteorologyNotesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.MeteorologyNotesPage(); }
        private object Activate_148_NextDaySnowForecastPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.NextDaySnowForecastPage(); }
        private object Activate_150_PremiumConversionTeaser() { return new global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumConversionTeaser(); }
        private object Activate_155_RoadWeatherSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.RoadWeatherSettingsPage(); }
        private object Activate_158_BehaviorCollection() { return new global::Microsoft.Xaml.Interactivity.BehaviorCollection(); }
        private object Activate_160_EventTriggerBehavior() { return new global::Microsoft.Xaml.Interactivity.EventTriggerBehavior(); }
        private object Activate_163_ActionCollection() { return new global::Microsoft.Xaml.Interactivity.ActionCollection(); }
        private object Activate_164_InvokeCommandAction() { return new global::Microsoft.Xaml.Interactivity.InvokeCommandAction(); }
        private object Activate_166_SatelliteSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SatelliteSettingsPage(); }
        private object Activate_168_Loading() { return new global::LanviTix.WinUI.Presentation.Controls.Loading(); }
        private object Activate_169_LoadingVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.LoadingVM(); }
        private object Activate_171_Expander() { return new global::Microsoft.UI.Xaml.Controls.Expander(); }
        private object Activate_175_ShareButton() { return new global::LanviTix.WinUI.Presentation.Controls.ShareButton(); }
        private object Activate_176_SpcOutlookPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.SpcOutlookPage(); }
        private object Activate_178_TemperatureSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.TemperatureSettingsPage(); }
        private object Activate_180_VideoStormAndLivePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.VideoStormAndLivePage(); }
        private object Activate_183_WeatherAlertSettingsContent() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent(); }
        private object Activate_185_WeatherAlertSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsPage(); }
        private object Activate_186_WeatherOutlookSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherOutlookSettingsPage(); }
        private object Activate_188_WildfireSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WildfireSettingsPage(); }
        private object Activate_190_WindSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WindSettingsPage(); }
        private object Activate_193_AirmetSigmetPage() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AirmetSigmetPage(); }
        private object Activate_196_AoiForecastCard() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.AoiForecastCard(); }
        private object Activate_197_TropicalOutlookInfoPage() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.TropicalOutlookInfoPage(); }
        private object Activate_200_ShowMapButton() { return new global::LanviTix.WinUI.Presentation.Controls.Buttons.ShowMapButton(); }
        private object Activate_201_AvalancheMapObjectPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.AvalancheMapObjectPage(); }
        private object Activate_204_AspectRatioHeightConverter() { return new global::LanviTix.WinUI.Core.Converters.AspectRatioHeightConverter(); }
        private object Activate_205_AdVideoPlayer() { return new global::LanviTix.WinUI.Presentation.Controls.Video.AdVideoPlayer(); }
        private object Activate_209_PlayerChatContainer() { return new global::LanviTix.WinUI.Presentation.Controls.Video.PlayerChatContainer(); }
        private object Activate_211_LiveIndicator() { return new global::LanviTix.WinUI.Presentation.Controls.LiveIndicator(); }
        private object Activate_212_CameraStreamMOPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.CameraStreamMOPage(); }
        private object Activate_215_CustomDataOverlayDetails() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.CustomDataOverlayDetails(); }
        private object Activate_216_CustomDataOverlayInfo() { return new global::TectonicWinUI.Models.CustomDataOverlayInfo(); }
        private object Activate_218_CustomDataOverlayInfoPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.CustomDataOverlayInfoPage(); }
        private object Activate_221_ChangePropertyAction() { return new global::Microsoft.Xaml.Interactivity.ChangePropertyAction(); }
        private object Activate_223_EarthquakeDetailsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.EarthquakeDetailsPage(); }
        private object Activate_226_HistoricalHurricaneMapObjectPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.HistoricalHurricaneMapObjectPage(); }
        private object Activate_229_HurricaneLitePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.HurricaneLitePage(); }
        private object Activate_232_HurricanesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.HurricanesPage(); }
        private object Activate_235_HurricanesV3Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.HurricanesV3Page(); }
        private object Activate_238_MapObjectDetailDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPage(); }
        private object Activate_241_MesoscaleDetailPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MesoscaleDetailPage(); }
        private object Activate_245_MeteorologyNoteDetailPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MeteorologyNoteDetailPage(); }
        private object Activate_249_NWSEventPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.NWSEventPage(); }
        private object Activate_252_PerStationMapObjectPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.PerStationMapObjectPage(); }
        private object Activate_255_PhotoGallery() { return new global::LanviTix.WinUI.Presentation.Controls.PhotoGallery(); }
        private object Activate_261_PhotoGalleryVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.PhotoGalleryVM(); }
        private object Activate_264_PhotoShareTopZoneImagesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.PhotoShareTopZoneImagesPage(); }
        private object Activate_267_WebViewPanel() { return new global::LanviTix.WinUI.Presentation.Controls.WebViewPanel(); }
        private object Activate_268_PowerOutageInfoPage() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PowerOutageInfoPage(); }
        private object Activate_271_PushNotificationMapObjectPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.PushNotificationMapObjectPage(); }
        private object Activate_274_SnowOutlookPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SnowOutlookPage(); }
        private object Activate_277_SpcOutlookPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SpcOutlookPage(); }
        private object Activate_280_SpecialStatementInfoPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SpecialStatementInfoPage(); }
        private object Activate_283_EmptyStringToVisibilityConverter() { return new global::LanviTix.WinUI.Core.Converters.EmptyStringToVisibilityConverter(); }
        private object Activate_284_VideoPlayer() { return new global::LanviTix.WinUI.Presentation.Controls.VideoPlayer(); }
        private object Activate_287_StormChaserVideoPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.StormChaserVideoPage(); }
        private object Activate_290_TfrPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.TfrPage(); }
        private object Activate_293_UKWeatherAlertPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.UKWeatherAlertPage(); }
        private object Activate_296_WeatherAlertV2Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.WeatherAlertV2Page(); }
        private object Activate_299_WildFirePanel() { return new global::LanviTix.WinUI.Presentation.Controls.WildFirePanel(); }
        private object Activate_301_WildfirePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.WildfirePage(); }
        private object Activate_304_AviationChartPurchPreviewPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages.AviationChartPurchPreviewPage(); }
        private object Activate_306_ItemContainer() { return new global::Microsoft.UI.Xaml.Controls.ItemContainer(); }
        private object Activate_308_MapTypeDefaultV2Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages.MapTypeDefaultV2Page(); }
        private object Activate_310_ImportFleetDialog() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.ImportFleetDialog(); }
        private object Activate_311_DateTimeAndZonePicker() { return new global::LanviTix.Controls.DateTimeAndZonePicker(); }
        private object Activate_316_WaypointDetailsView() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView(); }
        private object Activate_318_Waypoint() { return new global::LanviTix.WinUI.Core.Models.RoadWeather.Waypoint(); }
        private object Activate_319_LocationSearchResult() { return new global::LanviTix.WinUI.Core.Models.RoadWeather.LocationSearchResult(); }
        private object Activate_320_RouteCastBlade() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade(); }
        private object Activate_321_VehicleDetailsView() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView(); }
        private object Activate_322_Vehicle() { return new global::LanviTix.WinUI.Core.Models.RoadWeather.Vehicle(); }
        private object Activate_323_AdvancedSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AdvancedSettingsPage(); }
        private object Activate_325_AttributionsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AttributionsPage(); }
        private object Activate_327_WebView2() { return new global::Microsoft.UI.Xaml.Controls.WebView2(); }
        private object Activate_330_AttributionWebPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AttributionWebPage(); }
        private object Activate_332_NumberBox() { return new global::Microsoft.UI.Xaml.Controls.NumberBox(); }
        private object Activate_338_ColorPicker() { return new global::Microsoft.UI.Xaml.Controls.ColorPicker(); }
        private object Activate_342_CrosswindSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.CrosswindSettingsPage(); }
        private object Activate_344_MapStylePicker() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.MapStylePicker(); }
        private object Activate_346_DayNightSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.DayNightSettingsPage(); }
        private object Activate_348_EnterpriseSettingsDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.EnterpriseSettingsDefaultPage(); }
        private object Activate_350_FixedLocationSettingsPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.FixedLocationSettingsPage(); }
        private object Activate_352_HighlightedMessage() { return new global::LanviTix.WinUI.Presentation.Controls.HighlightedMessage(); }
        private object Activate_353_HelpPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.HelpPage(); }
        private object Activate_355_LanguagePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.LanguagePage(); }
        private object Activate_357_LanviTixAccountPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.LanviTixAccountPage(); }
        private object Activate_359_SettingsExpander() { return new global::CommunityToolkit.WinUI.Controls.SettingsExpander(); }
        private object Activate_362_SettingsCard() { return new global::CommunityToolkit.WinUI.Controls.SettingsCard(); }
        private object Activate_365_NotificationPreferencesContent() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent(); }
        private object Activate_367_NotificationPreferencesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesPage(); }
        private object Activate_368_PhotoShareAccountPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PhotoShareAccountPage(); }
        private object Activate_370_PluginDetailPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PluginDetailPage(); }
        private object Activate_372_PluginManagerPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PluginManagerPage(); }
        private object Activate_374_PremiumLearnMoreLink() { return new global::LanviTix.WinUI.Presentation.Controls.Flyouts.PremiumLearnMoreLink(); }
        private object Activate_375_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }
        private object Activate_377_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }
        private object Activate_379_StackLayout() { return new global::Microsoft.UI.Xaml.Controls.StackLayout(); }
        private object Activate_380_VirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); }
        private object Activate_382_PremiumPurchasePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.PremiumPurchasePage(); }
        private object Activate_384_RestorePurchasesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.RestorePurchasesPage(); }
        private object Activate_386_PremiumDetails() { return new global::LanviTix.WinUI.Presentation.Controls.PremiumDetails(); }
        private object Activate_387_SettingsUXDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.SettingsUXDefaultPage(); }
        private object Activate_389_ThemeModePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.ThemeModePage(); }
        private object Activate_391_WebhookConfig() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookConfig(); }
        private object Activate_395_WebhookExceptionPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookExceptionPage(); }
        private object Activate_397_WebhookLoadingPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookLoadingPage(); }
        private object Activate_399_SimpleLocationSearch() { return new global::LanviTix.WinUI.Presentation.Controls.SimpleLocationSearch(); }
        private object Activate_402_WebhookLocationPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookLocationPage(); }
        private object Activate_404_WebhookPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookPage(); }
        private object Activate_406_WebhookProvisionPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookProvisionPage(); }
        private object Activate_409_WebhookPurchasePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookPurchasePage(); }
        private object Activate_411_WebhookSignInPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookSignInPage(); }
        private object Activate_413_WebhookTesterPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookTesterPage(); }
        private object Activate_415_TextInput() { return new global::LanviTix.WinUI.Presentation.Controls.TextInput(); }
        private object Activate_417_TextInputVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.Controls.TextInputVM(); }
        private object Activate_418_WebhookURLPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookURLPage(); }
        private object Activate_420_WebhookWelcomePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook.WebhookWelcomePage(); }
        private object Activate_422_ShareOptionsDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.ShareOptionsPages.ShareOptionsDefaultPage(); }
        private object Activate_426_PhotoShareLoadingPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareLoadingPage(); }
        private object Activate_429_PhotoShareHeader() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareHeader(); }
        private object Activate_430_PhotoShareRegStep1Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareRegStep1Page(); }
        private object Activate_432_ImagesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.ImagesPage(); }
        private object Activate_434_MyPicturesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.MyPicturesPage(); }
        private object Activate_436_NearByImagesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.NearByImagesPage(); }
        private object Activate_438_PhotoShareDeletedProfileMessagePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareDeletedProfileMessagePage(); }
        private object Activate_440_PhotoShareExceptionPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareExceptionPage(); }
        private object Activate_442_PhotoShareRegStep2Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareRegStep2Page(); }
        private object Activate_444_PhotoShareRegStep3Page() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.PhotoShareRegStep3Page(); }
        private object Activate_446_MediaFrameSourceGroupSelector() { return new global::LanviTix.WinUI.Presentation.Controls.MediaFrameSourceGroupSelector(); }
        private object Activate_447_MediaCapture() { return new global::Windows.Media.Capture.MediaCapture(); }
        private object Activate_448_MediaFrameSourceGroupSelectorVM() { return new global::LanviTix.WinUI.Presentation.ViewModels.MediaFrameSourceGroupSelectorVM(); }
        private object Activate_449_TakeCameraPicturePage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.TakeCameraPicturePage(); }
        private object Activate_451_TopImagesPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.TopImagesPage(); }
        private object Activate_453_UploadOptionsDefaultPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsDefaultPage(); }
        private object Activate_455_UploadPictureFinishedPage() { return new global::LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadPictureFinishedPage(); }
    }
}
