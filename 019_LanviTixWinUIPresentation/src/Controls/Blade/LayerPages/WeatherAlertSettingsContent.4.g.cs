namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class WeatherAlertSettingsContent : 
        global::Microsoft.UI.Xaml.Controls.UserControl, 
        global::System.ComponentModel.INotifyPropertyChanged, 
        global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class WeatherAlertSettingsContent_obj1_Bindings: 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IWeatherAlertSettingsContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class WeatherAlertSettingsContent_obj1_BindingsTracking
            {
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal;
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado;
                
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts castSender = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts;
                        if (string.IsNullOrEmpty(propName)) 
                        {
                            if (castSender != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_AreAnyEnabled(castSender.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_SelectionText(castSender.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiInformationStatementEnabled(castSender.IsTsunamiInformationStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiAdvisoryEnabled(castSender.IsTsunamiAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiWatchEnabled(castSender.IsTsunamiWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiWarningEnabled(castSender.IsTsunamiWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsRipCurrentStatementEnabled(castSender.IsRipCurrentStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsMarineWeatherStatementEnabled(castSender.IsMarineWeatherStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodStatementEnabled(castSender.IsLakeshoreFloodStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodAdvisoryEnabled(castSender.IsLakeshoreFloodAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodWatchEnabled(castSender.IsLakeshoreFloodWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodWarningEnabled(castSender.IsLakeshoreFloodWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHighSurfAdvisoryEnabled(castSender.IsHighSurfAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHighSurfWarningEnabled(castSender.IsHighSurfWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFreezingSprayAdvisoryEnabled(castSender.IsFreezingSprayAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWatchEnabled(castSender.IsHeavyFreezingSprayWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWarningEnabled(castSender.IsHeavyFreezingSprayWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodStatementEnabled(castSender.IsFloodStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodWarningEnabled(castSender.IsFloodWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodAdvisoryEnabled(castSender.IsFloodAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsArealFloodWatchEnabled(castSender.IsArealFloodWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodWatchEnabled(castSender.IsFloodWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsArealFloodWarningEnabled(castSender.IsArealFloodWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFLashFloodWatchEnabled(castSender.IsFLashFloodWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFlashFloodWarningEnabled(castSender.IsFlashFloodWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastFloodStatementEnabled(castSender.IsCoastFloodStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastalFloodAdvisoryEnabled(castSender.IsCoastalFloodAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastalFloodWatchEnabled(castSender.IsCoastalFloodWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastFloodWarningEnabled(castSender.IsCoastFloodWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsBriskWindAdvisorEnabled(castSender.IsBriskWindAdvisorEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsBeachHazardEnabled(castSender.IsBeachHazardEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                
                                case "AreAnyEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_AreAnyEnabled(castSender.AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "SelectionText":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_SelectionText(castSender.SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTsunamiInformationStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiInformationStatementEnabled(castSender.IsTsunamiInformationStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTsunamiAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiAdvisoryEnabled(castSender.IsTsunamiAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTsunamiWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiWatchEnabled(castSender.IsTsunamiWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTsunamiWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsTsunamiWarningEnabled(castSender.IsTsunamiWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsRipCurrentStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsRipCurrentStatementEnabled(castSender.IsRipCurrentStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsMarineWeatherStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsMarineWeatherStatementEnabled(castSender.IsMarineWeatherStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsLakeshoreFloodStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodStatementEnabled(castSender.IsLakeshoreFloodStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsLakeshoreFloodAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodAdvisoryEnabled(castSender.IsLakeshoreFloodAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsLakeshoreFloodWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodWatchEnabled(castSender.IsLakeshoreFloodWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsLakeshoreFloodWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsLakeshoreFloodWarningEnabled(castSender.IsLakeshoreFloodWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsHighSurfAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHighSurfAdvisoryEnabled(castSender.IsHighSurfAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsHighSurfWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHighSurfWarningEnabled(castSender.IsHighSurfWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFreezingSprayAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFreezingSprayAdvisoryEnabled(castSender.IsFreezingSprayAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsHeavyFreezingSprayWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWatchEnabled(castSender.IsHeavyFreezingSprayWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsHeavyFreezingSprayWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWarningEnabled(castSender.IsHeavyFreezingSprayWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFloodStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodStatementEnabled(castSender.IsFloodStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFloodWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodWarningEnabled(castSender.IsFloodWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFloodAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodAdvisoryEnabled(castSender.IsFloodAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsArealFloodWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsArealFloodWatchEnabled(castSender.IsArealFloodWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFloodWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFloodWatchEnabled(castSender.IsFloodWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsArealFloodWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsArealFloodWarningEnabled(castSender.IsArealFloodWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFLashFloodWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFLashFloodWatchEnabled(castSender.IsFLashFloodWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsFlashFloodWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsFlashFloodWarningEnabled(castSender.IsFlashFloodWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsCoastFloodStatementEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastFloodStatementEnabled(castSender.IsCoastFloodStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsCoastalFloodAdvisoryEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastalFloodAdvisoryEnabled(castSender.IsCoastalFloodAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsCoastalFloodWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastalFloodWatchEnabled(castSender.IsCoastalFloodWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsCoastFloodWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsCoastFloodWarningEnabled(castSender.IsCoastFloodWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsBriskWindAdvisorEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsBriskWindAdvisorEnabled(castSender.IsBriskWindAdvisorEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsBeachHazardEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal_IsBeachHazardEnabled(castSender.IsBeachHazardEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal)
                    {
                        if (cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal;
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal;
                        }
                    }
                }

                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts castSender = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts;
                        if (string.IsNullOrEmpty(propName)) 
                        {
                            if (castSender != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_AreAnyEnabled(castSender.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_SelectionText(castSender.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(castSender.IsTornadoWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(castSender.IsTornadoWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(castSender.IsThunderStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(castSender.IsThunderStormWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                
                                case "AreAnyEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_AreAnyEnabled(castSender.AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "SelectionText":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_SelectionText(castSender.SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTornadoWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(castSender.IsTornadoWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsTornadoWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(castSender.IsTornadoWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsThunderStormWatchEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(castSender.IsThunderStormWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                
                                case "IsThunderStormWarningEnabled":
                                    if (castSender != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(castSender.IsThunderStormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado)
                    {
                        if (cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado;
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado;
                        }
                    }
                }
                
                public void RegisterTwoWayListener_5(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_5_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_7(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_7_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_8(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_8_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_9(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_9_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_12(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_12_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_14(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_14_IsOn();
                            }
                        }
                    );
                }
                
                public void RegisterTwoWayListener_15(global::LanviTix.WinUI.Controls.LanviTixToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::LanviTix.WinUI.Controls.LanviTixToggleButton.IsOnProperty, 
                        (sender, prop) =>
                        {
                            if (TryGetBindingObject() is WeatherAlertSettingsContent_obj1_Bindings bindings)
                            {
                                bindings.UpdateTwoWay_15_IsOn();
                            }
                        }
                    );
                }
            }
        }
    }
}
