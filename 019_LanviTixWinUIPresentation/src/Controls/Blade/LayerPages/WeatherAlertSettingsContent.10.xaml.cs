/*
 * Copies alert settings from the view model's flood, coastal and marine group and its thunder and
 * tornado group onto toggle-button elements, along with localized title strings. Each group method
 * first passes the group object to bindingsTracking. When the group is not null and the phase
 * bitmask matches, it hands each property to its own update method. Those methods write IsOn,
 * MiddleText or Text through the XamlBindingSetters helpers. Where a target element field may
 * still be null, the value is stored in a matching DeferredValue field instead. View-model values
 * apply on phase bits 0, 30 or 31, localized texts only on bits 0 or 31, and several titles go to
 * two elements.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>, IComponentConnector
{
    private partial class WeatherAlertSettingsContent_obj1_Bindings : IComponentConnector, IWeatherAlertSettingsContent_Bindings
    {
        /// <summary>
        /// The tracker call comes before the null check, so bindingsTracking is given the group
        /// even when it is null. Properties are read only from a non-null group, which keeps every
        /// obj.Property access below from dereferencing null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine(obj);
            if (obj != null)
            {
                // The mask combines bits 0, 31 and 30 (0x1 | 0x80000000 | 0x40000000). For
                // example, phase 0x40000000 has bit 30 set and passes, so all ten alert values are
                // pushed. Phase 0x2 matches none of the three bits, so the elements keep whatever
                // they showed before.
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    // The group toggle's two values, AreAnyEnabled and SelectionText, are pushed
                    // first, then the ten per-alert flags. Each callee receives the same phase and
                    // applies its own mask again.
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanHighWaterLevelWarningEnabled(obj.IsCanHighWaterLevelWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanWaterspoutWatchEnabled(obj.IsCanWaterspoutWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiWarningEnabled(obj.IsCanTsunamiWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiWatchEnabled(obj.IsCanTsunamiWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiAdvisoryEnabled(obj.IsCanTsunamiAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanStormSurgeWarningEnabled(obj.IsCanStormSurgeWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWarningEnabled(obj.IsCanSpecialMarineWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWatchEnabled(obj.IsCanSpecialMarineWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanHeavyRainfallWarningEnabled(obj.IsCanHeavyRainfallWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanMarineWeatherAdvisoryEnabled(obj.IsCanMarineWeatherAdvisoryEnabled, phase);
                }
            }
        }
        /// <summary>
        /// AreAnyEnabled drives IsOn on obj108, the group-level toggle. obj108 is written directly
        /// here, with no null test and no deferred field, unlike the per-alert toggles further
        /// down.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_AreAnyEnabled(bool obj, int phase)
        {
            // Every per-property method repeats its mask, so the phase rule holds whichever method
            // calls it. With the bit-30 term included, a view-model flag passes on phase
            // 0x40000000 as well as on 0x1 or 0x80000000.
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj108, obj);
            }
        }
        /// <summary>
        /// SelectionText is shown as the MiddleText of the same obj108 toggle that AreAnyEnabled
        /// switches. The string is passed to the setter exactly as received, null included.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_SelectionText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj108, obj, null);
            }
        }
        /// <summary>
        /// One localized title string sets Text on two elements, obj108 and obj139, so a single
        /// language change relabels both. This mask leaves out bit 30. Phase 0x40000000 therefore
        /// does not touch titles, while phase 0x1 or 0x80000000 does.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodCoastalMarineButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj108, obj, null);
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj139, obj, null);
            }
        }
        /// <summary>
        /// This is the pattern every per-alert toggle follows. If obj110 is present, IsOn is set at
        /// once. Otherwise the flag goes into obj110IsOnDeferredValue. Each call overwrites that
        /// field, so only the latest value is kept. For example, true followed by false while
        /// obj110 is null leaves false stored.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanHighWaterLevelWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                // Only this null test chooses between writing to the element and storing the
                // value. Without it, the setter would be handed a null target whenever this method
                // runs before obj110 is assigned.
                if (this.obj110 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj110, obj);
                }
                else
                {
                    // Storing the value here, rather than skipping it, keeps the high water level
                    // flag from being dropped while obj110 is absent.
                    this.obj110IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The title for obj110 uses its own field, obj110TextDeferredValue, separate from the IsOn
        /// field. Text and IsOn on one element are therefore held or applied independently of each
        /// other.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWaterWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj110 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj110, obj, null);
                }
                else
                {
                    this.obj110TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The waterspout watch flag follows the same rule for obj111. It is set at once when
        /// obj111 is present, otherwise kept in obj111IsOnDeferredValue, with later calls replacing
        /// earlier ones.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanWaterspoutWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj111 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj111, obj);
                }
                else
                {
                    this.obj111IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The waterspout watch title goes only to obj111. When obj111 is null it is kept in
        /// obj111TextDeferredValue.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WaterspoutWatchButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj111 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj111, obj, null);
                }
                else
                {
                    this.obj111TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami warning flag drives IsOn on obj112 under the three-bit mask, or is stored in
        /// obj112IsOnDeferredValue while obj112 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj112 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj112, obj);
                }
                else
                {
                    this.obj112IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami warning title goes to two elements, obj112 and obj242. Each has its own null
        /// test and deferred field. If obj112 exists but obj242 does not, obj112 is relabelled now
        /// and the string waits in obj242TextDeferredValue.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj112 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj112, obj, null);
                }
                else
                {
                    this.obj112TextDeferredValue = obj;
                }
                // This second check does not depend on the first branch's outcome. Both targets
                // are always handled, and neither one's absence stops the other from being
                // updated.
                if (this.obj242 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj242, obj, null);
                }
                else
                {
                    this.obj242TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami watch flag follows the same write-or-store rule for obj113, using
        /// obj113IsOnDeferredValue.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj113 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj113, obj);
                }
                else
                {
                    this.obj113IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami watch title fans out to obj113 and obj241. Each target independently takes
        /// the string now or keeps it in its own TextDeferredValue field.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiWatchButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj113 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj113, obj, null);
                }
                else
                {
                    this.obj113TextDeferredValue = obj;
                }
                if (this.obj241 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj241, obj, null);
                }
                else
                {
                    this.obj241TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami advisory flag drives obj114's IsOn, or is held in obj114IsOnDeferredValue
        /// while obj114 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanTsunamiAdvisoryEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj114 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj114, obj);
                }
                else
                {
                    this.obj114IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tsunami advisory title goes to obj114 and obj240 under the two-bit mask. Phase
        /// 0x40000000 alone skips both.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiAdvisoryButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj114 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj114, obj, null);
                }
                else
                {
                    this.obj114TextDeferredValue = obj;
                }
                if (this.obj240 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj240, obj, null);
                }
                else
                {
                    this.obj240TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The storm surge warning flag drives obj115's IsOn, deferred through
        /// obj115IsOnDeferredValue when obj115 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanStormSurgeWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj115 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj115, obj);
                }
                else
                {
                    this.obj115IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The storm surge warning title goes to obj115 and obj229. Either may be present while the
        /// other is still null, so each is checked separately.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj115 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj115, obj, null);
                }
                else
                {
                    this.obj115TextDeferredValue = obj;
                }
                if (this.obj229 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj229, obj, null);
                }
                else
                {
                    this.obj229TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special marine warning flag drives obj116's IsOn, or is stored in
        /// obj116IsOnDeferredValue.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj116 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj116, obj);
                }
                else
                {
                    this.obj116IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special marine warning title labels both obj116 and obj175. Each one's deferred text
        /// field holds the latest string until that element is present.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialMarineWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj116 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj116, obj, null);
                }
                else
                {
                    this.obj116TextDeferredValue = obj;
                }
                if (this.obj175 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj175, obj, null);
                }
                else
                {
                    this.obj175TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special marine watch flag follows the same write-or-store rule for obj117.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanSpecialMarineWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj117 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj117, obj);
                }
                else
                {
                    this.obj117IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special marine watch title has a single target, obj117, unlike the warning title
        /// above, which has two.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialMarineWatchButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj117 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj117, obj, null);
                }
                else
                {
                    this.obj117TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The heavy rainfall warning flag drives obj118's IsOn, or is held in
        /// obj118IsOnDeferredValue.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanHeavyRainfallWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj118 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj118, obj);
                }
                else
                {
                    this.obj118IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The heavy rainfall warning title goes only to obj118, or is stored in
        /// obj118TextDeferredValue while obj118 is null.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyRainfallWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj118 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj118, obj, null);
                }
                else
                {
                    this.obj118TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The marine weather advisory flag is the last of the ten flood and coastal flags. It
        /// drives obj119's IsOn or is stored in obj119IsOnDeferredValue.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine_IsCanMarineWeatherAdvisoryEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj119 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj119, obj);
                }
                else
                {
                    this.obj119IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The marine weather advisory title goes only to obj119, with the same two-bit mask and
        /// deferral as the other titles.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineWeatherAdvisoryButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj119 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj119, obj, null);
                }
                else
                {
                    this.obj119TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The thunder and tornado group follows the same flow as the flood group. The tracker is
        /// updated first, even for a null group, then six per-alert flags plus the group toggle's
        /// two values are pushed under the three-bit mask.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado(obj);
            if (obj != null)
            {
                // The mask is the same as for the flood group, so phase 0x40000000 refreshes these
                // toggles as well. A phase with none of bits 0, 30 or 31 set leaves them
                // untouched.
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    // The order matches the flood group: first AreAnyEnabled and SelectionText for
                    // the group toggle, then six flags for tornado, severe thunderstorm and squall
                    // warnings and watches.
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanTornadoWarningEnabled(obj.IsCanTornadoWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanTornadoWatchEnabled(obj.IsCanTornadoWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSevereThunderstormWarningEnabled(obj.IsCanSevereThunderstormWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSevereThunderstormWatchEnabled(obj.IsCanSevereThunderstormWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSquallWarningEnabled(obj.IsCanSquallWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled(obj.IsCanSquallWatchEnabled, phase);
                }
            }
        }
        /// <summary>
        /// AreAnyEnabled switches the group toggle obj121. Like obj108 for the flood group, it is
        /// written with no null test or deferred field.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_AreAnyEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj121, obj);
            }
        }
        /// <summary>
        /// SelectionText becomes obj121's MiddleText, passed on unchanged, null included.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_SelectionText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj121, obj, null);
            }
        }
        /// <summary>
        /// The TtHeadToggleButtonText string labels only obj121, whereas the flood group's title
        /// labels both obj108 and obj139. It is applied on phase bits 0 or 31, not on bit 30 alone.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TtHeadToggleButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj121, obj, null);
            }
        }
        /// <summary>
        /// The tornado warning flag sets obj123's IsOn when obj123 is present. Otherwise it is
        /// stored in obj123IsOnDeferredValue, later calls overwriting earlier ones.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanTornadoWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj123 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj123, obj);
                }
                else
                {
                    this.obj123IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tornado warning title goes to obj123 and obj273. Each is checked for null on its own
        /// and falls back to its own TextDeferredValue field.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj123 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj123, obj, null);
                }
                else
                {
                    this.obj123TextDeferredValue = obj;
                }
                if (this.obj273 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj273, obj, null);
                }
                else
                {
                    this.obj273TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tornado watch flag drives obj124's IsOn, or is stored in obj124IsOnDeferredValue
        /// while obj124 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanTornadoWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj124 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj124, obj);
                }
                else
                {
                    this.obj124IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The string named TtLastToggleButtonText becomes the Text of obj124, the same element
        /// whose IsOn follows IsCanTornadoWatchEnabled. It has a single target, deferred through
        /// obj124TextDeferredValue.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TtLastToggleButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj124 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj124, obj, null);
                }
                else
                {
                    this.obj124TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The severe thunderstorm warning flag follows the write-or-store rule for obj125.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSevereThunderstormWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj125 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj125, obj);
                }
                else
                {
                    this.obj125IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The severe thunderstorm warning title fans out to obj125 and obj275. When both are null
        /// it is kept in both deferred fields, so each element has the latest string.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereThunderstormWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj125 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj125, obj, null);
                }
                else
                {
                    this.obj125TextDeferredValue = obj;
                }
                if (this.obj275 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj275, obj, null);
                }
                else
                {
                    this.obj275TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The severe thunderstorm watch flag drives obj126's IsOn, or is held in
        /// obj126IsOnDeferredValue.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSevereThunderstormWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj126 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj126, obj);
                }
                else
                {
                    this.obj126IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The severe thunderstorm watch title labels obj126 and obj274, each handled independently
        /// under the two-bit mask.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereThunderstormWatchButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj126 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj126, obj, null);
                }
                else
                {
                    this.obj126TextDeferredValue = obj;
                }
                if (this.obj274 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj274, obj, null);
                }
                else
                {
                    this.obj274TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The squall warning flag sets obj127's IsOn, or is stored in obj127IsOnDeferredValue
        /// while obj127 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSquallWarningEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj127 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj127, obj);
                }
                else
                {
                    this.obj127IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The squall warning title is written to obj127 and also to obj135. The second target is
        /// checked separately, so it is updated even when obj127 is absent.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWarningButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj127 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj127, obj, null);
                }
                else
                {
                    this.obj127TextDeferredValue = obj;
                }
                if (this.obj135 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj135, obj, null);
                }
                else
                {
                    this.obj135TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The squall watch flag is the last of the six thunder and tornado flags. It follows the
        /// same write-or-store rule for obj128.
        /// </summary>
        private void Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado_IsCanSquallWatchEnabled(bool obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
            {
                if (this.obj128 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj128, obj);
                }
                else
                {
                    this.obj128IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The squall watch title has a single target, obj128. Phase 0x40000000 alone leaves it
        /// unchanged, while phase 0x1 or 0x80000000 writes it or stores it in
        /// obj128TextDeferredValue.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SquallWatchButtonText(string obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if (this.obj128 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj128, obj, null);
                }
                else
                {
                    this.obj128TextDeferredValue = obj;
                }
            }
        }
    }
}
