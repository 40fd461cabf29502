#pragma warning disable CS0169 // The field 'r' is never used
#pragma warning disable CS0649 // Field is never assigned to, and will always have its default value null
#nullable enable
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl,
        global::System.ComponentModel.INotifyPropertyChanged,
        global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>.Model 
        { 
            get => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM)this.DataContext; 
            set => this.DataContext = value; 
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private class WeatherAlertSettingsContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IWeatherAlertSettingsContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class WeatherAlertSettingsContent_obj1_BindingsTracking
            {
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts? cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood;
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts? cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire;
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts? cache_ViewModel_SettingsManager_MapAlerts_Nws;
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts? cache_ViewModel_SettingsManager_MapAlerts_Nws_Special;

                // Update methods for each path node used in binding steps.
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Flood(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings? bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        var vm = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_SelectionText((vm.SelectionText), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzMarineWindWarningEnabled((vm.IsOzMarineWindWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled((vm.IsOzHazardousSurfWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWatchEnabled((vm.IsOzFloodWatchEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWarningEnabled((vm.IsOzFloodWarningEnabled), DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                            case "AreAnyEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "SelectionText":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_SelectionText((vm.SelectionText), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzMarineWindWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzMarineWindWarningEnabled((vm.IsOzMarineWindWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzHazardousSurfWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled((vm.IsOzHazardousSurfWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzFloodWatchEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWatchEnabled((vm.IsOzFloodWatchEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzFloodWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWarningEnabled((vm.IsOzFloodWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            default:
                                break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz_Flood(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood != null)
                        {
                            global::System.ComponentModel.INotifyPropertyChanged tObj = this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood;
                            tObj.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Flood;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Flood = obj;
                            global::System.ComponentModel.INotifyPropertyChanged tObj = (global::System.ComponentModel.INotifyPropertyChanged)obj;
                            tObj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Flood;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Fire(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings? bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        var vm = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_SelectionText((vm.SelectionText), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled((vm.IsOzFireWeatherWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireBanAdviceEnabled((vm.IsOzFireBanAdviceEnabled), DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                            case "AreAnyEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "SelectionText":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_SelectionText((vm.SelectionText), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzFireWeatherWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled((vm.IsOzFireWeatherWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsOzFireBanAdviceEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireBanAdviceEnabled((vm.IsOzFireBanAdviceEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            default:
                                break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz_Fire(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire != null)
                        {
                            global::System.ComponentModel.INotifyPropertyChanged tObj = this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire;
                            tObj.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Fire;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Oz_Fire = obj;
                            global::System.ComponentModel.INotifyPropertyChanged tObj = (global::System.ComponentModel.INotifyPropertyChanged)obj;
                            tObj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Oz_Fire;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings? bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        var vm = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special((vm.Special), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine((vm.Marine), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke((vm.AirDustSmoke), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze((vm.WinterSnowFreeze), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical((vm.HurricaneTropical), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal((vm.FloodCoastal), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado((vm.ThunderTornado), DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                            case "Special":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special((vm.Special), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "Marine":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine((vm.Marine), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "AirDustSmoke":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke((vm.AirDustSmoke), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "WinterSnowFreeze":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze((vm.WinterSnowFreeze), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "HurricaneTropical":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical((vm.HurricaneTropical), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "FloodCoastal":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal((vm.FloodCoastal), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "ThunderTornado":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado((vm.ThunderTornado), DATA_CHANGED);
                                    }
                                }
                                break;
                            default:
                                break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Nws)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Nws != null)
                        {
                            global::System.ComponentModel.INotifyPropertyChanged tObj = this.cache_ViewModel_SettingsManager_MapAlerts_Nws;
                            tObj.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws = obj;
                            global::System.ComponentModel.INotifyPropertyChanged tObj = (global::System.ComponentModel.INotifyPropertyChanged)obj;
                            tObj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Special(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings? bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        var vm = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_SelectionText((vm.SelectionText), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsVolcanoWarningEnabled((vm.IsVolcanoWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWarningEnabled((vm.IsFireWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEvacuationImmediateEnabled((vm.IsEvacuationImmediateEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEarthquakeWarningEnabled((vm.IsEarthquakeWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsWindAdvisoryEnabled((vm.IsWindAdvisoryEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled((vm.IsSpecialWeatherAdvisoryEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWeatherWatchEnabled((vm.IsFireWeatherWatchEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsRedFlagWarningEnabled((vm.IsRedFlagWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWatchEnabled((vm.IsHighWindWatchEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWarningEnabled((vm.IsHighWindWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHeatAdvisoryEnabled((vm.IsHeatAdvisoryEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWatchEnabled((vm.IsExtremeHeatWatchEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWarningEnabled((vm.IsExtremeHeatWarningEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled((vm.IsFreezingFogAdvisoryEnabled), DATA_CHANGED);
                            }
                            if (vm != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsDenseFogAdvisoryEnabled((vm.IsDenseFogAdvisoryEnabled), DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                            case "AreAnyEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_AreAnyEnabled((vm.AreAnyEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "SelectionText":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_SelectionText((vm.SelectionText), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsVolcanoWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsVolcanoWarningEnabled((vm.IsVolcanoWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsFireWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWarningEnabled((vm.IsFireWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsEvacuationImmediateEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEvacuationImmediateEnabled((vm.IsEvacuationImmediateEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsEarthquakeWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEarthquakeWarningEnabled((vm.IsEarthquakeWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsWindAdvisoryEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsWindAdvisoryEnabled((vm.IsWindAdvisoryEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsSpecialWeatherAdvisoryEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled((vm.IsSpecialWeatherAdvisoryEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsFireWeatherWatchEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWeatherWatchEnabled((vm.IsFireWeatherWatchEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsRedFlagWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsRedFlagWarningEnabled((vm.IsRedFlagWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsHighWindWatchEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWatchEnabled((vm.IsHighWindWatchEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsHighWindWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWarningEnabled((vm.IsHighWindWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsHeatAdvisoryEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHeatAdvisoryEnabled((vm.IsHeatAdvisoryEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsExtremeHeatWatchEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWatchEnabled((vm.IsExtremeHeatWatchEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsExtremeHeatWarningEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWarningEnabled((vm.IsExtremeHeatWarningEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsFreezingFogAdvisoryEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled((vm.IsFreezingFogAdvisoryEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            case "IsDenseFogAdvisoryEnabled":
                                {
                                    if (vm != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsDenseFogAdvisoryEnabled((vm.IsDenseFogAdvisoryEnabled), DATA_CHANGED);
                                    }
                                }
                                break;
                            default:
                                break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Special)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Special != null)
                        {
                            global::System.ComponentModel.INotifyPropertyChanged tObj = this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Special;
                            tObj.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Special;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Special = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Special = obj;
                            global::System.ComponentModel.INotifyPropertyChanged tObj = (global::System.ComponentModel.INotifyPropertyChanged)obj;
                            tObj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Special;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore CS0169 // The field 'r' is never used
#pragma warning restore CS0649 // Field is never assigned to, and will always have its default value null
#nullable disable
