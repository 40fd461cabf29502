#pragma warning disable CS1591, CS0169, CS0414, CS0649

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, NotificationPreferencesContent.INotificationPreferencesContent_Bindings
        {
            private void UpdateTwoWay_233_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical).AreAnyEnabled = this.obj233.IsOn;
                }
            }
            private void UpdateTwoWay_235_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsTyphoonWatchEnabled = this.obj235.IsOn;
                }
            }
            private void UpdateTwoWay_236_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsTyphoonWarningEnabled = this.obj236.IsOn;
                }
            }
            private void UpdateTwoWay_237_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsTropicalStormWatchEnabled = this.obj237.IsOn;
                }
            }
            private void UpdateTwoWay_238_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsTropicalStormWarningEnabled = this.obj238.IsOn;
                }
            }
            private void UpdateTwoWay_239_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsStormSurgeWatchEnabled = this.obj239.IsOn;
                }
            }
            private void UpdateTwoWay_240_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsStormSurgeWarningEnabled = this.obj240.IsOn;
                }
            }
            private void UpdateTwoWay_241_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsHurricaneForceWindWatchEnabled = this.obj241.IsOn;
                }
            }
            private void UpdateTwoWay_242_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsHurricaneForceWindWarningEnabled = this.obj242.IsOn;
                }
            }
            private void UpdateTwoWay_243_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsHurricaneLocalStatementEnabled = this.obj243.IsOn;
                }
            }
            private void UpdateTwoWay_244_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsHurricaneWatchEnabled = this.obj244.IsOn;
                }
            }
            private void UpdateTwoWay_245_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsHurricaneWarningEnabled = this.obj245.IsOn;
                }
            }
            private void UpdateTwoWay_246_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.HurricaneTropical.IsExtremeWindWarningEnabled = this.obj246.IsOn;
                }
            }
            private void UpdateTwoWay_248_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal).AreAnyEnabled = this.obj248.IsOn;
                }
            }
            private void UpdateTwoWay_250_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsTsunamiInformationStatementEnabled = this.obj250.IsOn;
                }
            }
            private void UpdateTwoWay_251_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsTsunamiAdvisoryEnabled = this.obj251.IsOn;
                }
            }
            private void UpdateTwoWay_252_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsTsunamiWatchEnabled = this.obj252.IsOn;
                }
            }
            private void UpdateTwoWay_253_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsTsunamiWarningEnabled = this.obj253.IsOn;
                }
            }
            private void UpdateTwoWay_254_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsRipCurrentStatementEnabled = this.obj254.IsOn;
                }
            }
            private void UpdateTwoWay_255_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsMarineWeatherStatementEnabled = this.obj255.IsOn;
                }
            }
            private void UpdateTwoWay_256_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsLakeshoreFloodStatementEnabled = this.obj256.IsOn;
                }
            }
            private void UpdateTwoWay_257_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsLakeshoreFloodAdvisoryEnabled = this.obj257.IsOn;
                }
            }
            private void UpdateTwoWay_258_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsLakeshoreFloodWatchEnabled = this.obj258.IsOn;
                }
            }
            private void UpdateTwoWay_259_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsLakeshoreFloodWarningEnabled = this.obj259.IsOn;
                }
            }
            private void UpdateTwoWay_260_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsHighSurfAdvisoryEnabled = this.obj260.IsOn;
                }
            }
            private void UpdateTwoWay_261_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsHighSurfWarningEnabled = this.obj261.IsOn;
                }
            }
            private void UpdateTwoWay_262_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsFreezingSprayAdvisoryEnabled = this.obj262.IsOn;
                }
            }
            private void UpdateTwoWay_263_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsHeavyFreezingSprayWatchEnabled = this.obj263.IsOn;
                }
            }
            private void UpdateTwoWay_264_IsOn()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.SettingsManager != null && this.dataRoot.ViewModel.SettingsManager.PushAlerts != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws != null && ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal != null) {
                    ((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Nws.FloodCoastal.IsHeavyFreezingSprayWarningEnabled = this.obj264.IsOn;
                }
            }
        }
    };
};
#pragma warning restore CS1591, CS0169, CS0414, CS0649
