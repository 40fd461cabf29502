/*
 * Keeps the WeatherAlertSettingsContent bindings in step with the per-country map-alert settings
 * objects under ViewModel.SettingsManager.MapAlerts: the Mex, Fr and De groups and the four Fr
 * subgroups. Each PropertyChanged handler gets the owning bindings object from TryGetBindingObject
 * and casts the sender to its group's settings type. It then forwards the changed value to the
 * matching Update_ method with DATA_CHANGED. A null or empty property name re-reads every tracked
 * property of that group. The UpdateChildListeners methods keep one watched instance per cache
 * field and unhook the old instance before hooking a new one, so a handler only hears from the
 * object that is currently bound.
 */
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using LanviTix.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Extensibility;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Extensions;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Common.Utils;
using LanviTix.WinUI.Presentation.ViewModels.Interfaces;
using LanviTix.WinUI.Common.Settings;
using Tectonic;
using CommunityToolkit.WinUI.Controls;
using System.ComponentModel;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : UserControl, 
    System.ComponentModel.INotifyPropertyChanged,
    LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings: global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            private partial class WeatherAlertSettingsContent_obj1_BindingsTracking
            {
                /// <summary>
                /// Receives PropertyChanged from the MexAlerts instance hooked by
                /// UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Mex and pushes the
                /// changed flag to its binding. Only the three names tested below are acted on. Any
                /// other name falls through every branch and does nothing.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Mex(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The bindings object is looked up on each event rather than read from a
                    // field. When the lookup returns null, the whole notification is dropped and
                    // the view is left as it was.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        // Names are matched as exact, case-sensitive strings. If a MexAlerts
                        // property is renamed without changing its literal below, that binding
                        // stops updating and no error is raised.
                        string propName = e.PropertyName;
                        // The as-cast gives null when the sender is not a MexAlerts. Every branch
                        // checks for that, so an event from an unexpected sender is ignored
                        // instead of throwing.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex.MexAlerts;
                        // A null or empty name follows the INotifyPropertyChanged convention that
                        // any or all properties may have changed. In that case this branch
                        // re-reads every tracked flag instead of just one.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Example: after a bulk reload the sender raises PropertyChanged
                                // with an empty name. The three calls here then re-read
                                // IsMexTropicalCycloneEnabled, IsMexRainEnabled and
                                // IsMexColdFrontEnabled in that order, each tagged DATA_CHANGED.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexTropicalCycloneEnabled(valueInterface.IsMexTropicalCycloneEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexRainEnabled(valueInterface.IsMexRainEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexColdFrontEnabled(valueInterface.IsMexColdFrontEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsMexTropicalCycloneEnabled")
                        {
                            // Same guard as the refresh branch: a value is read only from a sender
                            // that really is a MexAlerts.
                            if (valueInterface != null)
                            {
                                // Only the tropical cyclone binding is refreshed here, and the
                                // rain and cold front bindings keep the values last pushed to
                                // them.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexTropicalCycloneEnabled(valueInterface.IsMexTropicalCycloneEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsMexRainEnabled")
                        {
                            if (valueInterface != null)
                            {
                                // Reads IsMexRainEnabled at event time, so the binding receives
                                // the sender's current value rather than one carried in the event
                                // arguments.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexRainEnabled(valueInterface.IsMexRainEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsMexColdFrontEnabled")
                        {
                            if (valueInterface != null)
                            {
                                // This is the last name the Mex handler recognises. If MexAlerts
                                // gains a flag, it needs its own branch here and a call in the
                                // refresh branch above.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Mex_IsMexColdFrontEnabled(valueInterface.IsMexColdFrontEnabled, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Points the Mex handler at a new MexAlerts instance, normally the object now
                /// found at ViewModel.SettingsManager.MapAlerts.Mex. Passing null only detaches the
                /// current instance.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Mex(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Mex.MexAlerts obj)
                {
                    // If the instance is the same one already cached, nothing happens. This guard
                    // stops a second += on one instance, which would make the handler run twice
                    // for each change.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Mex)
                    {
                        // The old instance is unhooked first, so a replaced settings object cannot
                        // keep pushing its values into the view.
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Mex != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Mex).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Mex;
                            // Worked trace: the cache holds A and the call passes B. A is
                            // unhooked, the cache goes null, then B is cached and hooked. A later
                            // call with null unhooks B and leaves the cache null.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Mex = null;
                        }
                        if (obj != null)
                        {
                            // The cache is assigned before the handler is attached, so the next
                            // swap can find and detach this exact instance.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Mex = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Mex;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the FrAlerts group. Its tracked members are the four subgroup
                /// objects, not flags, so a replaced subgroup is handed as a whole object to its
                /// Update_ method.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // As in the Mex handler, a null bindings object means the event is ignored.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not an FrAlerts leaves valueInterface null, and every
                        // branch below then skips its update.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrAlerts;
                        // An empty or null name re-forwards all four subgroup references, even
                        // ones that have not been replaced.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Order of the refresh: Special, FloodCoastalMarine,
                                // WinterSnowFreeze, then ThunderSevere. Any additional Fr subgroup
                                // needs a line here and a branch below.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special(valueInterface.Special, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(valueInterface.FloodCoastalMarine, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(valueInterface.WinterSnowFreeze, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(valueInterface.ThunderSevere, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Special")
                        {
                            if (valueInterface != null)
                            {
                                // Only a notification named Special replaces this reference. A
                                // flag changing inside the same Special object arrives through
                                // PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_Special
                                // instead.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special(valueInterface.Special, DATA_CHANGED);
                            }
                        }
                        else if (propName == "FloodCoastalMarine")
                        {
                            if (valueInterface != null)
                            {
                                // Forwards the current FloodCoastalMarine object. The other three
                                // subgroup bindings are left untouched.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(valueInterface.FloodCoastalMarine, DATA_CHANGED);
                            }
                        }
                        else if (propName == "WinterSnowFreeze")
                        {
                            if (valueInterface != null)
                            {
                                // Forwards the current WinterSnowFreeze object when the sender
                                // reports that property by name.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(valueInterface.WinterSnowFreeze, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ThunderSevere")
                        {
                            if (valueInterface != null)
                            {
                                // Last recognised Fr name. Names that match none of the four
                                // subgroups are dropped silently.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(valueInterface.ThunderSevere, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the FrAlerts instance watched by the Fr handler. It follows the same
                /// sequence as the Mex version: compare, unhook old, clear, hook new.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrAlerts obj)
                {
                    // A reference comparison: an equal but distinct FrAlerts object still counts
                    // as new and triggers the swap.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Fr)
                    {
                        // Detaching the previous FrAlerts stops its events from reaching this
                        // tracker once it is no longer bound.
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Fr != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Fr).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr;
                            // Clearing the cache first means that a null argument leaves nothing
                            // cached and nothing hooked.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr = null;
                        }
                        if (obj != null)
                        {
                            // The new instance is remembered before it is subscribed, so the two
                            // always match after this method returns.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on FrSpecialAlerts. Besides its six per-hazard flags, it tracks
                /// the summary values AreAnyEnabled and SelectionText, eight values in all.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_Special(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // With no bindings object available, the Special notification is discarded.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // Only an FrSpecialAlerts sender supplies values, and any other sender
                        // leaves every case inert.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrSpecialAlerts;
                        // The whole-object refresh re-reads all eight values so that the summary
                        // and the flags agree after a bulk change.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // The summary values AreAnyEnabled and SelectionText are pushed
                                // first, followed by the six flags from high temperature through
                                // avalanches.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrHighTemperatureEnabled(valueInterface.IsFrHighTemperatureEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrForestFireEnabled(valueInterface.IsFrForestFireEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrFogEnabled(valueInterface.IsFrFogEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrDroughtEnabled(valueInterface.IsFrDroughtEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrRainEnabled(valueInterface.IsFrRainEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrAvalanchesEnabled(valueInterface.IsFrAvalanchesEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A switch with no default case: unrecognised names fall out without
                            // any update. This gives the same result as the if/else chains in the
                            // Mex, Fr and De handlers.
                            switch(propName)
                            {
                            // Each case refreshes only the name it receives. If toggling a flag
                            // also changes AreAnyEnabled, the sender has to raise a separate
                            // AreAnyEnabled notification, or the summary binding goes stale.
                            case "AreAnyEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            // SelectionText is forwarded as whatever the sender currently returns,
                            // including null.
                            case "SelectionText":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                }
                                break;
                            // The flag cases from here down differ only in the property read and
                            // the Update_ method called.
                            case "IsFrHighTemperatureEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrHighTemperatureEnabled(valueInterface.IsFrHighTemperatureEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrForestFireEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrForestFireEnabled(valueInterface.IsFrForestFireEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrFogEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrFogEnabled(valueInterface.IsFrFogEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrDroughtEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrDroughtEnabled(valueInterface.IsFrDroughtEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrRainEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrRainEnabled(valueInterface.IsFrRainEnabled, DATA_CHANGED);
                                }
                                break;
                            // Last Special case. A new FrSpecialAlerts flag needs its own case
                            // here and a line in the refresh block above.
                            case "IsFrAvalanchesEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_Special_IsFrAvalanchesEnabled(valueInterface.IsFrAvalanchesEnabled, DATA_CHANGED);
                                }
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the FrSpecialAlerts instance watched by the Special handler. Passing the
                /// same reference does nothing, and passing null only unhooks.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_Special(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrSpecialAlerts obj)
                {
                    // Skipping an unchanged reference prevents a duplicate subscription and double
                    // updates per event.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Fr_Special)
                    {
                        // The old Special object is detached before being forgotten. Otherwise it
                        // would stay subscribed with no cached reference left to remove it.
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Fr_Special != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Fr_Special).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_Special;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_Special = null;
                        }
                        if (obj != null)
                        {
                            // Cached first, then hooked, so the later -= targets the same instance
                            // that was hooked.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_Special = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_Special;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on FrFloodCoastalMarineAlerts. It tracks the two summary values
                /// plus four flags: rain flood, marine hazard, coastal event and flooding.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A missing bindings object ends the handler before any value is read.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type yields null here, and no binding is touched.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrFloodCoastalMarineAlerts;
                        // An empty name re-reads all six tracked values of this subgroup.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Summary values first, then the four flags, in the same order as
                                // the switch cases below.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrRainFloodEnabled(valueInterface.IsFrRainFloodEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrMarineHazardEnabled(valueInterface.IsFrMarineHazardEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrCoastalEventEnabled(valueInterface.IsFrCoastalEventEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrFloodingEnabled(valueInterface.IsFrFloodingEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Name-based dispatch, so one notification updates exactly one binding
                            // and unknown names are ignored.
                            switch(propName)
                            {
                            // AreAnyEnabled is refreshed only when it is named itself. A flag
                            // notification does not re-read it.
                            case "AreAnyEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            case "SelectionText":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                }
                                break;
                            // The flag cases below are parallel to one another: each reads its own
                            // property at event time and passes it with DATA_CHANGED.
                            case "IsFrRainFloodEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrRainFloodEnabled(valueInterface.IsFrRainFloodEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrMarineHazardEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrMarineHazardEnabled(valueInterface.IsFrMarineHazardEnabled, DATA_CHANGED);
                                }
                                break;
                            case "IsFrCoastalEventEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrCoastalEventEnabled(valueInterface.IsFrCoastalEventEnabled, DATA_CHANGED);
                                }
                                break;
                            // Last FloodCoastalMarine case. Adding a flag means adding a case here
                            // and a line in the refresh block.
                            case "IsFrFloodingEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine_IsFrFloodingEnabled(valueInterface.IsFrFloodingEnabled, DATA_CHANGED);
                                }
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the FrFloodCoastalMarineAlerts instance this tracker listens to. Trace:
                /// cache X, call with Y gives X unhooked, Y cached and hooked, while a repeat call
                /// with Y does nothing.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrFloodCoastalMarineAlerts obj)
                {
                    // Reference equality decides whether anything changes.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine)
                    {
                        // The outgoing instance is detached only if one was cached, so the first
                        // call with a real object just subscribes.
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine = null;
                        }
                        if (obj != null)
                        {
                            // The incoming instance is recorded before subscribing, keeping the
                            // cache and the live subscription paired.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_FloodCoastalMarine;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on FrWinterSnowFreezeAlerts. It tracks AreAnyEnabled,
                /// SelectionText and the low temperature and snow/ice flags.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A notification that arrives when no bindings object exists is ignored.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // A non-matching sender type makes every update below a no-op.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrWinterSnowFreezeAlerts;
                        // An empty name re-reads all four values.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Refresh order: AreAnyEnabled, SelectionText,
                                // IsFrLowTemperatureEnabled, IsFrSnowIceEnabled.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrLowTemperatureEnabled(valueInterface.IsFrLowTemperatureEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrSnowIceEnabled(valueInterface.IsFrSnowIceEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only these four names are recognised, and anything else is dropped
                            // without an update.
                            switch(propName)
                            {
                            case "AreAnyEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            // SelectionText is read fresh from the sender on each notification.
                            case "SelectionText":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                }
                                break;
                            case "IsFrLowTemperatureEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrLowTemperatureEnabled(valueInterface.IsFrLowTemperatureEnabled, DATA_CHANGED);
                                }
                                break;
                            // Last WinterSnowFreeze case.
                            case "IsFrSnowIceEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze_IsFrSnowIceEnabled(valueInterface.IsFrSnowIceEnabled, DATA_CHANGED);
                                }
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the FrWinterSnowFreezeAlerts instance watched by the handler above. A null
                /// argument only detaches.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrWinterSnowFreezeAlerts obj)
                {
                    // An unchanged reference returns immediately, so no second handler is
                    // attached.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze)
                    {
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze;
                            // With the cache cleared, a null argument leaves the tracker with
                            // nothing to unhook later.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze = null;
                        }
                        if (obj != null)
                        {
                            // Cache before subscribe, matching the other UpdateChildListeners
                            // methods.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_WinterSnowFreeze;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on FrThunderSevereAlerts. It tracks AreAnyEnabled,
                /// SelectionText, and the wind and thunderstorm flags.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Without a bindings object, the notification has no effect.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // The values come only from an FrThunderSevereAlerts sender.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrThunderSevereAlerts;
                        // An empty name re-reads all four tracked values of this subgroup.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Summary values are pushed ahead of the wind and thunderstorm
                                // flags.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrWindEnabled(valueInterface.IsFrWindEnabled, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrThunderstormEnabled(valueInterface.IsFrThunderstormEnabled, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // One case per tracked name, with no default, so unmatched names
                            // change nothing.
                            switch(propName)
                            {
                            case "AreAnyEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_AreAnyEnabled(valueInterface.AreAnyEnabled, DATA_CHANGED);
                                }
                                break;
                            case "SelectionText":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_SelectionText(valueInterface.SelectionText, DATA_CHANGED);
                                }
                                break;
                            // IsFrWindEnabled is read at event time and forwarded with
                            // DATA_CHANGED.
                            case "IsFrWindEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrWindEnabled(valueInterface.IsFrWindEnabled, DATA_CHANGED);
                                }
                                break;
                            // Last ThunderSevere case.
                            case "IsFrThunderstormEnabled":
                                if (valueInterface != null)
                                {
                                    obj.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrThunderstormEnabled(valueInterface.IsFrThunderstormEnabled, DATA_CHANGED);
                                }
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the FrThunderSevereAlerts instance this tracker listens to, following the
                /// same compare, unhook, clear and hook sequence as the other subgroups.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrThunderSevereAlerts obj)
                {
                    // Repeated calls with one instance are harmless because of this reference
                    // check.
                    if (obj != this.cache_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere)
                    {
                        // Unhooking before replacement keeps a discarded object from updating the
                        // view.
                        if (this.cache_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere).PropertyChanged -= PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere;
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere = null;
                        }
                        if (obj != null)
                        {
                            // The new object is cached and then subscribed, so a later swap can
                            // remove exactly this handler.
                            this.cache_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere;
                        }
                    }
                }

                /// <summary>
                /// Handles changes on the DeAlerts group. Like Fr, its tracked members are the
                /// subgroup objects Special, WinterSnowFreeze and ThunderSevere, forwarded whole to
                /// their Update_ methods.
                /// </summary>
                public void PropertyChanged_ViewModel_SettingsManager_MapAlerts_De(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A null bindings object makes the De notification a no-op.
                    WeatherAlertSettingsContent_obj1_Bindings obj = TryGetBindingObject();
                    if (obj != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a DeAlerts leaves valueInterface null, and every
                        // branch then skips its update.
                        var valueInterface = sender as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeAlerts;
                        // An empty or null name re-forwards all three De subgroup references.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (valueInterface != null)
                            {
                                // Refresh order: Special, WinterSnowFreeze, then ThunderSevere. De
                                // has no FloodCoastalMarine member here.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_Special(valueInterface.Special, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze(valueInterface.WinterSnowFreeze, DATA_CHANGED);
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere(valueInterface.ThunderSevere, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Special")
                        {
                            if (valueInterface != null)
                            {
                                // Only a replaced Special reference is forwarded. A flag changing
                                // inside the same object does not arrive through this handler.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_Special(valueInterface.Special, DATA_CHANGED);
                            }
                        }
                        else if (propName == "WinterSnowFreeze")
                        {
                            if (valueInterface != null)
                            {
                                // Forwards the current WinterSnowFreeze object named by the
                                // notification.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze(valueInterface.WinterSnowFreeze, DATA_CHANGED);
                            }
                        }
                        else if (propName == "ThunderSevere")
                        {
                            if (valueInterface != null)
                            {
                                // Last De name handled. Any other name passes through all branches
                                // without an update.
                                obj.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere(valueInterface.ThunderSevere, DATA_CHANGED);
                            }
                        }
                    }
                }
            }
        }
    }
}
