/*
 * Keeps a settings page's data bindings in step with nested alert-settings objects reached through
 * the view model's settings manager. The tracking class holds one cached reference for each of
 * five nested objects. Its UpdateChildListeners methods move a PropertyChanged subscription from
 * the previously cached object to a newly supplied one. Its PropertyChanged handlers fetch the
 * bindings object and forward either one changed value or, for a whole-object change notification,
 * every tracked value to the matching Update method with DATA_CHANGED. The Oz handler hands child
 * alert groups to the bindings as whole objects, and the Oz ThunderStorms group is watched through
 * its own cache and handler pair.
 */
#pragma warning disable CS1591, CS0612, CS0618, CS8425, CA1303, SA1025, SA1637, SA1638, SA1623, IDE0161

#pragma warning disable 219, 612, 618
global using CommunityToolkit.Mvvm.DependencyInjection;

using global::Microsoft.UI.Xaml.Data;

using global::Microsoft.UI.Xaml.Input;

using global::Microsoft.UI.Xaml.Media;

using global::Microsoft.UI.Xaml.Media.Animation;

using global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

#pragma warning restore 612, 618
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    /// <summary>
    /// NotificationPreferencesContent.
    /// </summary>
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {

                /// <summary>
                /// The hurricane and tropical alerts object currently subscribed to. Null means no
                /// subscription is held, and the next non-null object passed in is always treated
                /// as new.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical;
                /// <summary>
                /// The flood, coastal and marine alerts object whose PropertyChanged event
                /// currently feeds the flood handler below. Only
                /// UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine
                /// writes this field.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine;
                /// <summary>
                /// The thunder and tornado alerts object that is currently subscribed. It is held
                /// so the same handler can be detached from this exact instance when a different
                /// one arrives.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado;
                /// <summary>
                /// The Oz alerts object that is currently subscribed. Its handler forwards the
                /// ThunderStorms, Flood and Fire children as objects, together with one boolean.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz;
                /// <summary>
                /// The ThunderStorms child of the Oz alerts, cached on its own because its
                /// individual warning flags are watched separately from the parent Oz object.
                /// </summary>
                private global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms;


                /// <summary>
                /// Moves the PropertyChanged subscription from the cached hurricane object to obj,
                /// or only detaches it when obj is null. Calling it repeatedly with the same
                /// instance keeps exactly one handler attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts obj)
                {
                    // If obj is the instance already cached, the method does nothing. Without this
                    // check a second call with the same object would attach the handler twice, and
                    // each change would then be forwarded twice.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical)
                    {
                        // The old object is released before the new one is stored. If the old
                        // handler stayed attached, changes on a replaced object would keep
                        // reaching the bindings.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical;
                            // Clearing the field here means that a null obj leaves the tracker
                            // with no cached object and no subscription.
                            cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical = null;
                        }
                        // A null obj stops after detaching. For example, if the view model's
                        // object becomes null, the old object is unsubscribed and nothing new is
                        // attached.
                        if (obj != null)
                        {
                            // The cache is written before the handler is attached because the
                            // field is the only record later used to find and detach this
                            // subscription.
                            cache_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical;
                        }
                    }
                }
                /// <summary>
                /// Handles PropertyChanged from the cached flood, coastal and marine alerts object.
                /// It reads the changed value from the sender and pushes it to the bindings. A null
                /// or empty property name refreshes all twelve tracked values.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // If TryGetBindingObject returns null, the whole event is ignored and no value
                    // is read from the sender.
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The property name chooses between the full refresh and the single-value
                        // switch below.
                        string propName = e.PropertyName;
                        // The sender is cast with as, so a sender of any other type yields null.
                        // Every branch below checks for that null and then skips its update
                        // instead of throwing.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts data = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts;
                        // Under the INotifyPropertyChanged convention, a null or empty property
                        // name means all properties may have changed, so every tracked value is
                        // re-read and pushed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The full refresh pushes the two summary values AreAnyEnabled and
                                // SelectionText first and then the ten individual warning and
                                // watch flags, each marked with DATA_CHANGED.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_SelectionText((data).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanHighWaterLevelWarningEnabled(data.IsCanHighWaterLevelWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanWaterspoutWatchEnabled(data.IsCanWaterspoutWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiWarningEnabled(data.IsCanTsunamiWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiWatchEnabled(data.IsCanTsunamiWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiAdvisoryEnabled(data.IsCanTsunamiAdvisoryEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanStormSurgeWarningEnabled(data.IsCanStormSurgeWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWarningEnabled(data.IsCanSpecialMarineWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWatchEnabled(data.IsCanSpecialMarineWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanHeavyRainfallWarningEnabled(data.IsCanHeavyRainfallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanMarineWeatherAdvisoryEnabled(data.IsCanMarineWeatherAdvisoryEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each named property maps to exactly one Update call. A name that is
                            // not listed matches no case and is ignored, so a property the page
                            // does not bind never touches the bindings.
                            switch (propName)
                            {
                                // AreAnyEnabled is handled like any flag, so it is re-read only
                                // when the source raises this exact name. If the source changes a
                                // flag without also raising AreAnyEnabled, the bound summary keeps
                                // its old value.
                                case "AreAnyEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // SelectionText is forwarded as read from the sender. This handler
                                // neither builds nor validates the text.
                                case "SelectionText":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_SelectionText((data).SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                // Example: the sender raises "IsCanHighWaterLevelWarningEnabled",
                                // the case matches, the current value is read from data, and one
                                // Update call reaches the bindings. No other value is touched.
                                case "IsCanHighWaterLevelWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanHighWaterLevelWarningEnabled(data.IsCanHighWaterLevelWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanWaterspoutWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanWaterspoutWatchEnabled(data.IsCanWaterspoutWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // The tsunami warning, watch and advisory flags have separate
                                // cases, so changing one of them refreshes only its own binding.
                                case "IsCanTsunamiWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiWarningEnabled(data.IsCanTsunamiWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanTsunamiWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiWatchEnabled(data.IsCanTsunamiWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanTsunamiAdvisoryEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanTsunamiAdvisoryEnabled(data.IsCanTsunamiAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanStormSurgeWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanStormSurgeWarningEnabled(data.IsCanStormSurgeWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanSpecialMarineWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWarningEnabled(data.IsCanSpecialMarineWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanSpecialMarineWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWatchEnabled(data.IsCanSpecialMarineWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanHeavyRainfallWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanHeavyRainfallWarningEnabled(data.IsCanHeavyRainfallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // This is the last recognised name for this object. The case list
                                // and the full-refresh block above must name the same twelve
                                // properties to stay consistent.
                                case "IsCanMarineWeatherAdvisoryEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine_IsCanMarineWeatherAdvisoryEnabled(data.IsCanMarineWeatherAdvisoryEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Same subscription swap as for the hurricane object, applied to the flood,
                /// coastal and marine object. It attaches the handler defined just above.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts obj)
                {
                    // An unchanged instance means nothing to do, which prevents a duplicate
                    // handler.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine)
                    {
                        // The previous instance loses its handler before the field is reused.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine;
                            cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine = null;
                        }
                        // A null argument leaves the cache empty after the detach, so the next
                        // non-null object passes the identity check.
                        if (obj != null)
                        {
                            // The field is stored first, so a later call can find this instance
                            // and detach from it.
                            cache_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine;
                        }
                    }
                }
                /// <summary>
                /// Handles PropertyChanged from the thunder and tornado alerts object. It follows
                /// the flood handler's pattern with eight values: the two summaries plus the
                /// tornado, severe thunderstorm and squall warning and watch flags.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Without a bindings object the notification is dropped.
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a CanThunderTornadoAlerts gives null here, and
                        // every branch below then does nothing.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts data = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts;
                        // A null or empty name takes the full-refresh path. Any other name goes
                        // through the switch.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The full refresh pushes all eight values in a fixed order, each
                                // with DATA_CHANGED.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_SelectionText((data).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanTornadoWarningEnabled(data.IsCanTornadoWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanTornadoWatchEnabled(data.IsCanTornadoWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSevereThunderstormWarningEnabled(data.IsCanSevereThunderstormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSevereThunderstormWatchEnabled(data.IsCanSevereThunderstormWatchEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWarningEnabled(data.IsCanSquallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled(data.IsCanSquallWatchEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only the eight names below are recognised. Any other name is
                            // ignored.
                            switch (propName)
                            {
                                case "AreAnyEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_SelectionText((data).SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                // Tornado warning and tornado watch are separate flags with
                                // separate cases, so each refreshes only its own binding.
                                case "IsCanTornadoWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanTornadoWarningEnabled(data.IsCanTornadoWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanTornadoWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanTornadoWatchEnabled(data.IsCanTornadoWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanSevereThunderstormWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSevereThunderstormWarningEnabled(data.IsCanSevereThunderstormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanSevereThunderstormWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSevereThunderstormWatchEnabled(data.IsCanSevereThunderstormWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCanSquallWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWarningEnabled(data.IsCanSquallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // The final case. Example: raising "IsCanSquallWatchEnabled" reads
                                // data.IsCanSquallWatchEnabled and makes a single Update call.
                                case "IsCanSquallWatchEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled(data.IsCanSquallWatchEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the thunder and tornado subscription to obj, detaching from the cached
                /// instance first. A null obj only detaches.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts obj)
                {
                    // The identity check keeps one handler per instance when the same object is
                    // supplied again.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado)
                    {
                        // Detaching from the old object stops its later changes from reaching the
                        // bindings.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado;
                            cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado = null;
                        }
                        // A null obj ends with no cached object and no subscription.
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado;
                        }
                    }
                }
                /// <summary>
                /// Handles PropertyChanged from the Oz alerts object. Unlike the Can handlers,
                /// three of its four members are alert-group objects that are passed on whole. Only
                /// IsOzAirQualityEnabled is a plain flag.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The bindings object must be available, otherwise nothing is forwarded.
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Casting with as means an unexpected sender type becomes null and is
                        // silently skipped below.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts data = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts;
                        // A whole-object notification refreshes all four members. A named one
                        // refreshes a single member.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The ThunderStorms object itself is handed to the bindings. Its
                                // own warning flags are watched through the separate cache at 42
                                // and the handler at 343, not here.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(data.ThunderStorms, DATA_CHANGED);
                                // Flood and Fire are forwarded as objects in the same way. This
                                // class keeps no cache or handler for either of them.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood(data.Flood, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire(data.Fire, DATA_CHANGED);
                                // IsOzAirQualityEnabled is the only scalar this handler forwards.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_IsOzAirQualityEnabled(data.IsOzAirQualityEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Four names are recognised. A change to any property outside this
                            // list is ignored.
                            switch (propName)
                            {
                                // Raising "ThunderStorms" means the child object may have been
                                // replaced, so the current child is read from data and pushed
                                // again.
                                case "ThunderStorms":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(data.ThunderStorms, DATA_CHANGED);
                                    }
                                    break;
                                case "Flood":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_Flood(data.Flood, DATA_CHANGED);
                                    }
                                    break;
                                case "Fire":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_Fire(data.Fire, DATA_CHANGED);
                                    }
                                    break;
                                // Example: raising "IsOzAirQualityEnabled" results in one Update
                                // call carrying data.IsOzAirQualityEnabled.
                                case "IsOzAirQualityEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_IsOzAirQualityEnabled(data.IsOzAirQualityEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the Oz subscription to obj, with the same identity check, detach-first
                /// order and null handling as the other UpdateChildListeners methods.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts obj)
                {
                    // Supplying the instance already cached leaves the single existing
                    // subscription untouched.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Oz)
                    {
                        // The previous Oz object loses its handler before the cache is
                        // overwritten.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Oz != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Oz).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz;
                            cache_ViewModel_SettingsManager_PushAlerts_Oz = null;
                        }
                        // Only a non-null obj is cached and subscribed.
                        if (obj != null)
                        {
                            cache_ViewModel_SettingsManager_PushAlerts_Oz = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz;
                        }
                    }
                }
                /// <summary>
                /// Handles PropertyChanged from the Oz ThunderStorms group. It forwards the two
                /// summary values and five warning flags, seven in all, in the same way as the Can
                /// handlers.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A missing bindings object turns this event into a no-op.
                    NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Only a ThunderStormAlerts sender produces data. Any other sender leaves
                        // data null, and no Update runs.
                        global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts data = sender as global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts;
                        // A null or empty name re-reads all seven values, and a specific name
                        // re-reads one.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The full refresh pushes AreAnyEnabled and SelectionText and then
                                // the five flags, from severe weather warning to frost warning,
                                // each with DATA_CHANGED.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_SelectionText((data).SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(data.IsOzSevereWeatherWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(data.IsOzSevereThunderstormWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(data.IsOzSquallWarningEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(data.IsOzRoadWeatherAlertEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(data.IsOzFrostWarningEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Seven names are matched. Anything else falls through with no effect.
                            switch (propName)
                            {
                                // AreAnyEnabled refreshes only when the source raises this exact
                                // name, as in the Can handlers.
                                case "AreAnyEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_AreAnyEnabled((data).AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_SelectionText((data).SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                case "IsOzSevereWeatherWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(data.IsOzSevereWeatherWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsOzSevereThunderstormWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(data.IsOzSevereThunderstormWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsOzSquallWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(data.IsOzSquallWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsOzRoadWeatherAlertEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(data.IsOzRoadWeatherAlertEnabled, DATA_CHANGED);
                                    }
                                    break;
                                // Example: raising "IsOzFrostWarningEnabled" reads
                                // data.IsOzFrostWarningEnabled and sends that single value.
                                case "IsOzFrostWarningEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(data.IsOzFrostWarningEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the subscription for the Oz ThunderStorms child. It needs to be called
                /// again whenever a different child instance appears, or changes on the new child
                /// will not reach the bindings.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts obj)
                {
                    // The same instance supplied twice is ignored, so the handler is never
                    // attached twice.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms)
                    {
                        // The old child is unsubscribed before the field changes, so a replaced
                        // child stops feeding the bindings.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms;
                            cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms = null;
                        }
                        // A null obj leaves the tracker with no ThunderStorms subscription until a
                        // non-null child is supplied.
                        if (obj != null)
                        {
                            // The field is set before attaching, so a later swap can find this
                            // instance and detach from it.
                            cache_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Oz_ThunderStorms;
                        }
                    }
                }
            }
        }
    }
}
