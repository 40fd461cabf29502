#pragma warning disable 612, 618
#nullable disable
#pragma warning disable 649

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
    private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
    {
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj6;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj7;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj8;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj9;
        private global::Microsoft.UI.Xaml.Controls.TextBlock obj10;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj12;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj14;
        private bool obj14IsOnDeferredValue;
        private string obj14TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj15;
        private bool obj15IsOnDeferredValue;
        private string obj15TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj16;
        private bool obj16IsOnDeferredValue;
        private string obj16TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj17;
        private bool obj17IsOnDeferredValue;
        private string obj17TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj18;
        private bool obj18IsOnDeferredValue;
        private string obj18TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj19;
        private bool obj19IsOnDeferredValue;
        private string obj19TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj21;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj23;
        private bool obj23IsOnDeferredValue;
        private string obj23TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj24;
        private bool obj24IsOnDeferredValue;
        private string obj24TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj25;
        private bool obj25IsOnDeferredValue;
        private string obj25TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj26;
        private bool obj26IsOnDeferredValue;
        private string obj26TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj28;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj30;
        private bool obj30IsOnDeferredValue;
        private string obj30TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj31;
        private bool obj31IsOnDeferredValue;
        private string obj31TextDeferredValue;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj39;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj46;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj66;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj84;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj153;
        private global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton obj199;
        private WeatherAlertSettingsContent_obj1_BindingsTracking bindingsTracking;

        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MexweatheralertsHeaderTextText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj6, obj, null);
            }
        }

        private void Update_ViewModel_SettingsManager(global::LanviTix.WinUI.Common.Settings.SettingsManager obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts(obj.MapAlerts, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Mex(obj.Mex, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr(obj.Fr, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De(obj.De, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Uk(obj.Uk, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can(obj.Can, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Oz(obj.Oz, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Nws(obj.Nws, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Mex(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex.MexAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Mex(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexTropicalCycloneEnabled(obj.IsMexTropicalCycloneEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexRainEnabled(obj.IsMexRainEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexColdFrontEnabled(obj.IsMexColdFrontEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexTropicalCycloneEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj7, obj);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalCycloneButtonText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj7, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainButtonText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj8, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexRainEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj8, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexColdFrontEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj9, obj);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ColdFrontButtonText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj9, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrenchWeatherAlerts(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj10, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special(obj.Special, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(obj.FloodCoastalMarine, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(obj.WinterSnowFreeze, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(obj.ThunderSevere, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrSpecialAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_Special(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrHighTemperatureEnabled(obj.IsFrHighTemperatureEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrForestFireEnabled(obj.IsFrForestFireEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrFogEnabled(obj.IsFrFogEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrDroughtEnabled(obj.IsFrDroughtEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrRainEnabled(obj.IsFrRainEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrAvalanchesEnabled(obj.IsFrAvalanchesEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_AreAnyEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj12, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_SelectionText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj12, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialButtonText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj12, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj39, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj66, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj153, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrHighTemperatureEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj14 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj14, obj);
                }
                else
                {
                    this.obj14IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighTemperatureText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj14 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj14, obj, null);
                }
                else
                {
                    this.obj14TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrForestFireEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj15 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj15, obj);
                }
                else
                {
                    this.obj15IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ForestFireText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj15 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj15, obj, null);
                }
                else
                {
                    this.obj15TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrFogEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj16 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj16, obj);
                }
                else
                {
                    this.obj16IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj16 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj16, obj, null);
                }
                else
                {
                    this.obj16TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrDroughtEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj17 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj17, obj);
                }
                else
                {
                    this.obj17IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DroughtText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj17 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj17, obj, null);
                }
                else
                {
                    this.obj17TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrRainEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj18 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj18, obj);
                }
                else
                {
                    this.obj18IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj18 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj18, obj, null);
                }
                else
                {
                    this.obj18TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrAvalanchesEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj19 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj19, obj);
                }
                else
                {
                    this.obj19IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalanchesText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj19 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj19, obj, null);
                }
                else
                {
                    this.obj19TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrFloodCoastalMarineAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrRainFloodEnabled(obj.IsFrRainFloodEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrMarineHazardEnabled(obj.IsFrMarineHazardEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrCoastalEventEnabled(obj.IsFrCoastalEventEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrFloodingEnabled(obj.IsFrFloodingEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_AreAnyEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj21, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_SelectionText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj21, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodCoastMarineText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj21, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrRainFloodEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj23 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj23, obj);
                }
                else
                {
                    this.obj23IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainFloodText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj23 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj23, obj, null);
                }
                else
                {
                    this.obj23TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrMarineHazardEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj24 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj24, obj);
                }
                else
                {
                    this.obj24IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineHazardText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj24 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj24, obj, null);
                }
                else
                {
                    this.obj24TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrCoastalEventEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj25 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj25, obj);
                }
                else
                {
                    this.obj25IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalEventText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj25 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj25, obj, null);
                }
                else
                {
                    this.obj25TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrFloodingEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj26 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj26, obj);
                }
                else
                {
                    this.obj26IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodingText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj26 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj26, obj, null);
                }
                else
                {
                    this.obj26TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrWinterSnowFreezeAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(obj);
            if (obj != null)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrLowTemperatureEnabled(obj.IsFrLowTemperatureEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrSnowIceEnabled(obj.IsFrSnowIceEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_AreAnyEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj28, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_SelectionText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj28, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterSnowFreezeButtonText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj28, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj46, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj84, obj, null);
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj199, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrLowTemperatureEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj30 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj30, obj);
                }
                else
                {
                    this.obj30IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowTemperatureText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj30 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj30, obj, null);
                }
                else
                {
                    this.obj30TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrSnowIceEnabled(System.Boolean obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj31 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj31, obj);
                }
                else
                {
                    this.obj31IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowIceText(global::System.String obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj31 != null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj31, obj, null);
                }
                else
                {
                    this.obj31TextDeferredValue = obj;
                }
            }
        }
    }
}
#pragma warning restore 649
#pragma warning restore 612, 618
