#nullable enable

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Automation.Peers;
	using Microsoft.UI.Xaml.Controls;
	using Microsoft.UI.Xaml.Controls.Primitives;
	using Microsoft.UI.Xaml.Data;
	using Microsoft.UI.Xaml.Documents;
	using Microsoft.UI.Xaml.Input;
	using Microsoft.UI.Xaml.Markup;
	using Microsoft.UI.Xaml.Media;
	using Microsoft.UI.Xaml.Media.Animation;
	using WinRT;

	[WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
	[WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
	public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, IComponentConnector
	{
		[System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
		[System.Diagnostics.DebuggerNonUserCode]
		[WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
		[WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
		private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
		{
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWarningButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWarningButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj130 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj130, obj, null);
					}
					else
					{
						obj130TextDeferredValue = obj;
					}
					if (obj138 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj138, obj, null);
					}
					else
					{
						obj138TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj131 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj131, obj);
					}
					else
					{
						obj131IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWatchButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWatchButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj131 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj131, obj, null);
					}
					else
					{
						obj131TextDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BomweatheralertsButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BomweatheralertsButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj132, obj, null);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(obj.ThunderStorms, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood(obj.Flood, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire(obj.Fire, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_IsOzAirQualityEnabled(obj.IsOzAirQualityEnabled, phase);
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(obj.IsOzSevereWeatherWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(obj.IsOzSevereThunderstormWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(obj.IsOzSquallWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(obj.IsOzRoadWeatherAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(obj.IsOzFrostWarningEnabled, phase);
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_AreAnyEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_AreAnyEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj134, obj);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_SelectionText
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_SelectionText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj134, obj, null);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj136 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj136, obj);
					}
					else
					{
						obj136IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SevereWeatherWarningButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_SevereWeatherWarningButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj136 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj136, obj, null);
					}
					else
					{
						obj136TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj137 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj137, obj);
					}
					else
					{
						obj137IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj138 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj138, obj);
					}
					else
					{
						obj138IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj139 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj139, obj);
					}
					else
					{
						obj139IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RoadWeatherAlertButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RoadWeatherAlertButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj139 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj139, obj, null);
					}
					else
					{
						obj139TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj140 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj140, obj);
					}
					else
					{
						obj140IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostWarningButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostWarningButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj140 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj140, obj, null);
					}
					else
					{
						obj140TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_Flood(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzMarineWindWarningEnabled(obj.IsOzMarineWindWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled(obj.IsOzHazardousSurfWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWarningEnabled(obj.IsOzFloodWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWatchEnabled(obj.IsOzFloodWatchEnabled, phase);
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_AreAnyEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_AreAnyEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj142, obj);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_SelectionText
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_SelectionText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj142, obj, null);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzMarineWindWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzMarineWindWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj144 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj144, obj);
					}
					else
					{
						obj144IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmMarineWindText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmMarineWindText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj144 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj144, obj, null);
					}
					else
					{
						obj144TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj145 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj145, obj);
					}
					else
					{
						obj145IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmSurfWarningText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmSurfWarningText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj145 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj145, obj, null);
					}
					else
					{
						obj145TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj146 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj146, obj);
					}
					else
					{
						obj146IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWarningButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWarningButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj146 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj146, obj, null);
					}
					else
					{
						obj146TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWatchEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood_IsOzFloodWatchEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj147 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj147, obj);
					}
					else
					{
						obj147IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWatchButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcmFloodWatchButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj147 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj147, obj, null);
					}
					else
					{
						obj147TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_Fire(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled(obj.IsOzFireWeatherWarningEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireBanAdviceEnabled(obj.IsOzFireBanAdviceEnabled, phase);
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_AreAnyEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_AreAnyEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj149, obj);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_SelectionText
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_SelectionText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj149, obj, null);
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj149, obj, null);
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj151 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj151, obj);
					}
					else
					{
						obj151IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWarningButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWarningButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj151 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj151, obj, null);
					}
					else
					{
						obj151TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireBanAdviceEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire_IsOzFireBanAdviceEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					if (obj152 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj152, obj);
					}
					else
					{
						obj152IsOnDeferredValue = obj;
					}
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireBanAdvisoryButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireBanAdvisoryButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					if (obj152 != null)
					{
						XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj152, obj, null);
					}
					else
					{
						obj152TextDeferredValue = obj;
					}
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_Oz_IsOzAirQualityEnabled
			private void Update_ViewModel_SettingsManager_PushAlerts_Oz_IsOzAirQualityEnabled(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj153, obj);
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityAlertButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityAlertButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj153, obj, null);
				}
			}
			/// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NwsweatheroutlooksButtonText
			private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NwsweatheroutlooksButtonText(global::System.String obj, int phase)
			{
				if ((phase & (NOT_PHASED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj154, obj, null);
				}
			}
			/// Update_ViewModel_ClientSettings
			private void Update_ViewModel_ClientSettings(global::LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_ClientSettings(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_ClientSettings_IsMesoscaleDiscussionsActivated(obj.IsMesoscaleDiscussionsActivated, phase);
						Update_ViewModel_ClientSettings_IsMeteorologyNotesActivated(obj.IsMeteorologyNotesActivated, phase);
						Update_ViewModel_ClientSettings_IsHailFeatureActivated(obj.IsHailFeatureActivated, phase);
					}
				}
			}
			/// Update_ViewModel_ClientSettings_IsMesoscaleDiscussionsActivated
			private void Update_ViewModel_ClientSettings_IsMesoscaleDiscussionsActivated(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj155, (global::Microsoft.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), "false", null));
				}
			}
			/// Update_ViewModel_ClientSettings_IsMeteorologyNotesActivated
			private void Update_ViewModel_ClientSettings_IsMeteorologyNotesActivated(global::System.Boolean obj, int phase)
			{
				if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
				{
					XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj156, (global::Microsoft.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), "false", null));
				}
			}
			/// Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts
			private void Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.NotificationAlerts obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_NotificationAlerts(obj);
				if (obj is not null)
				{
					if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
					{
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsSnowAlertsEnabled(obj.IsSnowAlertsEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsMeteorologyNoteAlertEnabled(obj.IsMeteorologyNoteAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsMesoscaleDiscussionAlertEnabled(obj.IsMesoscaleDiscussionAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsSpcAlertEnabled(obj.IsSpcAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsIndianSouthCycloneFormationEnabled(obj.IsIndianSouthCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsIndianNorthCycloneFormationEnabled(obj.IsIndianNorthCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsPacificSouthCycloneFormationEnabled(obj.IsPacificSouthCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsPacificNorthWestCycloneFormationEnabled(obj.IsPacificNorthWestCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsPacificCentralCycloneFormationEnabled(obj.IsPacificCentralCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsPacificEastCycloneFormationEnabled(obj.IsPacificEastCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAtlanticCycloneFormationEnabled(obj.IsAtlanticCycloneFormationEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsWebVideoAlertEnabled(obj.IsWebVideoAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalancheDangerEnabled(obj.IsAvalancheDangerEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_AvalancheLevelLabel(obj.AvalancheLevelLabel, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalanche1Enabled(obj.IsAvalanche1Enabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalanche2Enabled(obj.IsAvalanche2Enabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalanche3Enabled(obj.IsAvalanche3Enabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalanche4Enabled(obj.IsAvalanche4Enabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsAvalanche5Enabled(obj.IsAvalanche5Enabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsVideoAlertEnabled(obj.IsVideoAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots(obj.HotSpots, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsEarthquakeAlertEnabled(obj.IsEarthquakeAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsLightningProximityAlertEnabled(obj.IsLightningProximityAlertEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsHailAlertsEnabled(obj.IsHailAlertsEnabled, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HailThresholdLabel(obj.HailThresholdLabel, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsHailNormalSelected(obj.IsHailNormalSelected, phase);
						Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_IsHailSevereSelected(obj.IsHailSevereSelected, phase);
					}
				}
			}
		}
	}
}
