#pragma warning disable CS0108
#nullable enable
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            private void UpdateTwoWay_26_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.FloodCoastalMarine != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.FloodCoastalMarine.IsFrFloodingEnabled = obj26.IsOn;
                }
            }
            private void UpdateTwoWay_28_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze.AreAnyEnabled = obj28.IsOn;
                }
            }
            private void UpdateTwoWay_30_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze.IsFrLowTemperatureEnabled = obj30.IsOn;
                }
            }
            private void UpdateTwoWay_31_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.WinterSnowFreeze.IsFrSnowIceEnabled = obj31.IsOn;
                }
            }
            private void UpdateTwoWay_33_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere.AreAnyEnabled = obj33.IsOn;
                }
            }
            private void UpdateTwoWay_35_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere.IsFrWindEnabled = obj35.IsOn;
                }
            }
            private void UpdateTwoWay_36_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Fr.ThunderSevere.IsFrThunderstormEnabled = obj36.IsOn;
                }
            }
            private void UpdateTwoWay_39_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special.AreAnyEnabled = obj39.IsOn;
                }
            }
            private void UpdateTwoWay_41_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special.IsDeHeatEnabled = obj41.IsOn;
                }
            }
            private void UpdateTwoWay_42_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special.IsDeUVEnabled = obj42.IsOn;
                }
            }
            private void UpdateTwoWay_43_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special.IsDeFogEnabled = obj43.IsOn;
                }
            }
            private void UpdateTwoWay_44_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.Special.IsDeWindEnabled = obj44.IsOn;
                }
            }
            private void UpdateTwoWay_46_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.AreAnyEnabled = obj46.IsOn;
                }
            }
            private void UpdateTwoWay_48_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeThawEnabled = obj48.IsOn;
                }
            }
            private void UpdateTwoWay_49_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeRimeIceEnabled = obj49.IsOn;
                }
            }
            private void UpdateTwoWay_50_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeBlackIceEnabled = obj50.IsOn;
                }
            }
            private void UpdateTwoWay_51_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeSlipperinessEnabled = obj51.IsOn;
                }
            }
            private void UpdateTwoWay_52_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeFrostEnabled = obj52.IsOn;
                }
            }
            private void UpdateTwoWay_53_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeSnowdriftEnabled = obj53.IsOn;
                }
            }
            private void UpdateTwoWay_54_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.WinterSnowFreeze.IsDeSnowfallEnabled = obj54.IsOn;
                }
            }
            private void UpdateTwoWay_56_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere.AreAnyEnabled = obj56.IsOn;
                }
            }
            private void UpdateTwoWay_58_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere.IsDeHailEnabled = obj58.IsOn;
                }
            }
            private void UpdateTwoWay_59_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere.IsDeRainEnabled = obj59.IsOn;
                }
            }
            private void UpdateTwoWay_60_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere.IsDeTornadoEnabled = obj60.IsOn;
                }
            }
            private void UpdateTwoWay_61_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.De != null && dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.De.ThunderSevere.IsDeThunderstormEnabled = obj61.IsOn;
                }
            }
            private void UpdateTwoWay_63_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Uk != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Uk.UkAlertsRay != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Uk.UkAlertsRay.AreAllColorAlertsEnabled = obj63.IsOn;
                }
            }
            private void UpdateTwoWay_66_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.AreAnyEnabled = obj66.IsOn;
                }
            }
            private void UpdateTwoWay_68_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanWreckhouseWindWarningEnabled = obj68.IsOn;
                }
            }
            private void UpdateTwoWay_69_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanWeatherWarningEnabled = obj69.IsOn;
                }
            }
            private void UpdateTwoWay_70_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanWeatherAdvisoryEnabled = obj70.IsOn;
                }
            }
            private void UpdateTwoWay_71_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanWindWarningEnabled = obj71.IsOn;
                }
            }
            private void UpdateTwoWay_72_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanSpecialWeatherStatementEnabled = obj72.IsOn;
                }
            }
            private void UpdateTwoWay_73_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanLesSuetesWindWarningEnabled = obj73.IsOn;
                }
            }
            private void UpdateTwoWay_74_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanFogAdvisoryEnabled = obj74.IsOn;
                }
            }
            private void UpdateTwoWay_75_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.Special.IsCanExtremeHeatWarningEnabled = obj75.IsOn;
                }
            }
            private void UpdateTwoWay_77_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke.AreAnyEnabled = obj77.IsOn;
                }
            }
            private void UpdateTwoWay_79_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke.IsCanSmogWarningEnabled = obj79.IsOn;
                }
            }
            private void UpdateTwoWay_80_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke.IsCanSpecialAirQualityStatementEnabled = obj80.IsOn;
                }
            }
            private void UpdateTwoWay_81_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke.IsCanDustStormWarningEnabled = obj81.IsOn;
                }
            }
            private void UpdateTwoWay_82_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null
                    && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.MapAlerts != null
                    && dataRoot.ViewModel.SettingsManager.MapAlerts.Can != null && dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke != null)
                {
                    dataRoot.ViewModel.SettingsManager.MapAlerts.Can.AirDustSmoke.IsCanAirQualityWarningEnabled = obj82.IsOn;
                }
            }
        }
    }
}
#pragma warning restore CS0108
