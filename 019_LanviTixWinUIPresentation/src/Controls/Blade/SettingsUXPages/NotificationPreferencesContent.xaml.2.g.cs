#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// NotificationPreferencesContent.
    /// </summary>
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {

                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws;

                /// <summary>
                /// Method is called when any Property Changed notification arrives for sender.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = this.TryGetBindingObject();

                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts typedSender = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special(typedSender.Special, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine(typedSender.Marine, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(typedSender.AirDustSmoke, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze(typedSender.WinterSnowFreeze, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical(typedSender.HurricaneTropical, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal(typedSender.FloodCoastal, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(typedSender.ThunderTornado, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Special":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special(typedSender.Special, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "Marine":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine(typedSender.Marine, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "AirDustSmoke":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(typedSender.AirDustSmoke, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "WinterSnowFreeze":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze(typedSender.WinterSnowFreeze, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "HurricaneTropical":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical(typedSender.HurricaneTropical, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "FloodCoastal":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal(typedSender.FloodCoastal, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "ThunderTornado":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(typedSender.ThunderTornado, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Nws)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_Nws != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Nws).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws;
                            cache_ViewModel_SettingsManager_PushAlerts_Nws = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts_Nws = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws;
                        }
                    }
                }

                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_Special;

                /// <summary>
                /// Method is called when any Property Changed notification arrives for sender.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Special(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = this.TryGetBindingObject();

                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts typedSender = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_AreAnyEnabled(typedSender.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_SelectionText(typedSender.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsVolcanoWarningEnabled(typedSender.IsVolcanoWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFireWarningEnabled(typedSender.IsFireWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsEvacuationImmediateEnabled(typedSender.IsEvacuationImmediateEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsEarthquakeWarningEnabled(typedSender.IsEarthquakeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsWindAdvisoryEnabled(typedSender.IsWindAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled(typedSender.IsSpecialWeatherAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFireWeatherWatchEnabled(typedSender.IsFireWeatherWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsRedFlagWarningEnabled(typedSender.IsRedFlagWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHighWindWatchEnabled(typedSender.IsHighWindWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHighWindWarningEnabled(typedSender.IsHighWindWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHeatAdvisoryEnabled(typedSender.IsHeatAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsExtremeHeatWatchEnabled(typedSender.IsExtremeHeatWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsExtremeHeatWarningEnabled(typedSender.IsExtremeHeatWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled(typedSender.IsFreezingFogAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsDenseFogAdvisoryEnabled(typedSender.IsDenseFogAdvisoryEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "AreAnyEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_AreAnyEnabled(typedSender.AreAnyEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SelectionText":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_SelectionText(typedSender.SelectionText, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsVolcanoWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsVolcanoWarningEnabled(typedSender.IsVolcanoWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsFireWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFireWarningEnabled(typedSender.IsFireWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsEvacuationImmediateEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsEvacuationImmediateEnabled(typedSender.IsEvacuationImmediateEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsEarthquakeWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsEarthquakeWarningEnabled(typedSender.IsEarthquakeWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsWindAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsWindAdvisoryEnabled(typedSender.IsWindAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsSpecialWeatherAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled(typedSender.IsSpecialWeatherAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsFireWeatherWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFireWeatherWatchEnabled(typedSender.IsFireWeatherWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsRedFlagWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsRedFlagWarningEnabled(typedSender.IsRedFlagWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsHighWindWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHighWindWatchEnabled(typedSender.IsHighWindWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsHighWindWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHighWindWarningEnabled(typedSender.IsHighWindWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsHeatAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsHeatAdvisoryEnabled(typedSender.IsHeatAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsExtremeHeatWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsExtremeHeatWatchEnabled(typedSender.IsExtremeHeatWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsExtremeHeatWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsExtremeHeatWarningEnabled(typedSender.IsExtremeHeatWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsFreezingFogAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled(typedSender.IsFreezingFogAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsDenseFogAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Special_IsDenseFogAdvisoryEnabled(typedSender.IsDenseFogAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Special
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Nws_Special)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_Nws_Special != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Nws_Special).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Special;
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_Special = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_Special = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Special;
                        }
                    }
                }

                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine;

                /// <summary>
                /// Method is called when any Property Changed notification arrives for sender.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Marine(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = this.TryGetBindingObject();

                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert typedSender = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (typedSender != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_AreAnyEnabled(typedSender.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_SelectionText(typedSender.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWatchEnabled(typedSender.IsStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWarningEnabled(typedSender.IsStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(typedSender.IsSpecialMarineWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(typedSender.IsSmallCraftAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(typedSender.IsMarineDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(typedSender.IsMarineDenseFogAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(typedSender.IsMarineAshfallAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(typedSender.IsMarineAshfallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(typedSender.IsLowWaterAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(typedSender.IsLakeWindAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(typedSender.IsHazardousSeasWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(typedSender.IsHazardousSeasWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWatchEnabled(typedSender.IsGaleWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWarningEnabled(typedSender.IsGaleWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "AreAnyEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_AreAnyEnabled(typedSender.AreAnyEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "SelectionText":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_SelectionText(typedSender.SelectionText, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsStormWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWatchEnabled(typedSender.IsStormWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsStormWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWarningEnabled(typedSender.IsStormWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsSpecialMarineWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(typedSender.IsSpecialMarineWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsSmallCraftAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(typedSender.IsSmallCraftAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsMarineDenseSmokeAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(typedSender.IsMarineDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsMarineDenseFogAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(typedSender.IsMarineDenseFogAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsMarineAshfallAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(typedSender.IsMarineAshfallAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsMarineAshfallWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(typedSender.IsMarineAshfallWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsLowWaterAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(typedSender.IsLowWaterAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsLakeWindAdvisoryEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(typedSender.IsLakeWindAdvisoryEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsHazardousSeasWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(typedSender.IsHazardousSeasWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsHazardousSeasWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(typedSender.IsHazardousSeasWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsGaleWatchEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWatchEnabled(typedSender.IsGaleWatchEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsGaleWarningEnabled":
                                    {
                                        if (typedSender != null)
                                        {
                                            bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWarningEnabled(typedSender.IsGaleWarningEnabled, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Marine
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Marine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Marine;
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_Marine;
                        }
                    }
                }
            }
        }
    }
}
