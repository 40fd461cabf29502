#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class WeatherAlertSettingsContent : 
        global::Microsoft.UI.Xaml.Controls.UserControl, 
        global::System.ComponentModel.INotifyPropertyChanged,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>
    {
        /// <summary>
        /// WeatherAlertSettingsContent_obj1_Bindings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class WeatherAlertSettingsContent_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IWeatherAlertSettingsContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class WeatherAlertSettingsContent_obj1_BindingsTracking
            {
                /// <summary>
                /// Holds the WinterSnowFreezeAlerts instance that currently has the handler below
                /// attached, or null when there is none. UpdateChildListeners compares against this
                /// field to decide whether to resubscribe. Change it only there, so the cache and
                /// the actual subscription always agree; otherwise a handler could be left attached
                /// to an object this field no longer names.
                /// </summary>
                global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze = null;
                /// <summary>
                /// Same role as the field above, for the HurricaneTropicalAlerts instance. The two
                /// caches are independent, so swapping one object never touches the other's
                /// subscription.
                /// </summary>
                global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical = null;
                
                /// <summary>
                /// Event handler attached to the cached WinterSnowFreezeAlerts. It stores no values
                /// of its own. It reads each value fresh from the sender and pushes it into the
                /// binding object through the per-property Update methods, so what the page shows
                /// depends on which names the source raises.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The binding object is looked up on every event rather than held here. When
                    // TryGetBindingObject yields null, the whole event is ignored and the sender
                    // is never read.
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The name is read once and then used both for the empty check and for the
                        // switch below.
                        string propName = e.PropertyName;
                        // The sender is cast with as, so an event from an object of any other type
                        // leaves obj null. Every branch below checks obj before reading from it,
                        // so such an event updates nothing instead of throwing.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts obj = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts;
                        // Null and empty are treated alike, following the INotifyPropertyChanged
                        // convention that such a name means all properties changed. For example,
                        // raising PropertyChanged with string.Empty runs all 22 Update calls
                        // below, while raising "IsFreezeWatchEnabled" runs exactly one.
                        if (string.IsNullOrEmpty(propName))
                        {
                            // If the propName is empty, this means all properties are invalidated.
                            // Update everything.
                            if (obj != null)
                            {
                                // Each call passes the value read from obj at that moment,
                                // together with DATA_CHANGED. This list names the same 22
                                // properties as the switch cases below, so a newly bound property
                                // has to be added in both places; otherwise it would refresh in
                                // only one of the two paths.
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_AreAnyEnabled(obj.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_SelectionText(obj.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled(obj.IsSpecialAvalancheBulletinEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled(obj.IsAvalancheWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled(obj.IsAvalancheWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled(obj.IsWinterWeatherAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled(obj.IsWinterStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled(obj.IsWinterStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled(obj.IsColdWeatherAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled(obj.IsWindChillWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled(obj.IsWindChillWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled(obj.IsSnowSquallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled(obj.IsLakeEffectSnowWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled(obj.IsIceStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled(obj.IsHardFreezeWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled(obj.IsHardFreezeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled(obj.IsFrostAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled(obj.IsFreezeWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled(obj.IsFreezeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled(obj.IsExtremeColdWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled(obj.IsExtremeColdWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled(obj.IsBlizzardWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // The name is matched against exact, case-sensitive string literals. A
                            // name that is not listed, such as a property this page does not bind,
                            // matches no case and changes nothing.
                            switch(propName)
                            {
                                // AreAnyEnabled and SelectionText are refreshed only when the
                                // source raises them by name or raises an empty name. Setting a
                                // single flag runs only that flag's case, so these two values stay
                                // as last pushed unless the source also raises their names.
                                case "AreAnyEnabled":
                                    // AreAnyEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_AreAnyEnabled(obj.AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Only obj is null-checked, not the property value, so a null
                                // SelectionText is passed to its Update method as read.
                                case "SelectionText":
                                    // SelectionText
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_SelectionText(obj.SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                // Every remaining case has the same shape: guard obj, read the one
                                // property, push it with DATA_CHANGED, then break. C# does not
                                // allow one non-empty case to fall through into the next, so each
                                // break is required.
                                case "IsSpecialAvalancheBulletinEnabled":
                                    // IsSpecialAvalancheBulletinEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled(obj.IsSpecialAvalancheBulletinEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsAvalancheWarningEnabled":
                                    // IsAvalancheWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled(obj.IsAvalancheWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsAvalancheWatchEnabled":
                                    // IsAvalancheWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled(obj.IsAvalancheWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsWinterWeatherAdvisoryEnabled":
                                    // IsWinterWeatherAdvisoryEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled(obj.IsWinterWeatherAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsWinterStormWatchEnabled":
                                    // IsWinterStormWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled(obj.IsWinterStormWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Watch and warning flags are separate properties with separate
                                // cases. Raising IsWinterStormWarningEnabled does not refresh
                                // IsWinterStormWatchEnabled.
                                case "IsWinterStormWarningEnabled":
                                    // IsWinterStormWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled(obj.IsWinterStormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsColdWeatherAdvisoryEnabled":
                                    // IsColdWeatherAdvisoryEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled(obj.IsColdWeatherAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsWindChillWatchEnabled":
                                    // IsWindChillWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled(obj.IsWindChillWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsWindChillWarningEnabled":
                                    // IsWindChillWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled(obj.IsWindChillWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSnowSquallWarningEnabled":
                                    // IsSnowSquallWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled(obj.IsSnowSquallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLakeEffectSnowWarningEnabled":
                                    // IsLakeEffectSnowWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled(obj.IsLakeEffectSnowWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // The same pattern applies here. The literal must match the
                                // property name exactly, or a change to that property would reach
                                // the page only through an empty-name event.
                                case "IsIceStormWarningEnabled":
                                    // IsIceStormWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled(obj.IsIceStormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHardFreezeWatchEnabled":
                                    // IsHardFreezeWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled(obj.IsHardFreezeWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHardFreezeWarningEnabled":
                                    // IsHardFreezeWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled(obj.IsHardFreezeWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsFrostAdvisoryEnabled":
                                    // IsFrostAdvisoryEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled(obj.IsFrostAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsFreezeWatchEnabled":
                                    // IsFreezeWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled(obj.IsFreezeWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsFreezeWarningEnabled":
                                    // IsFreezeWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled(obj.IsFreezeWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsExtremeColdWatchEnabled":
                                    // IsExtremeColdWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled(obj.IsExtremeColdWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsExtremeColdWarningEnabled":
                                    // IsExtremeColdWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled(obj.IsExtremeColdWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Last of the 22 named cases. A property raised under a name
                                // missing from this switch keeps its old value on the page until
                                // an empty-name event refreshes everything.
                                case "IsBlizzardWarningEnabled":
                                    // IsBlizzardWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled(obj.IsBlizzardWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the subscription to obj. Passing the cached instance again does nothing.
                /// Passing null detaches from the cached object and clears the cache. Passing a
                /// different instance detaches the old one, then caches and attaches the new one.
                /// Example: with A cached, a call with B removes the handler from A, caches B and
                /// adds the handler to B; a later call with null removes it from B and leaves the
                /// cache null.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts obj)
                {
                    // When obj is already the cached instance, the method skips both steps, so
                    // repeated calls with the same object never attach a second copy of the
                    // handler.
                    if (obj != cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze)
                    {
                        if (cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze != null)
                        {
                            // Detach before dropping the reference. Otherwise the old object would
                            // keep calling this handler and pushing its values into the bindings
                            // after it has been replaced.
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze;
                            // Clearing here means a null obj leaves the cache null rather than
                            // pointing at an object that is no longer listened to.
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze = null;
                        }
                        if (obj != null)
                        {
                            // The cache and the subscription are set together, so the comparison
                            // above always reflects exactly which object has the handler attached.
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze;
                        }
                    }
                }
                /// <summary>
                /// Handler attached to the cached HurricaneTropicalAlerts. It works like the winter
                /// handler but covers 14 properties. The two handlers share nothing but the binding
                /// object they both look up.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // As in the winter handler, a missing binding object drops the event before
                    // the sender is read.
                    WeatherAlertSettingsContent.WeatherAlertSettingsContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // An as-cast again, so a sender of another type yields null and every
                        // branch below skips its update.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts obj = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts;
                        // A null or empty name triggers all 14 Update calls below, from
                        // AreAnyEnabled through IsExtremeWindWarningEnabled.
                        if (string.IsNullOrEmpty(propName))
                        {
                            // If the propName is empty, this means all properties are invalidated.
                            // Update everything.
                            if (obj != null)
                            {
                                // This list must name the same properties as the switch cases
                                // below, so that a full refresh and single-name refreshes reach
                                // the same bindings.
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_AreAnyEnabled(obj.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_SelectionText(obj.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled(obj.IsTyphoonWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled(obj.IsTyphoonWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled(obj.IsTropicalStormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled(obj.IsTropicalStormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled(obj.IsStormSurgeWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled(obj.IsStormSurgeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled(obj.IsHurricaneForceWindWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled(obj.IsHurricaneForceWindWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled(obj.IsHurricaneLocalStatementEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled(obj.IsHurricaneWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled(obj.IsHurricaneWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled(obj.IsExtremeWindWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Exact, case-sensitive matching, as before. Names not listed are
                            // ignored.
                            switch(propName)
                            {
                                // The aggregate values AreAnyEnabled and SelectionText are pushed
                                // only when raised by name or by an empty name, not when a single
                                // flag such as IsHurricaneWatchEnabled changes on its own.
                                case "AreAnyEnabled":
                                    // AreAnyEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_AreAnyEnabled(obj.AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    // SelectionText
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_SelectionText(obj.SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                // From here on, each case reads one flag, guards against a null
                                // obj, and passes the value with DATA_CHANGED to its own Update
                                // method.
                                case "IsTyphoonWatchEnabled":
                                    // IsTyphoonWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled(obj.IsTyphoonWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsTyphoonWarningEnabled":
                                    // IsTyphoonWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled(obj.IsTyphoonWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsTropicalStormWatchEnabled":
                                    // IsTropicalStormWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled(obj.IsTropicalStormWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsTropicalStormWarningEnabled":
                                    // IsTropicalStormWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled(obj.IsTropicalStormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsStormSurgeWatchEnabled":
                                    // IsStormSurgeWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled(obj.IsStormSurgeWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsStormSurgeWarningEnabled":
                                    // IsStormSurgeWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled(obj.IsStormSurgeWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Force-wind watch and warning are separate cases. Raising one
                                // does not refresh the other.
                                case "IsHurricaneForceWindWatchEnabled":
                                    // IsHurricaneForceWindWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled(obj.IsHurricaneForceWindWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHurricaneForceWindWarningEnabled":
                                    // IsHurricaneForceWindWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled(obj.IsHurricaneForceWindWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHurricaneLocalStatementEnabled":
                                    // IsHurricaneLocalStatementEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled(obj.IsHurricaneLocalStatementEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHurricaneWatchEnabled":
                                    // IsHurricaneWatchEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled(obj.IsHurricaneWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsHurricaneWarningEnabled":
                                    // IsHurricaneWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled(obj.IsHurricaneWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Last of the 14 named cases. The literal has to match the
                                // property name exactly for a single-property change to reach the
                                // page.
                                case "IsExtremeWindWarningEnabled":
                                    // IsExtremeWindWarningEnabled
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled(obj.IsExtremeWindWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the HurricaneTropical subscription the same way as the winter method does.
                /// The same instance does nothing, null only detaches and clears the cache, and a
                /// new instance replaces the old one in both the cache and the subscription.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts obj)
                {
                    // Skipping when the instance is unchanged keeps the handler from being
                    // attached twice to the same object.
                    if (obj != cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical)
                    {
                        if (cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical != null)
                        {
                            // Detaching first keeps a replaced object from feeding stale values
                            // into the bindings.
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical.PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical;
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical = null;
                        }
                        if (obj != null)
                        {
                            // Setting the cache together with the subscription keeps the
                            // comparison above accurate for the next call.
                            cache_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical = obj;
                            obj.PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
