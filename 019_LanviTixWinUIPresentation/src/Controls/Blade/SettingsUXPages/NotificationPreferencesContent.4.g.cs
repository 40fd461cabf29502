#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// NotificationPreferencesContent
    /// </summary>
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// NotificationPreferencesContent_obj1_Bindings
        /// </summary>
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.INotificationPreferencesContent_Bindings
        {
            private void UpdateTwoWay_91_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanSnowSquallWarningEnabled = obj91.IsOn;
                }
            }

            private void UpdateTwoWay_92_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanSnowSquallWatchEnabled = obj92.IsOn;
                }
            }

            private void UpdateTwoWay_93_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanSnowfallWarningEnabled = obj93.IsOn;
                }
            }

            private void UpdateTwoWay_94_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanFrostAdvisoryEnabled = obj94.IsOn;
                }
            }

            private void UpdateTwoWay_95_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanFreezingRainWarningEnabled = obj95.IsOn;
                }
            }

            private void UpdateTwoWay_96_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanFlashFreezeWarningEnabled = obj96.IsOn;
                }
            }

            private void UpdateTwoWay_97_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanFreezingDrizzleAdvisoryEnabled = obj97.IsOn;
                }
            }

            private void UpdateTwoWay_98_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanExtremeColdWarningEnabled = obj98.IsOn;
                }
            }

            private void UpdateTwoWay_99_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanBlizzardWarningEnabled = obj99.IsOn;
                }
            }

            private void UpdateTwoWay_100_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanBlowingSnowAdvisoryEnabled = obj100.IsOn;
                }
            }

            private void UpdateTwoWay_101_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.WinterSnowFreeze.IsCanArcticOutflowWarningEnabled = obj101.IsOn;
                }
            }

            private void UpdateTwoWay_103_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical).AreAnyEnabled = obj103.IsOn;
                }
            }

            private void UpdateTwoWay_105_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical.IsCanTropicalStormWarningEnabled = obj105.IsOn;
                }
            }

            private void UpdateTwoWay_106_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical.IsCanTropicalStormWatchEnabled = obj106.IsOn;
                }
            }

            private void UpdateTwoWay_107_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical.IsCanTropicalCycloneStatementEnabled = obj107.IsOn;
                }
            }

            private void UpdateTwoWay_108_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical.IsCanHurricaneWarningEnabled = obj108.IsOn;
                }
            }

            private void UpdateTwoWay_109_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.HurricaneTropical.IsCanHurricaneWatchEnabled = obj109.IsOn;
                }
            }

            private void UpdateTwoWay_111_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine).AreAnyEnabled = obj111.IsOn;
                }
            }

            private void UpdateTwoWay_113_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanHighWaterLevelWarningEnabled = obj113.IsOn;
                }
            }

            private void UpdateTwoWay_114_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanWaterspoutWatchEnabled = obj114.IsOn;
                }
            }

            private void UpdateTwoWay_115_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanTsunamiWarningEnabled = obj115.IsOn;
                }
            }

            private void UpdateTwoWay_116_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanTsunamiWatchEnabled = obj116.IsOn;
                }
            }

            private void UpdateTwoWay_117_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanTsunamiAdvisoryEnabled = obj117.IsOn;
                }
            }

            private void UpdateTwoWay_118_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanStormSurgeWarningEnabled = obj118.IsOn;
                }
            }

            private void UpdateTwoWay_119_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanSpecialMarineWarningEnabled = obj119.IsOn;
                }
            }

            private void UpdateTwoWay_120_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanSpecialMarineWatchEnabled = obj120.IsOn;
                }
            }

            private void UpdateTwoWay_121_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanHeavyRainfallWarningEnabled = obj121.IsOn;
                }
            }

            private void UpdateTwoWay_122_IsOn()
            {
                if (initialized  && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)dataRoot.ViewModel.SettingsManager.PushAlerts).Can.FloodCoastalMarine.IsCanMarineWeatherAdvisoryEnabled = obj122.IsOn;
                }
            }
        };
    };
}
