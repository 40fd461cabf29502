#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    /// <summary>
    /// WeatherAlertSettingsContent.
    /// </summary>
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class WeatherAlertSettingsContent_obj1_BindingsTracking
            {
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine = null;
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke = null;
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Marine(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName) == true)
                        {
                            if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsSpecialMarineWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsSmallCraftAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineDenseFogAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineAshfallAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineAshfallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsLowWaterAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsLakeWindAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsHazardousSeasWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsHazardousSeasWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsGaleWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsGaleWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "AreAnyEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                case "IsStormWatchEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsStormWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsStormWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsStormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSpecialMarineWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsSpecialMarineWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSmallCraftAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsSmallCraftAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMarineDenseSmokeAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMarineDenseFogAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineDenseFogAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMarineAshfallAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineAshfallAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMarineAshfallWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsMarineAshfallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLowWaterAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsLowWaterAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLakeWindAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsLakeWindAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHazardousSeasWatchEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsHazardousSeasWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHazardousSeasWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsHazardousSeasWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsGaleWatchEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWatchEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsGaleWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsGaleWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert)sender).IsGaleWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_Marine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Marine;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_Marine = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_Marine;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName) == true)
                        {
                            if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                            {
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDustAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDuststormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsBlowingDustAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsBlowingDustWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAshfallAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAshfallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAirStagnationAdvisoryEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "AreAnyEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)sender).SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDustAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDustAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDuststormWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDuststormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDenseSmokeAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsBlowingDustAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsBlowingDustAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsBlowingDustWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsBlowingDustWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsAshfallAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAshfallAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsAshfallWarningEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAshfallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsAirStagnationAdvisoryEnabled":
                                    if (sender is global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts)sender).IsAirStagnationAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts obj)
                {
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke = null;
                        }
                        if (obj != null)
                        {
                            this.cache_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke;
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
