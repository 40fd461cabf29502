#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.LanviTix_WinUI_Presentation_XamlTypeInfo
{
    /// <summary>
    /// XamlTypeInfoProvider
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        private object get_297_WebViewPanel_ShareCommand(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.ShareCommand;
        }
        private void set_297_WebViewPanel_ShareCommand(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            that.ShareCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_298_WebViewPanel_WebViewVisibility(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.WebViewVisibility;
        }
        private void set_298_WebViewPanel_WebViewVisibility(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            that.WebViewVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_299_WebViewPanel_ErrorVisibility(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.ErrorVisibility;
        }
        private void set_299_WebViewPanel_ErrorVisibility(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            that.ErrorVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_300_WebViewPanel_LoadingVisibility(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.LoadingVisibility;
        }
        private void set_300_WebViewPanel_LoadingVisibility(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            that.LoadingVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_301_WebViewPanel_IsBackVisible(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.IsBackVisible;
        }
        private void set_301_WebViewPanel_IsBackVisible(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            that.IsBackVisible = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_302_WebViewPanel_ButtonsVisibility(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WebViewPanel)instance;
            return that.ButtonsVisibility;
        }
        private object get_303_PowerOutageInfoPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PowerOutageInfoPage)instance;
            return that.ViewModel;
        }
        private object get_304_PushNotificationMapObjectPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.PushNotificationMapObjectPage)instance;
            return that.ViewModel;
        }
        private object get_305_SnowOutlookPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SnowOutlookPage)instance;
            return that.ViewModel;
        }
        private object get_306_SpcOutlookPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SpcOutlookPage)instance;
            return that.ViewModel;
        }
        private object get_307_SpecialStatementInfoPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.SpecialStatementInfoPage)instance;
            return that.ViewModel;
        }
        private object get_308_VideoPlayer_Context(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.Context;
        }
        private void set_308_VideoPlayer_Context(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.Context = (string)Value;
        }
        private object get_309_VideoPlayer_IsVideoTitleAndVideoPublishedVisible(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.IsVideoTitleAndVideoPublishedVisible;
        }
        private void set_309_VideoPlayer_IsVideoTitleAndVideoPublishedVisible(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.IsVideoTitleAndVideoPublishedVisible = (bool)Value;
        }
        private object get_310_VideoPlayer_VideoEntryChangedCommand(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.VideoEntryChangedCommand;
        }
        private void set_310_VideoPlayer_VideoEntryChangedCommand(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.VideoEntryChangedCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_311_VideoPlayer_VideoEntry(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.VideoEntry;
        }
        private void set_311_VideoPlayer_VideoEntry(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.VideoEntry = (global::LanviTix.WinUI.Core.Models.Video.IVideoEntry)Value;
        }
        private object get_312_VideoPlayer_Logger(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.Logger;
        }
        private void set_312_VideoPlayer_Logger(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.Logger = (global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger)Value;
        }
        private object get_313_VideoPlayer_UserAgent(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.UserAgent;
        }
        private void set_313_VideoPlayer_UserAgent(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.UserAgent = (string)Value;
        }
        private object get_314_VideoPlayer_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            return that.ViewModel;
        }
        private void set_314_VideoPlayer_ViewModel(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.VideoPlayer)instance;
            that.ViewModel = (global::LanviTix.WinUI.Presentation.ViewModels.Video.VideoPlayerVM)Value;
        }
        private object get_315_StormChaserVideoPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.StormChaserVideoPage)instance;
            return that.ViewModel;
        }
        private object get_316_TfrPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.TfrPage)instance;
            return that.ViewModel;
        }
        private object get_317_UKWeatherAlertPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.UKWeatherAlertPage)instance;
            return that.ViewModel;
        }
        private object get_318_WeatherAlertV2Page_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.WeatherAlertV2Page)instance;
            return that.ViewModel;
        }
        private object get_319_WildFirePanel_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.WildFirePanel)instance;
            return that.ViewModel;
        }
        private object get_320_WildfirePage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.WildfirePage)instance;
            return that.ViewModel;
        }
        private object get_321_AviationChartPurchPreviewPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages.AviationChartPurchPreviewPage)instance;
            return that.ViewModel;
        }
        private object get_322_ItemContainer_Child(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemContainer)instance;
            return that.Child;
        }
        private void set_322_ItemContainer_Child(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemContainer)instance;
            that.Child = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_323_ItemContainer_IsSelected(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemContainer)instance;
            return that.IsSelected;
        }
        private void set_323_ItemContainer_IsSelected(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemContainer)instance;
            that.IsSelected = (bool)Value;
        }
        private object get_324_MapTypeDefaultV2Page_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages.MapTypeDefaultV2Page)instance;
            return that.ViewModel;
        }
        private object get_325_DateTimeAndZonePicker_DateTimeOffset(object instance)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.DateTimeOffset;
        }
        private void set_325_DateTimeAndZonePicker_DateTimeOffset(object instance, object Value)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.DateTimeOffset = (global::System.DateTimeOffset)Value;
        }
        private object get_326_DateTimeAndZonePicker_TimeZoneInfo(object instance)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.TimeZoneInfo;
        }
        private void set_326_DateTimeAndZonePicker_TimeZoneInfo(object instance, object Value)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.TimeZoneInfo = (global::System.TimeZoneInfo)Value;
        }
        private object get_327_DateTimeAndZonePicker_MinuteIncrement(object instance)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.MinuteIncrement;
        }
        private void set_327_DateTimeAndZonePicker_MinuteIncrement(object instance, object Value)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            that.MinuteIncrement = (int)Value;
        }
        private object get_328_DateTimeAndZonePicker_TimeZones(object instance)
        {
            var that = (global::LanviTix.Controls.DateTimeAndZonePicker)instance;
            return that.TimeZones;
        }
        private object get_329_TimeZoneInfo_BaseUtcOffset(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.BaseUtcOffset;
        }
        private object get_330_TimeZoneInfo_DaylightName(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.DaylightName;
        }
        private object get_331_TimeZoneInfo_DisplayName(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.DisplayName;
        }
        private object get_332_TimeZoneInfo_HasIanaId(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.HasIanaId;
        }
        private object get_333_TimeZoneInfo_Id(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.Id;
        }
        private object get_334_TimeZoneInfo_StandardName(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.StandardName;
        }
        private object get_335_TimeZoneInfo_SupportsDaylightSavingTime(object instance)
        {
            var that = (global::System.TimeZoneInfo)instance;
            return that.SupportsDaylightSavingTime;
        }
        private object get_336_TimeZoneInfo_SystemTimeZones(object instance)
        {
            return global::System.TimeZoneInfo.GetSystemTimeZones();
        }
        private object get_337_WaypointDetailsView_Logger(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.Logger;
        }
        private void set_337_WaypointDetailsView_Logger(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            that.Logger = (global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger)Value;
        }
        private object get_338_WaypointDetailsView_PlaceholderText(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.PlaceholderText;
        }
        private void set_338_WaypointDetailsView_PlaceholderText(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            that.PlaceholderText = (string)Value;
        }
        private object get_339_WaypointDetailsView_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.ViewModel;
        }
        private void set_339_WaypointDetailsView_ViewModel(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            that.ViewModel = (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel)Value;
        }
        private object get_340_WaypointDetailsView_Waypoint(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.Waypoint;
        }
        private void set_340_WaypointDetailsView_Waypoint(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            that.Waypoint = (global::LanviTix.WinUI.Core.Models.RoadWeather.Waypoint)Value;
        }
        private object get_341_WaypointDetailsView_IsMyLocationInUse(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.IsMyLocationInUse;
        }
        private void set_341_WaypointDetailsView_IsMyLocationInUse(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            that.IsMyLocationInUse = (bool)Value;
        }
        private object get_342_WaypointDetailsView_SelectedItem(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.WaypointDetailsView)instance;
            return that.SelectedItem;
        }
        private object get_343_RouteCastBlade_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            return that.ViewModel;
        }
        private object get_344_RouteCastBlade_StartIconUri(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            return that.StartIconUri;
        }
        private void set_344_RouteCastBlade_StartIconUri(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            that.StartIconUri = (global::System.Uri)Value;
        }
        private object get_345_RouteCastBlade_StartWayPointPlaceholderText(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            return that.StartWayPointPlaceholderText;
        }
        private void set_345_RouteCastBlade_StartWayPointPlaceholderText(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            that.StartWayPointPlaceholderText = (string)Value;
        }
        private object get_346_RouteCastBlade_EndIconUri(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            return that.EndIconUri;
        }
        private void set_346_RouteCastBlade_EndIconUri(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            that.EndIconUri = (global::System.Uri)Value;
        }
        private object get_347_RouteCastBlade_EndWayPointPlaceholderText(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            return that.EndWayPointPlaceholderText;
        }
        private void set_347_RouteCastBlade_EndWayPointPlaceholderText(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.RouteCastBlade)instance;
            that.EndWayPointPlaceholderText = (string)Value;
        }
        private object get_348_VehicleDetailsView_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.ViewModel;
        }
        private void set_348_VehicleDetailsView_ViewModel(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.ViewModel = (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.RouteCastPages.RouteCastViewModel)Value;
        }
        private object get_349_VehicleDetailsView_Vehicle(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.Vehicle;
        }
        private void set_349_VehicleDetailsView_Vehicle(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.Vehicle = (global::LanviTix.WinUI.Core.Models.RoadWeather.Vehicle)Value;
        }
        private object get_350_VehicleDetailsView_StartIconUri(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.StartIconUri;
        }
        private void set_350_VehicleDetailsView_StartIconUri(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.StartIconUri = (global::System.Uri)Value;
        }
        private object get_351_VehicleDetailsView_StartWayPointPlaceholderText(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.StartWayPointPlaceholderText;
        }
        private void set_351_VehicleDetailsView_StartWayPointPlaceholderText(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.StartWayPointPlaceholderText = (string)Value;
        }
        private object get_352_VehicleDetailsView_EndIconUri(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.EndIconUri;
        }
        private void set_352_VehicleDetailsView_EndIconUri(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.EndIconUri = (global::System.Uri)Value;
        }
        private object get_353_VehicleDetailsView_EndWayPointPlaceholderText(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.EndWayPointPlaceholderText;
        }
        private void set_353_VehicleDetailsView_EndWayPointPlaceholderText(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.EndWayPointPlaceholderText = (string)Value;
        }
        private object get_354_VehicleDetailsView_Logger(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            return that.Logger;
        }
        private void set_354_VehicleDetailsView_Logger(object instance, object Value)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.RouteCastPages.VehicleDetailsView)instance;
            that.Logger = (global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger)Value;
        }
        private object get_355_AdvancedSettingsPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AdvancedSettingsPage)instance;
            return that.ViewModel;
        }
        private object get_356_AttributionsPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AttributionsPage)instance;
            return that.ViewModel;
        }
        private object get_357_WebView2_DefaultBackgroundColor(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            return that.DefaultBackgroundColor;
        }
        private void set_357_WebView2_DefaultBackgroundColor(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            that.DefaultBackgroundColor = (global::Windows.UI.Color)Value;
        }
        private object get_358_WebView2_Source(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            return that.Source;
        }
        private void set_358_WebView2_Source(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            that.Source = (global::System.Uri)Value;
        }
        private object get_359_WebView2_CanGoBack(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            return that.CanGoBack;
        }
        private void set_359_WebView2_CanGoBack(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            that.CanGoBack = (bool)Value;
        }
        private object get_360_WebView2_CanGoForward(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            return that.CanGoForward;
        }
        private void set_360_WebView2_CanGoForward(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            that.CanGoForward = (bool)Value;
        }
        private object get_361_WebView2_CoreWebView2(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.WebView2)instance;
            return that.CoreWebView2;
        }
        private object get_362_AttributionWebPage_ViewModel(object instance)
        {
            var that = (global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.AttributionWebPage)instance;
            return that.ViewModel;
        }
        private object get_363_NumberBox_Minimum(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Minimum;
        }
    }
}
#pragma warning restore 1591
