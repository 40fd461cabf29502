#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NotificationPreferencesContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INotificationPreferencesContent_Bindings
        {
            private void UpdateTwoWay_265_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFloodStatementEnabled = this.obj265.IsOn;
                }
            }
            private void UpdateTwoWay_266_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsArealFloodAdvisoryEnabled = this.obj266.IsOn;
                }
            }
            private void UpdateTwoWay_267_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFloodAdvisoryEnabled = this.obj267.IsOn;
                }
            }
            private void UpdateTwoWay_268_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsArealFloodWatchEnabled = this.obj268.IsOn;
                }
            }
            private void UpdateTwoWay_269_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFloodWatchEnabled = this.obj269.IsOn;
                }
            }
            private void UpdateTwoWay_270_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsArealFloodWarningEnabled = this.obj270.IsOn;
                }
            }
            private void UpdateTwoWay_271_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFloodWarningEnabled = this.obj271.IsOn;
                }
            }
            private void UpdateTwoWay_272_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFLashFloodWatchEnabled = this.obj272.IsOn;
                }
            }
            private void UpdateTwoWay_273_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFlashFloodWarningEnabled = this.obj273.IsOn;
                }
            }
            private void UpdateTwoWay_274_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsCoastFloodStatementEnabled = this.obj274.IsOn;
                }
            }
            private void UpdateTwoWay_275_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsCoastalFloodAdvisoryEnabled = this.obj275.IsOn;
                }
            }
            private void UpdateTwoWay_276_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsCoastalFloodWatchEnabled = this.obj276.IsOn;
                }
            }
            private void UpdateTwoWay_277_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsCoastFloodWarningEnabled = this.obj277.IsOn;
                }
            }
            private void UpdateTwoWay_278_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsBriskWindAdvisorEnabled = this.obj278.IsOn;
                }
            }
            private void UpdateTwoWay_279_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsBeachHazardEnabled = this.obj279.IsOn;
                }
            }
            private void UpdateTwoWay_281_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado).AreAnyEnabled = this.obj281.IsOn;
                }
            }
            private void UpdateTwoWay_283_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado.IsTornadoWatchEnabled = this.obj283.IsOn;
                }
            }
            private void UpdateTwoWay_284_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado.IsTornadoWarningEnabled = this.obj284.IsOn;
                }
            }
            private void UpdateTwoWay_285_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado.IsThunderStormWatchEnabled = this.obj285.IsOn;
                }
            }
            private void UpdateTwoWay_286_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.ThunderTornado.IsThunderStormWarningEnabled = this.obj286.IsOn;
                }
            }
            private void UpdateTwoWay_288_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsIndianSouthCycloneFormationEnabled = this.obj288.IsOn;
                }
            }
            private void UpdateTwoWay_289_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsIndianNorthCycloneFormationEnabled = this.obj289.IsOn;
                }
            }
            private void UpdateTwoWay_290_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsPacificSouthCycloneFormationEnabled = this.obj290.IsOn;
                }
            }
            private void UpdateTwoWay_291_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsPacificNorthWestCycloneFormationEnabled = this.obj291.IsOn;
                }
            }
            private void UpdateTwoWay_292_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsPacificCentralCycloneFormationEnabled = this.obj292.IsOn;
                }
            }
            private void UpdateTwoWay_293_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsPacificEastCycloneFormationEnabled = this.obj293.IsOn;
                }
            }
            private void UpdateTwoWay_294_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsAtlanticCycloneFormationEnabled = this.obj294.IsOn;
                }
            }
            private void UpdateTwoWay_295_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsWebVideoAlertEnabled = this.obj295.IsOn;
                }
            }
            private void UpdateTwoWay_297_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsAvalancheDangerEnabled = this.obj297.IsOn;
                }
            }
            private void UpdateTwoWay_304_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsVideoAlertEnabled = this.obj304.IsOn;
                }
            }
            private void UpdateTwoWay_306_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots != null)
                {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots).AreAnyEnabled = this.obj306.IsOn;
                }
            }
            private void UpdateTwoWay_308_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots.IsHotspots5Enabled = this.obj308.IsOn;
                }
            }
            private void UpdateTwoWay_309_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots.IsHotspots4Enabled = this.obj309.IsOn;
                }
            }
            private void UpdateTwoWay_310_IsOn()
            {
                if (initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots != null)
                {
                    this.dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.HotSpots.IsHotspots3Enabled = this.obj310.IsOn;
                }
            }
        }
    }
}

#pragma warning restore 1591
