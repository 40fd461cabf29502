#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0105
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Languages;
using LanviTix.WinUI.Presentation.Controls.Buttons;
using LanviTix.WinUI.Presentation.Converters;
using LanviTix.WinUI.Presentation.Windows;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        private class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            private global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent dataRoot;
            private bool initialized = false;
            private LanviTixToggleButton obj9;
            private LanviTixToggleButton obj10;
            private LanviTixToggleButton obj11;
            private LanviTixToggleButton obj14;
            private LanviTixToggleButton obj16;
            private LanviTixToggleButton obj17;
            private LanviTixToggleButton obj18;
            private LanviTixToggleButton obj19;
            private LanviTixToggleButton obj20;
            private LanviTixToggleButton obj21;
            private LanviTixToggleButton obj23;
            private LanviTixToggleButton obj25;
            private LanviTixToggleButton obj26;
            private LanviTixToggleButton obj27;
            private LanviTixToggleButton obj28;
            private LanviTixToggleButton obj30;
            private LanviTixToggleButton obj32;
            private LanviTixToggleButton obj33;
            private LanviTixToggleButton obj35;
            private LanviTixToggleButton obj37;
            private LanviTixToggleButton obj38;
            private LanviTixToggleButton obj41;
            private LanviTixToggleButton obj43;
            private LanviTixToggleButton obj44;
            private LanviTixToggleButton obj45;
            private LanviTixToggleButton obj46;
            private LanviTixToggleButton obj48;
            private LanviTixToggleButton obj50;
            private LanviTixToggleButton obj51;

            private void UpdateTwoWay_9_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex  != null)
                                    {
                                        ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex.IsMexTropicalCycloneEnabled = obj9.IsOn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_10_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex  != null)
                                    {
                                        ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex.IsMexRainEnabled = obj10.IsOn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_11_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex  != null)
                                    {
                                        ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Mex.IsMexColdFrontEnabled = obj11.IsOn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_14_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special).AreAnyEnabled = obj14.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_16_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrHighTemperatureEnabled = obj16.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_17_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrForestFireEnabled = obj17.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_18_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrFogEnabled = obj18.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_19_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrDroughtEnabled = obj19.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_20_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrRainEnabled = obj20.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_21_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.Special.IsFrAvalanchesEnabled = obj21.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_23_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine).AreAnyEnabled = obj23.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_25_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine.IsFrRainFloodEnabled = obj25.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_26_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine.IsFrMarineHazardEnabled = obj26.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_27_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine.IsFrCoastalEventEnabled = obj27.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_28_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.FloodCoastalMarine.IsFrFloodingEnabled = obj28.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_30_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze).AreAnyEnabled = obj30.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_32_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze.IsFrLowTemperatureEnabled = obj32.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_33_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.WinterSnowFreeze.IsFrSnowIceEnabled = obj33.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_35_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere).AreAnyEnabled = obj35.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_37_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere.IsFrWindEnabled = obj37.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_38_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).Fr.ThunderSevere.IsFrThunderstormEnabled = obj38.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_41_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special).AreAnyEnabled = obj41.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_43_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special.IsDeHeatEnabled = obj43.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_44_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special.IsDeUVEnabled = obj44.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_45_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special.IsDeFogEnabled = obj45.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_46_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.Special.IsDeWindEnabled = obj46.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_48_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze  != null)
                                        {
                                            ((MapAndPushAlertGroupBase)((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze).AreAnyEnabled = obj48.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_50_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeThawEnabled = obj50.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void UpdateTwoWay_51_IsOn()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (this.dataRoot.ViewModel != null)
                        {
                            if (this.dataRoot.ViewModel.SettingsManager != null)
                            {
                                if (this.dataRoot.ViewModel.SettingsManager.PushAlerts != null) {
                                    if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De  != null)
                                    {
                                        if (((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze  != null)
                                        {
                                            ((MapPushAlerts)this.dataRoot.ViewModel.SettingsManager.PushAlerts).De.WinterSnowFreeze.IsDeRimeIceEnabled = obj51.IsOn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
