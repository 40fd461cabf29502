#pragma warning disable 1591
#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649

#nullable enable

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;



#pragma warning disable 1591 // Disable warning for missing XML comments

public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
    private class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
    {
        private  global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent dataRoot; 
        private  bool initialized = false;
        private  global::LanviTixToggleButton obj52; 
        private  global::LanviTixToggleButton obj53; 
        private  global::LanviTixToggleButton obj54; 
        private  global::LanviTixToggleButton obj55; 
        private  global::LanviTixToggleButton obj56; 
        private  global::LanviTixToggleButton obj58; 
        private  global::LanviTixToggleButton obj60; 
        private  global::LanviTixToggleButton obj61; 
        private  global::LanviTixToggleButton obj62; 
        private  global::LanviTixToggleButton obj63; 
        private  global::LanviTixToggleButton obj65; 
        private  global::LanviTixToggleButton obj66; 
        private  global::LanviTixToggleButton obj69; 
        private  global::LanviTixToggleButton obj71; 
        private  global::LanviTixToggleButton obj72; 
        private  global::LanviTixToggleButton obj73; 
        private  global::LanviTixToggleButton obj74; 
        private  global::LanviTixToggleButton obj75; 
        private  global::LanviTixToggleButton obj76; 
        private  global::LanviTixToggleButton obj77; 
        private  global::LanviTixToggleButton obj78; 
        private  global::LanviTixToggleButton obj80; 
        private  global::LanviTixToggleButton obj82; 
        private  global::LanviTixToggleButton obj83; 
        private  global::LanviTixToggleButton obj84; 
        private  global::LanviTixToggleButton obj85; 
        private  global::LanviTixToggleButton obj87; 
        private  global::LanviTixToggleButton obj89; 
        private  global::LanviTixToggleButton obj90; 
        private  void UpdateTwoWay_52_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeBlackIceEnabled = obj52.IsOn;
            }
        }


        private  void UpdateTwoWay_53_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeSlipperinessEnabled = obj53.IsOn;
            }
        }


        private  void UpdateTwoWay_54_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeFrostEnabled = obj54.IsOn;
            }
        }


        private  void UpdateTwoWay_55_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeSnowdriftEnabled = obj55.IsOn;
            }
        }


        private  void UpdateTwoWay_56_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeSnowfallEnabled = obj56.IsOn;
            }
        }


        private  void UpdateTwoWay_58_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere).AreAnyEnabled = obj58.IsOn;
            }
        }


        private  void UpdateTwoWay_60_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere.IsDeHailEnabled = obj60.IsOn;
            }
        }


        private  void UpdateTwoWay_61_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere.IsDeRainEnabled = obj61.IsOn;
            }
        }


        private  void UpdateTwoWay_62_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere.IsDeTornadoEnabled = obj62.IsOn;
            }
        }


        private  void UpdateTwoWay_63_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.ThunderSevere.IsDeThunderstormEnabled = obj63.IsOn;
            }
        }


        private  void UpdateTwoWay_65_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk.UkAlertsRay is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk.UkAlertsRay.AreRedAmberAlertsEnabled = obj65.IsOn;
            }
        }


        private  void UpdateTwoWay_66_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk.UkAlertsRay is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Uk.UkAlertsRay.AreYellowAlertsEnabled = obj66.IsOn;
            }
        }


        private  void UpdateTwoWay_69_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special).AreAnyEnabled = obj69.IsOn;
            }
        }


        private  void UpdateTwoWay_71_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanWreckhouseWindWarningEnabled = obj71.IsOn;
            }
        }


        private  void UpdateTwoWay_72_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanWeatherWarningEnabled = obj72.IsOn;
            }
        }


        private  void UpdateTwoWay_73_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanWeatherAdvisoryEnabled = obj73.IsOn;
            }
        }


        private  void UpdateTwoWay_74_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanWindWarningEnabled = obj74.IsOn;
            }
        }


        private  void UpdateTwoWay_75_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanSpecialWeatherStatementEnabled = obj75.IsOn;
            }
        }


        private  void UpdateTwoWay_76_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanLesSuetesWindWarningEnabled = obj76.IsOn;
            }
        }


        private  void UpdateTwoWay_77_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanFogAdvisoryEnabled = obj77.IsOn;
            }
        }


        private  void UpdateTwoWay_78_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.Special.IsCanExtremeHeatWarningEnabled = obj78.IsOn;
            }
        }


        private  void UpdateTwoWay_80_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke).AreAnyEnabled = obj80.IsOn;
            }
        }


        private  void UpdateTwoWay_82_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke.IsCanSmogWarningEnabled = obj82.IsOn;
            }
        }


        private  void UpdateTwoWay_83_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke.IsCanSpecialAirQualityStatementEnabled = obj83.IsOn;
            }
        }


        private  void UpdateTwoWay_84_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke.IsCanDustStormWarningEnabled = obj84.IsOn;
            }
        }


        private  void UpdateTwoWay_85_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.AirDustSmoke.IsCanAirQualityWarningEnabled = obj85.IsOn;
            }
        }


        private  void UpdateTwoWay_87_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze).AreAnyEnabled = obj87.IsOn;
            }
        }


        private  void UpdateTwoWay_89_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanWinterStormWarningEnabled = obj89.IsOn;
            }
        }


        private  void UpdateTwoWay_90_IsOn()
        {
            if (initialized == true && this.dataRoot is not null && this.dataRoot.ViewModel is not null && this.dataRoot.ViewModel.SettingsManager is not null && this.dataRoot.ViewModel.SettingsManager.PushAlerts is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can is not null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze is not null)  {
                ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanWinterStormWatchEnabled = obj90.IsOn;
            }
        }

    
    }
}
