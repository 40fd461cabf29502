/*
 * Keeps the control's bound values in step with the nested alert-settings objects reached through
 * ViewModel.SettingsManager.PushAlerts. For each of seven nested objects (De, De.Special,
 * De.WinterSnowFreeze, De.ThunderSevere, Uk, Uk.UkAlertsRay and Can), a cache field records the
 * instance currently listened to. An UpdateChildListeners method moves the PropertyChanged
 * subscription whenever a different instance arrives. The PropertyChanged handlers turn each
 * raised property name into the matching Update call on the owning bindings object, which they
 * fetch through TryGetBindingObject; when that object is unavailable they do nothing. A null or
 * empty property name refreshes every property a handler tracks, and names it does not track are
 * ignored.
 */
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {
                /// <summary>
                /// The DeAlerts instance whose PropertyChanged is currently subscribed, or null
                /// when none is. Incoming values are compared against it, so the subscription is
                /// swapped only when the instance really changes.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeAlerts cache_ViewModel_SettingsManager_PushAlerts_De;

                /// <summary>
                /// Holds the subscribed DeSpecialAlerts instance in the same way. While it is set,
                /// its PropertyChanged is wired to
                /// PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_Special, which forwards
                /// six tracked properties.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts cache_ViewModel_SettingsManager_PushAlerts_De_Special;

                /// <summary>
                /// Holds the subscribed DeWinterSnowFreezeAlerts instance. Its handler forwards
                /// nine properties: AreAnyEnabled, SelectionText and seven Is...Enabled flags.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze;

                /// <summary>
                /// Holds the subscribed DeThunderSevereAlerts instance. Its handler forwards
                /// AreAnyEnabled, SelectionText and four flags.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere;

                /// <summary>
                /// Holds the subscribed UkAlerts instance. Its handler forwards only UkAlertsRay, a
                /// nested object that has its own cache field below.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts cache_ViewModel_SettingsManager_PushAlerts_Uk;

                /// <summary>
                /// Holds the subscribed UkAlertsRay instance. Its handler forwards the two flags
                /// AreRedAmberAlertsEnabled and AreYellowAlertsEnabled.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay;

                /// <summary>
                /// Holds the subscribed CanAlerts instance. Its handler forwards six nested objects
                /// rather than flag values.
                /// </summary>
                private LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts cache_ViewModel_SettingsManager_PushAlerts_Can;

                /// <summary>
                /// Moves the PropertyChanged subscription from the cached DeAlerts to obj. Example:
                /// the cache holds A and the call passes B, so A's handler is removed, the cache is
                /// cleared, then the cache becomes B and B gets the handler. A second call with B
                /// changes nothing, and a call with null detaches B and leaves the cache null.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeAlerts obj)
                {
                    // This guard makes a repeat call with the cached instance a no-op. Without it,
                    // a second += would attach the handler twice, and each change would then be
                    // forwarded twice.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_De)
                    {
                        // Unsubscribe before dropping the reference. Otherwise the replaced object
                        // would keep calling back into these bindings with stale values and would
                        // stay linked to them through the delegate.
                        if (cache_ViewModel_SettingsManager_PushAlerts_De != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_De).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_De;
                            // Clearing the cache here matters when obj is null: the field then
                            // correctly shows that nothing is subscribed.
                            cache_ViewModel_SettingsManager_PushAlerts_De = null;
                        }
                        // A null obj ends the method with no instance subscribed.
                        if (obj != null)
                        {
                            // The cache is set before subscribing. When the method returns, the
                            // cache and the live subscription always refer to the same instance.
                            cache_ViewModel_SettingsManager_PushAlerts_De = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_De;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed DeSpecialAlerts. It matches the raised
                /// property name to one Update call, passing the fresh value read from the sender
                /// plus DATA_CHANGED. Nothing happens if the bindings object is unavailable, if the
                /// sender is not a DeSpecialAlerts, or if the name is not one of the six tracked
                /// properties.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_Special(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The pattern match fails when TryGetBindingObject yields anything other than
                    // this bindings type, including null. The event is then dropped rather than
                    // pushed into bindings that are not there.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        // Read once, so every comparison below tests the same name.
                        string propName = e.PropertyName;
                        // The as cast yields null when the sender is some other type. Every branch
                        // checks data, so such an event updates nothing, not even on a full
                        // refresh.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts;
                        // By the INotifyPropertyChanged convention, a null or empty PropertyName
                        // means any property may have changed, so every tracked value is re-read
                        // from the sender and pushed.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // A full refresh pushes the six values in this fixed order:
                                // AreAnyEnabled, SelectionText, then the heat, UV, fog and wind
                                // flags.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_SelectionText(data.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeHeatEnabled(data.IsDeHeatEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeUVEnabled(data.IsDeUVEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeFogEnabled(data.IsDeFogEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeWindEnabled(data.IsDeWindEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AreAnyEnabled")
                        {
                            // Each named branch reads and pushes only its own property, so a
                            // single-property change costs one Update call instead of six.
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SelectionText")
                        {
                            if (data != null)
                            {
                                // SelectionText is passed as read; no empty or null handling
                                // happens here.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_SelectionText(data.SelectionText, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeHeatEnabled")
                        {
                            if (data != null)
                            {
                                // Names are compared exactly and case-sensitively, so
                                // "isdeheatenabled" would match no branch and be ignored.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeHeatEnabled(data.IsDeHeatEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeUVEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeUVEnabled(data.IsDeUVEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeFogEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeFogEnabled(data.IsDeFogEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeWindEnabled")
                        {
                            if (data != null)
                            {
                                // A name matching none of the branches, including any property
                                // DeSpecialAlerts adds later, falls through with no update. New
                                // properties need a branch here to reach the view.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_Special_IsDeWindEnabled(data.IsDeWindEnabled, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Does the same swap as the DeAlerts version, for the DeSpecialAlerts cache and
                /// its handler. The same rules apply: the same instance is a no-op, the old one is
                /// detached before the new one is attached, and null leaves nothing subscribed.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_Special(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts obj)
                {
                    // Prevents a double subscription when the same DeSpecialAlerts instance is
                    // passed again.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_De_Special)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_De_Special != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_De_Special).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_Special;
                            // Cleared right after unsubscribing, so a null obj leaves the cache
                            // empty.
                            cache_ViewModel_SettingsManager_PushAlerts_De_Special = null;
                        }
                        if (obj != null)
                        {
                            // The cache is assigned before attaching, which keeps it and the live
                            // subscription naming the same object.
                            cache_ViewModel_SettingsManager_PushAlerts_De_Special = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_Special;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed DeWinterSnowFreezeAlerts, tracking
                /// AreAnyEnabled, SelectionText and seven Is...Enabled flags. Matching uses a
                /// switch instead of an if/else chain, but the behaviour is the same: exact,
                /// case-sensitive names, one Update per match, and no effect for other names.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Drops the event when no bindings object of this type is available.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type gives null here, and every branch below then
                        // does nothing.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts;
                        // A null or empty name triggers a full refresh of all nine values, in the
                        // order listed below.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_SelectionText(data.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeThawEnabled(data.IsDeThawEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeRimeIceEnabled(data.IsDeRimeIceEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeBlackIceEnabled(data.IsDeBlackIceEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSlipperinessEnabled(data.IsDeSlipperinessEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeFrostEnabled(data.IsDeFrostEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSnowdriftEnabled(data.IsDeSnowdriftEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSnowfallEnabled(data.IsDeSnowfallEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // The switch has no default case, so untracked names and names with
                            // different casing are ignored.
                            switch (propName)
                            {
                                // Every case repeats the data null check because the cast result
                                // is not validated before the switch.
                                case "AreAnyEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectionText":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_SelectionText(data.SelectionText, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeThawEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeThawEnabled(data.IsDeThawEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeRimeIceEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeRimeIceEnabled(data.IsDeRimeIceEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeBlackIceEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeBlackIceEnabled(data.IsDeBlackIceEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeSlipperinessEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSlipperinessEnabled(data.IsDeSlipperinessEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeFrostEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeFrostEnabled(data.IsDeFrostEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeSnowdriftEnabled":
                                    if (data != null)
                                    {
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSnowdriftEnabled(data.IsDeSnowdriftEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDeSnowfallEnabled":
                                    if (data != null)
                                    {
                                        // A property added to this settings type needs its own
                                        // case here and an entry in the full-refresh block above,
                                        // or the view will not see it.
                                        bindings.Update_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze_IsDeSnowfallEnabled(data.IsDeSnowfallEnabled, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Performs the subscription swap for the DeWinterSnowFreezeAlerts cache. Passing
                /// the cached instance does nothing, and passing null only detaches.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts obj)
                {
                    // Skipping an unchanged instance keeps the handler from being attached more
                    // than once.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze;
                            // Cleared after detaching, so the field is null whenever nothing is
                            // subscribed.
                            cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze = null;
                        }
                        if (obj != null)
                        {
                            // Records the new instance before wiring it, keeping the cache and the
                            // subscription in agreement.
                            cache_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_WinterSnowFreeze;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed DeThunderSevereAlerts. It forwards
                /// AreAnyEnabled, SelectionText and the hail, rain, tornado and thunderstorm flags,
                /// using the same if/else dispatch and null rules as the DeSpecialAlerts handler.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No bindings object of this type means the change is not forwarded.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // Null for a sender of another type; the branches below then do nothing.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts;
                        // A null or empty name pushes all six values, AreAnyEnabled and
                        // SelectionText first, then the four flags.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_SelectionText(data.SelectionText, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeHailEnabled(data.IsDeHailEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeRainEnabled(data.IsDeRainEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeTornadoEnabled(data.IsDeTornadoEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeThunderstormEnabled(data.IsDeThunderstormEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AreAnyEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_AreAnyEnabled(data.AreAnyEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SelectionText")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_SelectionText(data.SelectionText, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeHailEnabled")
                        {
                            if (data != null)
                            {
                                // Named branches push only the single changed value read from the
                                // sender.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeHailEnabled(data.IsDeHailEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeRainEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeRainEnabled(data.IsDeRainEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeTornadoEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeTornadoEnabled(data.IsDeTornadoEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsDeThunderstormEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeThunderstormEnabled(data.IsDeThunderstormEnabled, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the subscription for the DeThunderSevereAlerts cache, following the same
                /// detach-then-attach order and null rules as the other UpdateChildListeners
                /// methods.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts obj)
                {
                    // A repeat call with the cached instance returns without touching the
                    // subscription.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere;
                            // Ensures a null obj leaves no stale reference behind.
                            cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere = null;
                        }
                        if (obj != null)
                        {
                            // Cache first, subscription second, so both refer to the same instance
                            // afterwards.
                            cache_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed UkAlerts, which tracks only UkAlertsRay. The
                /// pushed value is the nested object itself; changes to that object's own flags do
                /// not pass through here and are heard only through the separate UkAlertsRay cache
                /// and handler below.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Does nothing when the bindings object of this type is unavailable.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // Null when the sender is not a UkAlerts, in which case no update happens.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts;
                        // A full refresh and a named UkAlertsRay change both end in the same
                        // single Update call.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // If UkAlertsRay is null on the sender, that null is forwarded as
                                // the new value.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(data.UkAlertsRay, DATA_CHANGED);
                            }
                        }
                        else if (propName == "UkAlertsRay")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(data.UkAlertsRay, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the subscription for the UkAlerts cache. Passing the same instance does
                /// nothing, and passing null detaches the old instance and leaves the cache empty.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts obj)
                {
                    // Prevents the handler from being attached twice to the same UkAlerts.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Uk)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_Uk != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Uk).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk;
                            // Clears the reference only after unsubscribing, so the old instance
                            // stops raising events into these bindings.
                            cache_ViewModel_SettingsManager_PushAlerts_Uk = null;
                        }
                        if (obj != null)
                        {
                            // The new instance is cached before its handler is attached.
                            cache_ViewModel_SettingsManager_PushAlerts_Uk = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed UkAlertsRay. It forwards the two flags
                /// AreRedAmberAlertsEnabled and AreYellowAlertsEnabled, each read fresh from the
                /// sender.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No bindings object of this type means the event is ignored.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type gives null, and neither flag is pushed.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay;
                        // A null or empty name refreshes both flags.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The full refresh pushes the red/amber flag first, then the
                                // yellow flag.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreRedAmberAlertsEnabled(data.AreRedAmberAlertsEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreYellowAlertsEnabled(data.AreYellowAlertsEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AreRedAmberAlertsEnabled")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreRedAmberAlertsEnabled(data.AreRedAmberAlertsEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AreYellowAlertsEnabled")
                        {
                            // Names other than the two flags fall past both branches with no
                            // effect.
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreYellowAlertsEnabled(data.AreYellowAlertsEnabled, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the subscription for the UkAlertsRay cache under the same rules as the
                /// other UpdateChildListeners methods. This is the only path by which the flag
                /// handler above gets attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay obj)
                {
                    // A repeat call with the cached instance is a no-op, so the handler is never
                    // doubled.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay)
                    {
                        if (cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay;
                            // Cleared after the handler is removed, leaving nothing subscribed
                            // when obj is null.
                            cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay = null;
                        }
                        if (obj != null)
                        {
                            // The cache is updated before the handler is attached.
                            cache_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the subscribed CanAlerts. It forwards six nested objects
                /// (Special, AirDustSmoke, WinterSnowFreeze, HurricaneTropical, FloodCoastalMarine
                /// and ThunderTornado) as whole values. It reads no properties inside those
                /// objects, so changes within them do not come through this handler.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Skips forwarding when the bindings object of this type is unavailable.
                    if (TryGetBindingObject() is NotificationPreferencesContent_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // Null when the sender is not a CanAlerts; no branch then updates
                        // anything.
                        LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts data = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts;
                        // A null or empty name pushes all six nested objects.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                // The full refresh pushes Special first and ThunderTornado last,
                                // in this fixed order.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_Special(data.Special, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke(data.AirDustSmoke, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze(data.WinterSnowFreeze, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(data.HurricaneTropical, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine(data.FloodCoastalMarine, DATA_CHANGED);
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado(data.ThunderTornado, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Special")
                        {
                            if (data != null)
                            {
                                // A named change replaces only that one nested object in the
                                // bindings. Whatever value the sender holds is passed on,
                                // including null.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_Special(data.Special, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AirDustSmoke")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke(data.AirDustSmoke, DATA_CHANGED);
                            }
                        }
                        else if (propName == "WinterSnowFreeze")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze(data.WinterSnowFreeze, DATA_CHANGED);
                            }
                        }
                        else if (propName == "HurricaneTropical")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(data.HurricaneTropical, DATA_CHANGED);
                            }
                        }
                        else if (propName == "FloodCoastalMarine")
                        {
                            if (data != null)
                            {
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine(data.FloodCoastalMarine, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ThunderTornado")
                        {
                            if (data != null)
                            {
                                // Any other property name on CanAlerts is ignored.
                                bindings.Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado(data.ThunderTornado, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Swaps the subscription for the CanAlerts cache. As with the others, the same
                /// instance is a no-op, the old instance is detached before the new one is
                /// attached, and null leaves nothing subscribed.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts obj)
                {
                    // Guards against attaching the handler twice when the cached CanAlerts is
                    // passed again.
                    if (obj != cache_ViewModel_SettingsManager_PushAlerts_Can)
                    {
                        // Removes the handler from the old instance first, so it can no longer
                        // push values into these bindings.
                        if (cache_ViewModel_SettingsManager_PushAlerts_Can != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SettingsManager_PushAlerts_Can).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can;
                            // A null obj leaves the cache null after this line, marking that
                            // nothing is subscribed.
                            cache_ViewModel_SettingsManager_PushAlerts_Can = null;
                        }
                        if (obj != null)
                        {
                            // The new instance is cached before subscribing, so the cache and the
                            // live subscription always match when the method returns.
                            cache_ViewModel_SettingsManager_PushAlerts_Can = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_PushAlerts_Can;
                        }
                    }
                }
            }
        }
    }
}
