/*
 * Pushes values from the view model's marine, air/dust/smoke and winter alert settings, and from
 * localized alert titles, into toggle-button properties (IsOn, Text, MiddleText) of a weather
 * alert settings view. Each Update_ method first tests the phase bitmask, then either calls a
 * XamlBindingSetters helper on its target object or, when that target is still null, stores the
 * value in a matching DeferredValue field. The AirDustSmoke and WinterSnowFreeze group methods
 * first refresh child listeners on bindingsTracking and then, for a non-null group, call one
 * updater per flag. One group change therefore refreshes its summary toggle and every member
 * toggle. Flag updaters accept DATA_CHANGED and title updaters do not, so only flags follow change
 * notifications.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Microsoft.VisualStudio.Threading;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Core.Interfaces.Blade;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged , IBladeContent<WeatherAlertSettingsPageVM>
{
    private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
    {
        /// <summary>
        /// Writes a localized title into Text of obj182. The mask lists only NOT_PHASED and bit 0,
        /// with no DATA_CHANGED, so titles are written on unphased or phase-0 passes and not in
        /// answer to a change notification.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeWindAdvisoryButtonText(global::System.String obj, int phase)
        {
            // Any shared bit between phase and the mask runs the update. For example, phase = 1
            // (bit 0) ANDed with NOT_PHASED | 1 leaves bit 0 set, so the result is non-zero and
            // the title is applied.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // The null check chooses between writing to the target now and keeping the value
                // in a field for later; there is no third path.
                if (obj182 is not null)
                {
                    // Every Text and MiddleText write in this class passes null as the third
                    // argument.
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj182, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj182TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Maps IsHazardousSeasWatchEnabled onto IsOn of obj183. The HazardousSeasWatch title
        /// updater below writes the same target, but each updater keeps its own deferred field
        /// (IsOn versus Text), so neither value overwrites the other.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(global::System.Boolean obj, int phase)
        {
            // Unlike the title mask, this one includes DATA_CHANGED, so a change notification on
            // this flag reaches the toggle, not only the initial pass.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // If obj183 does not exist yet, the flag goes into obj183IsOnDeferredValue; a
                // second call before then simply overwrites it, so only the latest value is kept.
                if (obj183 is not null)
                {
                    // Passes the bool straight through, so true turns the toggle on and false
                    // turns it off, with no inversion or conversion.
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj183, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj183IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Title for the obj183 toggle, paired with the IsHazardousSeasWatchEnabled updater above,
        /// which drives the same target's IsOn.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWatchButtonText(global::System.String obj, int phase)
        {
            // A pass carrying only DATA_CHANGED skips this body because that flag is not in the
            // mask.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Goes to obj183TextDeferredValue when null, kept apart from
                // obj183IsOnDeferredValue, so a pending title and a pending on/off state can both
                // wait for the same target.
                if (obj183 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj183, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj183TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj184 from IsHazardousSeasWarningEnabled; the title updater that follows
        /// writes Text of the same target.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Includes DATA_CHANGED, so toggling this setting elsewhere in the view model is
            // reflected here.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null target: keep the value in obj184IsOnDeferredValue rather than write it.
                if (obj184 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj184, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj184IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Localized HazardousSeasWarning title for obj184, written only on NOT_PHASED or bit-0
        /// passes.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWarningButtonText(global::System.String obj, int phase)
        {
            // No DATA_CHANGED in the mask, so the title is not refreshed by property-change
            // passes.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj184 sends the title to obj184TextDeferredValue; the last call before the
                // target exists wins.
                if (obj184 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj184, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj184TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj185 from IsGaleWatchEnabled, following the same write-or-defer pattern
        /// as the other flag updaters.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWatchEnabled(global::System.Boolean obj, int phase)
        {
            // Same three-flag mask as every bool updater in this class.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // When obj185 is absent, the bool is kept in obj185IsOnDeferredValue.
                if (obj185 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj185, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj185IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// GaleWatch title for obj185, sharing the target with the IsGaleWatchEnabled updater just
        /// above.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWatchButtonText(global::System.String obj, int phase)
        {
            // Title mask without DATA_CHANGED: initial or phase-0 passes only.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj185 routes the string to obj185TextDeferredValue.
                if (obj185 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj185, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj185TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj186 from IsGaleWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWarningEnabled(global::System.Boolean obj, int phase)
        {
            // DATA_CHANGED passes reach this toggle as well as initial ones.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Defers into obj186IsOnDeferredValue while obj186 is null.
                if (obj186 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj186, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj186IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// GaleWarning title for obj186, applied under the narrower title mask.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWarningButtonText(global::System.String obj, int phase)
        {
            // A DATA_CHANGED-only phase skips this body.
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj186 keeps the text in obj186TextDeferredValue.
                if (obj186 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj186, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj186TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Takes a whole AirDustSmokeAlerts group and fans it out: first to the summary toggle
        /// obj188 (IsOn and MiddleText), then to the eight member toggles, obj190 to obj197, one
        /// per flag.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts obj, int phase)
        {
            // Runs before the null check, so the tracking helper is given every new group value,
            // null included, before any toggle is touched.
            bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke(obj);
            // With a null group nothing below runs, so obj188 and the member toggles keep the
            // values they last received rather than being reset.
            if (obj != null)
            {
                // Each callee tests phase again with this same mask, so whenever this test passes
                // their inner tests pass too.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // AreAnyEnabled is read through the MapAndPushAlertGroupBase cast, so the
                    // base-type member is the one used; by language rules, a same-named member
                    // declared with new in AirDustSmokeAlerts would not be picked.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                    // SelectionText becomes MiddleText of the same obj188 whose IsOn was set on
                    // the previous line, so the summary toggle gets both its state and its caption
                    // in one pass.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                    // From here, each flag is read directly from the AirDustSmokeAlerts object and
                    // goes to its own target. Each call writes a different target or deferred
                    // field.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(obj.IsDustAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(obj.IsDuststormWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(obj.IsDenseSmokeAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(obj.IsBlowingDustAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(obj.IsBlowingDustWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(obj.IsAshfallAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(obj.IsAshfallWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(obj.IsAirStagnationAdvisoryEnabled, phase);
                }
            }
        }
        /// <summary>
        /// Sets IsOn of obj188 from AreAnyEnabled. There is no null check and no deferred field, so
        /// obj188 has to exist whenever a non-null group arrives with a matching phase.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            // Re-tests the mask already passed in the group method; a direct call with another
            // phase would still be filtered here.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj188, obj);
            }
        }
        /// <summary>
        /// Writes SelectionText into MiddleText of obj188, again without a null check or deferred
        /// storage.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_SelectionText(global::System.String obj, int phase)
        {
            // Included DATA_CHANGED means a new selection summary reaches obj188 on change passes.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj188, obj, null);
            }
        }
        /// <summary>
        /// Drives IsOn of obj190 from IsDustAdvisoryEnabled; the DustAdvisory title updater below
        /// shares the target.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            // Bool updater mask, including DATA_CHANGED.
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj190 keeps the flag in obj190IsOnDeferredValue.
                if (obj190 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj190, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj190IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// DustAdvisory title for obj190, written only on NOT_PHASED or bit-0 passes.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustAdvisoryButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null target: the title goes to obj190TextDeferredValue.
                if (obj190 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj190, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj190TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj191 from IsDuststormWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj191 defers into obj191IsOnDeferredValue.
                if (obj191 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj191, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj191IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj192 from IsDenseSmokeAdvisoryEnabled; the title updater after it
        /// writes Text of obj192.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Defers into obj192IsOnDeferredValue when obj192 is null.
                if (obj192 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj192, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj192IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// DenseSmokeAdvisory title for obj192, under the mask without DATA_CHANGED.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DenseSmokeAdvisoryButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj192 keeps the string in obj192TextDeferredValue.
                if (obj192 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj192, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj192TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj193 from IsBlowingDustAdvisoryEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj193 stores the flag in obj193IsOnDeferredValue.
                if (obj193 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj193, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj193IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// BlowingDustAdvisory title for obj193.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustAdvisoryButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj193 sends the text to obj193TextDeferredValue.
                if (obj193 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj193, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj193TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj194 from IsBlowingDustWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Defers into obj194IsOnDeferredValue while obj194 is null.
                if (obj194 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj194, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj194IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// BlowingDustWarning title for obj194; change-only passes skip it.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustWarningButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj194 keeps the title in obj194TextDeferredValue.
                if (obj194 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj194, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj194TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj195 from IsAshfallAdvisoryEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj195 defers the bool into obj195IsOnDeferredValue.
                if (obj195 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj195, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj195IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// AshfallAdvisory title for obj195.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallAdvisoryButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj195 stores the title in obj195TextDeferredValue.
                if (obj195 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj195, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj195TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj196 from IsAshfallWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj196 uses obj196IsOnDeferredValue.
                if (obj196 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj196, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj196IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// AshfallWarning title for obj196, applied on initial or phase-0 passes.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallWarningButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj196 keeps the text in obj196TextDeferredValue.
                if (obj196 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj196, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj196TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj197 from IsAirStagnationAdvisoryEnabled, the last air/dust/smoke
        /// member called by the group method.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj197 defers into obj197IsOnDeferredValue.
                if (obj197 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj197, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj197IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Title for obj197; the method name reads AirStagnationAdvisor without the final y, and
        /// callers must use that exact name.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirStagnationAdvisorButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj197 keeps the title in obj197TextDeferredValue.
                if (obj197 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj197, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj197TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Same fan-out as the air/dust/smoke group, for WinterSnowFreezeAlerts: summary toggle
        /// obj199 first, then twenty member flags, each through its own updater.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.WinterSnowFreezeAlerts obj, int phase)
        {
            // Called ahead of the null check, so the tracking helper sees a null group as well as
            // a real one.
            bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze(obj);
            // A null group leaves obj199 and every winter member toggle at its previous value.
            if (obj != null)
            {
                // Matches the mask of every callee, so a pass here means each inner test also
                // passes.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // AreAnyEnabled is read through the MapAndPushAlertGroupBase cast, the same
                    // way the air/dust/smoke group reads it.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                    // SelectionText feeds MiddleText of obj199, paired with the IsOn value set
                    // just above.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                    // The remaining calls push the twenty individual winter flags, each read
                    // directly from the WinterSnowFreezeAlerts object.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled(obj.IsSpecialAvalancheBulletinEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled(obj.IsAvalancheWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled(obj.IsAvalancheWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled(obj.IsWinterWeatherAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled(obj.IsWinterStormWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled(obj.IsWinterStormWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled(obj.IsColdWeatherAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled(obj.IsWindChillWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled(obj.IsWindChillWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled(obj.IsSnowSquallWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled(obj.IsLakeEffectSnowWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled(obj.IsIceStormWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled(obj.IsHardFreezeWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled(obj.IsHardFreezeWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled(obj.IsFrostAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled(obj.IsFreezeWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled(obj.IsFreezeWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled(obj.IsExtremeColdWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled(obj.IsExtremeColdWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled(obj.IsBlizzardWarningEnabled, phase);
                }
            }
        }
        /// <summary>
        /// Sets IsOn of obj199 with no null guard or deferred field, so obj199 must already exist
        /// when the group is non-null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // True when AreAnyEnabled is true, so the summary toggle shows on as soon as any
                // member the group counts is on.
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj199, obj);
            }
        }
        /// <summary>
        /// Writes the winter group's SelectionText into MiddleText of obj199.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_SelectionText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Third argument null, as in every text write here.
                XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj199, obj, null);
            }
        }
        /// <summary>
        /// Drives IsOn of obj201 from IsSpecialAvalancheBulletinEnabled; the
        /// SpecialAvalancheBulletin title updater writes Text of the same target.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSpecialAvalancheBulletinEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj201 defers into obj201IsOnDeferredValue.
                if (obj201 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj201, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj201IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// SpecialAvalancheBulletin title for obj201, excluded from DATA_CHANGED passes.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialAvalancheBulletinButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj201 keeps the string in obj201TextDeferredValue.
                if (obj201 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj201, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj201TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj202 from IsAvalancheWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWarningEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj202 stores the flag in obj202IsOnDeferredValue.
                if (obj202 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj202, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj202IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// AvalancheWarning title for obj202.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalancheWarningButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj202 defers the title into obj202TextDeferredValue.
                if (obj202 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj202, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj202TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj203 from IsAvalancheWatchEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsAvalancheWatchEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj203 uses obj203IsOnDeferredValue.
                if (obj203 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj203, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj203IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// AvalancheWatch title for obj203, applied on NOT_PHASED or bit-0 passes only.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AvalancheWatchButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj203 keeps the text in obj203TextDeferredValue.
                if (obj203 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj203, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj203TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj204 from IsWinterWeatherAdvisoryEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterWeatherAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj204 defers into obj204IsOnDeferredValue.
                if (obj204 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj204, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj204IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// WinterWeatherAdvisory title for obj204.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterWeatherAdvisoryButtonText(global::System.String obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                // Null obj204 stores the title in obj204TextDeferredValue.
                if (obj204 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj204, obj, null);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj204TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj205 from IsWinterStormWatchEnabled, with the same write-or-defer rule.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWatchEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj205 keeps the bool in obj205IsOnDeferredValue.
                if (obj205 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj205, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj205IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj206 from IsWinterStormWarningEnabled.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWinterStormWarningEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj206 defers into obj206IsOnDeferredValue.
                if (obj206 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj206, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj206IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Drives IsOn of obj207 from IsColdWeatherAdvisoryEnabled; it reacts to DATA_CHANGED like
        /// the other flag updaters.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsColdWeatherAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                // Null obj207 keeps the flag in obj207IsOnDeferredValue until the target exists.
                if (obj207 is not null)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj207, obj);
                }
                else
                {
                    // Remember the value to initialize to update to a newly created object.
                    obj207IsOnDeferredValue = obj;
                }
            }
        }
    }
}
