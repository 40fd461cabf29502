using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Chat.WinUI;
using LanviTix.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
public sealed partial class NotificationPreferencesContent : UserControl, IBladeContent<NotificationPreferencesPageVM>
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class NotificationPreferencesContent_obj1_BindingsTracking
        {
            private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado = null;
            private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots = null;

            public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                {
                    if (string.IsNullOrEmpty(e.PropertyName))
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_AreAnyEnabled(dataSource.AreAnyEnabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_SelectionText(dataSource.SelectionText, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(dataSource.IsTornadoWatchEnabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(dataSource.IsTornadoWarningEnabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(dataSource.IsThunderStormWatchEnabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(dataSource.IsThunderStormWarningEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "AreAnyEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_AreAnyEnabled(dataSource.AreAnyEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "SelectionText")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_SelectionText(dataSource.SelectionText, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsTornadoWatchEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(dataSource.IsTornadoWatchEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsTornadoWarningEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(dataSource.IsTornadoWarningEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsThunderStormWatchEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(dataSource.IsThunderStormWatchEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsThunderStormWarningEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(dataSource.IsThunderStormWarningEnabled, DATA_CHANGED);
                        }
                    }
                }
            }

            public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts obj)
            {
                if (obj != this.cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado)
                {
                    if (this.cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado != null)
                    {
                        this.cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado;
                        cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado = null;
                    }

                    if (obj != null)
                    {
                        this.cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado = obj;
                        obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado;
                    }
                }
            }

            public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                {
                    if (string.IsNullOrEmpty(e.PropertyName))
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_AreAnyEnabled(dataSource.AreAnyEnabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_SelectionText(dataSource.SelectionText, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots5Enabled(dataSource.IsHotspots5Enabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots4Enabled(dataSource.IsHotspots4Enabled, DATA_CHANGED);
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots3Enabled(dataSource.IsHotspots3Enabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "AreAnyEnabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_AreAnyEnabled(dataSource.AreAnyEnabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "SelectionText")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_SelectionText(dataSource.SelectionText, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsHotspots5Enabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots5Enabled(dataSource.IsHotspots5Enabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsHotspots4Enabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots4Enabled(dataSource.IsHotspots4Enabled, DATA_CHANGED);
                        }
                    }
                    else if (e.PropertyName == "IsHotspots3Enabled")
                    {
                        if (sender is LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts dataSource)
                        {
                            bindingObj.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots_IsHotspots3Enabled(dataSource.IsHotspots3Enabled, DATA_CHANGED);
                        }
                    }
                }
            }

            public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts obj)
            {
                if (obj != this.cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots)
                {
                    if (this.cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots != null)
                    {
                        this.cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots;
                        cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots = null;
                    }

                    if (obj != null)
                    {
                        this.cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots = obj;
                        obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots;
                    }
                }
            }


            public void RegisterTwoWayListener_6(global::CommunityToolkit.WinUI.Controls.SettingsExpander sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::CommunityToolkit.WinUI.Controls.SettingsExpander.IsExpandedProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_6_IsExpanded();
                    }
                });
            }

            public void RegisterTwoWayListener_9(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_9_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_10(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_10_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_11(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_11_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_14(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_14_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_16(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_16_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_17(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_17_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_18(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_18_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_19(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_19_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_20(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_20_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_21(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_21_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_23(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_23_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_25(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_25_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_26(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_26_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_27(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_27_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_28(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_28_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_30(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_30_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_32(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_32_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_33(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_33_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_35(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_35_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_37(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_37_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_38(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_38_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_41(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_41_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_43(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_43_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_44(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_44_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_45(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_45_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_46(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_46_IsOn();
                    }
                });
            }

            public void RegisterTwoWayListener_48(global::LanviTix.Controls.LanviTixToggleButton sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::LanviTix.Controls.LanviTixToggleButton.IsOnProperty, (sender, prop) =>
                {
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindingObj)
                    {
                        bindingObj.UpdateTwoWay_48_IsOn();
                    }
                });
            }
        };
    }
}
