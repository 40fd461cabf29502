#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class NotificationPreferencesContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.INotificationPreferencesContent_Bindings
        {
            private void UpdateTwoWay_311_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsEarthquakeAlertEnabled = obj311.IsOn;
                }
            }
            private void UpdateTwoWay_312_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsLightningProximityAlertEnabled = obj312.IsOn;
                }
            }
            private void UpdateTwoWay_314_SelectedItem()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    dataRoot.ViewModel.SelectedRainAlertIntensity = (global::System.String)(obj314.SelectedItem);
                }
            }
            private void UpdateTwoWay_322_IsOn()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts != null)
                {
                    dataRoot.ViewModel.SettingsManager.PushAlerts.NotificationAlerts.IsHailAlertsEnabled = obj322.IsOn;
                }
            }
            private void UpdateTwoWay_326_Time()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && dataRoot.ViewModel.SettingsManager.PushAlerts.Dnd != null)
                {
                    dataRoot.ViewModel.SettingsManager.PushAlerts.Dnd.DndStart = obj326.Time;
                }
            }
            private void UpdateTwoWay_327_Time()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null && dataRoot.ViewModel.SettingsManager != null && dataRoot.ViewModel.SettingsManager.PushAlerts != null && dataRoot.ViewModel.SettingsManager.PushAlerts.Dnd != null)
                {
                    dataRoot.ViewModel.SettingsManager.PushAlerts.Dnd.DndEnd = obj327.Time;
                }
            }
            #pragma warning disable 0169
            #pragma warning restore 0169
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {
                global::System.WeakReference<global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings> weakRefToBindingObj; 

                public NotificationPreferencesContent_obj1_BindingsTracking(global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings>(obj);
                }

                public NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings TryGetBindingObject()
                {
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_ViewModel_SettingsManager(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Mex(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Fr(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Fr_Special(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Fr_FloodCoastalMarine(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Fr_WinterSnowFreeze(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Fr_ThunderSevere(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_Special(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_Special(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_Flood(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_Fire(null);
                    UpdateChildListeners_ViewModel_ClientSettings(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_NotificationAlerts(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Special(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_Marine(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(null);
                    UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent obj = sender as global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel(obj.ViewModel, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ViewModel")
                        {
                                if (obj != null)
                                {
                                    bindings.Update_ViewModel(obj.ViewModel, DATA_CHANGED);
                                }
                        }
                    }
                }

                public void UpdateChildListeners_(global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent obj)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM obj = sender as global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_SettingsManager(obj.SettingsManager, DATA_CHANGED);
                                bindings.Update_ViewModel_ClientSettings(obj.ClientSettings, DATA_CHANGED);
                                bindings.Update_ViewModel_RainAlertIntensityElements(obj.RainAlertIntensityElements, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedRainAlertIntensity(obj.SelectedRainAlertIntensity, DATA_CHANGED);
                                bindings.Update_ViewModel_WebhookVisibility(obj.WebhookVisibility, DATA_CHANGED);
                                bindings.Update_ViewModel_GotoNotificationWebhookPageCommand(obj.GotoNotificationWebhookPageCommand, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "SettingsManager":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager(obj.SettingsManager, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "ClientSettings":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_ClientSettings(obj.ClientSettings, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "RainAlertIntensityElements":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_RainAlertIntensityElements(obj.RainAlertIntensityElements, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "SelectedRainAlertIntensity":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedRainAlertIntensity(obj.SelectedRainAlertIntensity, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "WebhookVisibility":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_WebhookVisibility(obj.WebhookVisibility, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "GotoNotificationWebhookPageCommand":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_GotoNotificationWebhookPageCommand(obj.GotoNotificationWebhookPageCommand, DATA_CHANGED);
                                    }
                                    break;
                                }
                                default:
                                break;
                            }
                        }
                    }
                }

                LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM cache_ViewModel = null;
               public void UpdateChildListeners_ViewModel(global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            cache_ViewModel.PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if( obj != null)
                        {
                            cache_ViewModel = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.SettingsManager obj = sender as global::LanviTix.WinUI.Common.Settings.SettingsManager;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts(obj.PushAlerts, DATA_CHANGED);
                            }
                        }
                        else if (propName == "PushAlerts")
                        {
                                if (obj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts(obj.PushAlerts, DATA_CHANGED);
                                }
                        }
                    }
                }

                LanviTix.WinUI.Common.Settings.SettingsManager cache_ViewModel_SettingsManager = null;
               public void UpdateChildListeners_ViewModel_SettingsManager(global::LanviTix.WinUI.Common.Settings.SettingsManager obj)
                {
                    if (obj != cache_ViewModel_SettingsManager)
                    {
                        if (cache_ViewModel_SettingsManager != null)
                        {
                            cache_ViewModel_SettingsManager.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager;
                            cache_ViewModel_SettingsManager = null;
                        }
                        if( obj != null)
                        {
                            cache_ViewModel_SettingsManager = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager;
                        }
                    }
                }
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.PushAlerts obj = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.PushAlerts;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Dnd(obj.Dnd, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Mex(obj.Mex, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Fr(obj.Fr, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De(obj.De, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk(obj.Uk, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can(obj.Can, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz(obj.Oz, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts(obj.NotificationAlerts, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws(obj.Nws, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Dnd":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Dnd(obj.Dnd, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Mex":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Mex(obj.Mex, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Fr":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Fr(obj.Fr, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "De":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De(obj.De, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Uk":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk(obj.Uk, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Can":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can(obj.Can, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Oz":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz(obj.Oz, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "NotificationAlerts":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_NotificationAlerts(obj.NotificationAlerts, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Nws":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws(obj.Nws, DATA_CHANGED);
                                    }
                                    break;
                                }
                                default:
                                break;
                            }
                        }
                    }
                }

                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.PushAlerts cache_ViewModel_SettingsManager_PushAlerts = null;
               public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.PushAlerts obj)
                {
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts;
                            cache_ViewModel_SettingsManager_PushAlerts = null;
                        }
                        if( obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts;
                        }
                    }
                }
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex.MexAlerts cache_ViewModel_SettingsManager_PushAlerts_Mex = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrAlerts cache_ViewModel_SettingsManager_PushAlerts_Fr = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrSpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_Fr_Special = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrFloodCoastalMarineAlerts cache_ViewModel_SettingsManager_PushAlerts_Fr_FloodCoastalMarine = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrWinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_Fr_WinterSnowFreeze = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrThunderSevereAlerts cache_ViewModel_SettingsManager_PushAlerts_Fr_ThunderSevere = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeAlerts cache_ViewModel_SettingsManager_PushAlerts_De = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_De_Special = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts cache_ViewModel_SettingsManager_PushAlerts_Uk = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts cache_ViewModel_SettingsManager_PushAlerts_Can = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanSpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_Special = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAirDustSmokeAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanWinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz_Flood = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz_Fire = null;
                LanviTix.WinUI.Core.Interfaces.Settings.IClientSettings cache_ViewModel_ClientSettings = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.NotificationAlerts cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_Special = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert cache_ViewModel_SettingsManager_PushAlerts_Nws_Marine = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado = null;
                LanviTix.WinUI.Common.Settings.MapAndPushAlerts.HotspotsAlerts cache_ViewModel_SettingsManager_PushAlerts_NotificationAlerts_HotSpots = null;
            }
        }
    }
}

#pragma warning restore 1591
