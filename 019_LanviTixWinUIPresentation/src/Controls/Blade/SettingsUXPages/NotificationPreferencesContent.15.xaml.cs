/*
 * Keeps a settings page's bound values in step with two alert-settings objects: an
 * AirDustSmokeAlerts instance and a WinterSnowFreezeAlerts instance. For each one, an
 * UpdateChildListeners method moves a single PropertyChanged subscription onto whichever instance
 * it is given, and caches that instance so it can be detached later. The matching PropertyChanged
 * handler looks up the owning bindings object. It then forwards either the one changed property
 * or, when the event names no property, every tracked property to that object's Update methods
 * with DATA_CHANGED. Each cache field is the only state its pair of methods shares, and
 * UpdateChildListeners must run with a new instance before its handler can receive that instance's
 * events.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Xaml.Interactions.Core;
using Microsoft.Xaml.Interactivity;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;




namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [WinRT.WinRTExposedType(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {
                /// <summary>
                /// Holds the AirDustSmokeAlerts instance this tracker is currently subscribed to;
                /// null means no subscription exists. Only UpdateChildListeners_..._AirDustSmoke
                /// reads or writes it, using it both to skip a repeat subscription and to know
                /// which instance to detach from.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke = null;
                /// <summary>
                /// Handler attached to the cached AirDustSmokeAlerts instance's PropertyChanged
                /// event. It turns one change notification into calls on the bindings object's
                /// Update methods. Each call passes the current property value read from the sender
                /// together with DATA_CHANGED, so the page's bound values follow the setting.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The bindings object is fetched on every event rather than held by this
                    // tracker; if TryGetBindingObject yields null, the whole event is dropped and
                    // nothing is updated.
                    NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The property name decides between the full refresh and the
                        // single-property refresh below.
                        string propName = e.PropertyName;
                        // The "as" cast gives null when the sender is some other type, and every
                        // branch below checks for that, so an event from an unexpected sender
                        // updates nothing instead of throwing.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts sourceObj = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts;
                        // Under the INotifyPropertyChanged convention, a null or empty name means
                        // any property may have changed, so this branch refreshes every tracked
                        // property and returns without reaching the switch.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sourceObj != null)
                            {
                                // Example: an event with PropertyName "" from a valid sender makes
                                // eleven Update calls, from AreAnyEnabled through
                                // IsAirStagnationAdvisoryEnabled, each reading the property at the
                                // moment of its call.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_AreAnyEnabled((sourceObj).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_SelectionText((sourceObj).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirQualityAlertEnabled((sourceObj).IsAirQualityAlertEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled((sourceObj).IsDustAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled((sourceObj).IsDuststormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled((sourceObj).IsDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled((sourceObj).IsBlowingDustAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled((sourceObj).IsBlowingDustWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled((sourceObj).IsAshfallAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled((sourceObj).IsAshfallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled((sourceObj).IsAirStagnationAdvisoryEnabled, DATA_CHANGED);
                            }
                            // Returning here keeps a null or empty name out of the switch.
                            return;
                        }
                        // Names are matched exactly, with case counted; a name not listed falls
                        // through every case and causes no update. Example:
                        // "IsDustAdvisoryEnabled" reaches only the case that forwards
                        // IsDustAdvisoryEnabled and makes exactly one Update call.
                        switch(propName)
                        {
                            // AreAnyEnabled and SelectionText have their own cases, so they are
                            // refreshed only when the source raises an event under those names (or
                            // an empty name); a change event for one alert flag alone does not
                            // refresh them.
                            case "AreAnyEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_AreAnyEnabled((sourceObj).AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            case "SelectionText":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_SelectionText((sourceObj).SelectionText, DATA_CHANGED);
                                }
                                break;
                            // Each remaining case repeats one pattern for a single alert property:
                            // check the sender, forward its current value with DATA_CHANGED, and
                            // stop.
                            case "IsAirQualityAlertEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirQualityAlertEnabled((sourceObj).IsAirQualityAlertEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsDustAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled((sourceObj).IsDustAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsDuststormWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled((sourceObj).IsDuststormWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsDenseSmokeAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled((sourceObj).IsDenseSmokeAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsBlowingDustAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled((sourceObj).IsBlowingDustAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsBlowingDustWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled((sourceObj).IsBlowingDustWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsAshfallAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled((sourceObj).IsAshfallAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsAshfallWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled((sourceObj).IsAshfallWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsAirStagnationAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled((sourceObj).IsAirStagnationAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                }
                /// <summary>
                /// Moves the AirDustSmokeAlerts subscription to obj, which may be null. It is to be
                /// called whenever a new instance is to be tracked, so that events from the new
                /// instance reach the handler above and events from a replaced instance stop
                /// arriving.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts obj)
                {
                    // Passing the instance already cached does nothing, which keeps the handler
                    // from being attached twice; attaching twice would make every change produce
                    // two rounds of Update calls.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke)
                    {
                        // The old instance is detached before the cache is overwritten; without
                        // this the replaced object would keep a reference to this tracker through
                        // its event and would keep driving updates.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke;
                            // Clearing the cache here means a null obj leaves the tracker
                            // unsubscribed. Example: moving from instance A to null detaches A and
                            // leaves the cache null.
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke = null;
                        }
                        // A null obj only clears; nothing new is subscribed.
                        if (obj != null)
                        {
                            // The cache is set before the handler is attached, so the field always
                            // names the instance that carries the handler. Example: moving from A
                            // to B detaches A, caches B, then attaches to B.
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke;
                        }
                    }
                }

                /// <summary>
                /// Same role as the air cache field, for the WinterSnowFreezeAlerts instance; the
                /// two caches are independent, so either source can be replaced without touching
                /// the other's subscription.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze = null;
                /// <summary>
                /// Handler for the WinterSnowFreezeAlerts instance's PropertyChanged event; it
                /// works like the air handler but covers twenty-two properties instead of eleven.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // As in the air handler, when no bindings object is returned the event is
                    // ignored.
                    NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type leaves this null, and every Update call below
                        // is then skipped.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts sourceObj = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts;
                        // A null or empty name triggers a full refresh of all twenty-two tracked
                        // values, then returns.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (sourceObj != null)
                            {
                                // Example: an event with PropertyName null from a valid sender
                                // makes twenty-two Update calls, from AreAnyEnabled through
                                // IsBlizzardWarningEnabled, each with DATA_CHANGED.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_AreAnyEnabled((sourceObj).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_SelectionText((sourceObj).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled((sourceObj).IsSpecialAvalancheBulletinEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled((sourceObj).IsAvalancheWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled((sourceObj).IsAvalancheWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled((sourceObj).IsWinterWeatherAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled((sourceObj).IsWinterStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled((sourceObj).IsWinterStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled((sourceObj).IsColdWeatherAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled((sourceObj).IsWindChillWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled((sourceObj).IsWindChillWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled((sourceObj).IsSnowSquallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled((sourceObj).IsLakeEffectSnowWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled((sourceObj).IsIceStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled((sourceObj).IsHardFreezeWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled((sourceObj).IsHardFreezeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled((sourceObj).IsFrostAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled((sourceObj).IsFreezeWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled((sourceObj).IsFreezeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled((sourceObj).IsExtremeColdWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled((sourceObj).IsExtremeColdWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled((sourceObj).IsBlizzardWarningEnabled, DATA_CHANGED);
                            }
                            // Stops here so the switch only sees a non-empty property name.
                            return;
                        }
                        // Exact-name dispatch as in the air handler: a change to
                        // "IsFrostAdvisoryEnabled" makes one Update call, and an unlisted name
                        // makes none.
                        switch(propName)
                        {
                            case "AreAnyEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_AreAnyEnabled((sourceObj).AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            case "SelectionText":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_SelectionText((sourceObj).SelectionText, DATA_CHANGED);
                                }
                                break;
                            // The cases from here down each forward one alert property; they
                            // differ only in which property they read and which Update method they
                            // call.
                            case "IsSpecialAvalancheBulletinEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled((sourceObj).IsSpecialAvalancheBulletinEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsAvalancheWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled((sourceObj).IsAvalancheWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsAvalancheWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled((sourceObj).IsAvalancheWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsWinterWeatherAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled((sourceObj).IsWinterWeatherAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsWinterStormWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled((sourceObj).IsWinterStormWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsWinterStormWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled((sourceObj).IsWinterStormWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsColdWeatherAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled((sourceObj).IsColdWeatherAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsWindChillWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled((sourceObj).IsWindChillWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsWindChillWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled((sourceObj).IsWindChillWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsSnowSquallWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled((sourceObj).IsSnowSquallWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsLakeEffectSnowWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled((sourceObj).IsLakeEffectSnowWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsIceStormWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled((sourceObj).IsIceStormWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsHardFreezeWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled((sourceObj).IsHardFreezeWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsHardFreezeWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled((sourceObj).IsHardFreezeWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrostAdvisoryEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled((sourceObj).IsFrostAdvisoryEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFreezeWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled((sourceObj).IsFreezeWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFreezeWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled((sourceObj).IsFreezeWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsExtremeColdWatchEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled((sourceObj).IsExtremeColdWatchEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsExtremeColdWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled((sourceObj).IsExtremeColdWarningEnabled, DATA_CHANGED);
                                }
                                break;
                            // Last case; any name not matched by now, including a misspelt one,
                            // leaves the switch with no update.
                            case "IsBlizzardWarningEnabled":
                                if (sourceObj != null)
                                {
                                    bindings.Update_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled((sourceObj).IsBlizzardWarningEnabled, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                }
                /// <summary>
                /// Winter counterpart of the air listener method; it keeps at most one
                /// subscription, on the most recent non-null instance passed in.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts obj)
                {
                    // A call with the instance already cached does nothing, which prevents a
                    // double subscription.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze)
                    {
                        // Detach from the previous instance before forgetting it, so the replaced
                        // object no longer calls back into this tracker.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze;
                            // After this line, a null obj leaves the tracker with no winter
                            // subscription.
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze = null;
                        }
                        // Only a non-null instance is cached and subscribed.
                        if (obj != null)
                        {
                            // Example: moving from instance W1 to W2 removes the handler from W1,
                            // sets the cache to W2 and attaches to W2; a later call with W2 again
                            // does nothing.
                            cache_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Nws_WinterSnowFreeze;
                        }
                    }
                }
            }
        }
    }
}
