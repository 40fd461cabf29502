/*
 * Copies values from the page's view-model settings and from localized alert title strings onto
 * the toggle buttons and text blocks of the weather alert settings page. Each Update_ method takes
 * one value and a phase number. It tests the phase against a mask and only then calls a
 * XamlBindingSetters setter on its target element. Container updates, such as those for the UK and
 * Canadian alert objects, first hand the new object to bindingsTracking. If the object is not
 * null, they read its child properties and pass them down to leaf updates, so one call on the
 * Canadian container reaches every group toggle and alert toggle under it. Where a target element
 * field may still be null, the value is stored in a matching DeferredValue field instead.
 */
#pragma warning disable IDE0060, IDE0079, IDE0130

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Sets the Text of the toggle held in obj60 from the localized tornado title. Text
            /// updates test against mask -2147483647, so a phase of 1 passes, while a phase of
            /// 1073741824, which has only bit 30 set, gives 0 and is ignored.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoEventButtonText(string obj, int phase)
            {
                // A zero result skips the whole method. Neither obj60 nor its deferred field
                // changes for a phase this mask rejects.
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj60 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj60, obj, null);
                    }
                    else
                    {
                        // obj60 is not assigned yet, so the string is kept in
                        // obj60TextDeferredValue. A later call overwrites this field, so only the
                        // newest title is held.
                        this.obj60TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Sets IsOn of obj61 from the German thunderstorm flag. obj61 also receives the
            /// thunderstorm title in the next method, so it has one deferred field per property,
            /// and neither update touches the other's field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeThunderstormEnabled(bool obj, int phase)
            {
                // Settings values use mask -1073741823. It has bit 30 set in addition to the text
                // mask's bits, so it accepts every phase the text mask accepts. For example,
                // 1073741824 passes here but fails the text mask.
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj61 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj61, obj);
                    }
                    else
                    {
                        // The bool is held in obj61IsOnDeferredValue until obj61 exists. This is
                        // kept apart from obj61TextDeferredValue, so a pending title and a pending
                        // state do not overwrite each other.
                        this.obj61IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Title text for the same obj61 toggle whose IsOn is driven by the German thunderstorm
            /// setting above.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormEventButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj61 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj61, obj, null);
                    }
                    else
                    {
                        this.obj61TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Writes the UK heading into the text block obj62. There is no null check, so obj62
            /// must already be assigned whenever a phase passes the mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MetOfficeWeatherAlertsUkText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj62, obj, null);
                }
            }

            /// <summary>
            /// Entry point for the UK branch. It passes the UkAlerts object down to UkAlertsRay and
            /// then to a single flag that drives the obj63 toggle.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Uk(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts obj, int phase)
            {
                // Runs before the null test, so tracking follows the current UkAlerts value even
                // when that value becomes null. With a null obj, nothing below is called and obj63
                // is left as it was.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Uk(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        // Reads UkAlertsRay only after obj is known to be non-null, and passes the
                        // phase through unchanged so the leaf applies the same mask test.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Uk_UkAlertsRay(obj.UkAlertsRay, phase);
                    }
                }
            }

            /// <summary>
            /// Second link of the UK chain. It registers tracking for the UkAlertsRay object and
            /// then reads its AreAllColorAlertsEnabled flag.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Uk_UkAlertsRay(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay obj, int phase)
            {
                // Tracking for UkAlertsRay is updated on every call, including a null value,
                // before the child flag is read.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Uk_UkAlertsRay(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        this.Update_ViewModel_SettingsManager_MapAlerts_Uk_UkAlertsRay_AreAllColorAlertsEnabled(obj.AreAllColorAlertsEnabled, phase);
                    }
                }
            }

            /// <summary>
            /// Leaf of the UK chain. The combined flag becomes the IsOn state of obj63, one toggle
            /// for all colour levels.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Uk_UkAlertsRay_AreAllColorAlertsEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    // Unlike obj60 and obj61, obj63 has no deferred field, so this setter is
                    // called directly and obj63 must be assigned by the time this runs.
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj63, obj);
                }
            }

            /// <summary>
            /// Gives the same obj63 toggle its localized label. State and label arrive through
            /// separate masks, so one can refresh without the other.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_UkWarningsButton(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj63, obj, null);
                }
            }

            /// <summary>
            /// Writes the Canadian heading into text block obj64 when the phase passes the text
            /// mask. There is no deferral, so obj64 must already exist.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EcccweatheralertsButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj64, obj, null);
                }
            }

            /// <summary>
            /// Entry point for the Canadian settings. One container fans out to six alert groups,
            /// and each group drives a group toggle plus one toggle per alert type.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts obj, int phase)
            {
                // Tracking is refreshed for the CanAlerts object first, so a swapped or cleared
                // container is followed even when the method then returns early on null.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        // The groups are updated in a fixed order: Special, AirDustSmoke,
                        // WinterSnowFreeze, HurricaneTropical, FloodCoastalMarine, ThunderTornado.
                        // Each call repeats its own null and phase tests, so a null group skips
                        // only its own toggles.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special(obj.Special, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke(obj.AirDustSmoke, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze(obj.WinterSnowFreeze, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical(obj.HurricaneTropical, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_FloodCoastalMarine(obj.FloodCoastalMarine, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_ThunderTornado(obj.ThunderTornado, phase);
                    }
                }
            }

            /// <summary>
            /// Handles the special alerts group. It sends the group summary to obj66 and each of
            /// eight individual flags to its own toggle, from obj68 through obj75.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanSpecialAlerts obj, int phase)
            {
                // Registers tracking on the CanSpecialAlerts object before the null test, matching
                // the pattern of the other container updates.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_Special(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        // AreAnyEnabled and SelectionText are read through the
                        // MapAndPushAlertGroupBase type, so every Canadian group summary comes
                        // from the same base properties and only the individual flags differ per
                        // group.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).AreAnyEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).SelectionText, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWreckhouseWindWarningEnabled(obj.IsCanWreckhouseWindWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWeatherWarningEnabled(obj.IsCanWeatherWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWeatherAdvisoryEnabled(obj.IsCanWeatherAdvisoryEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWindWarningEnabled(obj.IsCanWindWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanSpecialWeatherStatementEnabled(obj.IsCanSpecialWeatherStatementEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanLesSuetesWindWarningEnabled(obj.IsCanLesSuetesWindWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanFogAdvisoryEnabled(obj.IsCanFogAdvisoryEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanExtremeHeatWarningEnabled(obj.IsCanExtremeHeatWarningEnabled, phase);
                    }
                }
            }

            /// <summary>
            /// The group toggle obj66 is on when AreAnyEnabled is true, so it mirrors the group's
            /// individual alert flags as a whole rather than one of them.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj66, obj);
                }
            }

            /// <summary>
            /// SelectionText fills the MiddleText of obj66, the same toggle whose IsOn comes from
            /// AreAnyEnabled. Both values come from one group object in the same pass.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_SelectionText(string obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj66, obj, null);
                }
            }

            /// <summary>
            /// Each individual flag method follows one shape: test the settings mask, set IsOn if
            /// the toggle field is assigned, otherwise store the value in that toggle's
            /// IsOnDeferredValue field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWreckhouseWindWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj68 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj68, obj);
                    }
                    else
                    {
                        // obj68 is still null here, so the flag is held in obj68IsOnDeferredValue.
                        // If several updates arrive first, only the last value remains.
                        this.obj68IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// The label for obj68 comes from the localized titles, not from the settings object,
            /// so it is gated by the text mask and can change while the flag stays the same.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WreckhouseWindWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj68 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj68, obj, null);
                    }
                    else
                    {
                        this.obj68TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Weather warning flag. The same deferral pattern applies to obj69, with separate
            /// fields for IsOn and Text.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWeatherWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj69 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj69, obj);
                    }
                    else
                    {
                        this.obj69IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj69. A phase that passes only the settings mask, such as 1073741824,
            /// updates obj69's state but not this text.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj69 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj69, obj, null);
                    }
                    else
                    {
                        this.obj69TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Weather advisory flag drives IsOn of obj70, or obj70IsOnDeferredValue while obj70 is
            /// null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWeatherAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj70 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj70, obj);
                    }
                    else
                    {
                        this.obj70IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj70 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj70, obj, null);
                    }
                    else
                    {
                        this.obj70TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Wind warning flag for obj71, held in obj71IsOnDeferredValue until obj71 is assigned.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanWindWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj71 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj71, obj);
                    }
                    else
                    {
                        this.obj71IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj71 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj71, obj, null);
                    }
                    else
                    {
                        this.obj71TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Special weather statement flag for obj72. A false value is stored or set like true,
            /// so a pending "off" state is not lost.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanSpecialWeatherStatementEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj72 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj72, obj);
                    }
                    else
                    {
                        this.obj72IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialWeatherStatementButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj72 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj72, obj, null);
                    }
                    else
                    {
                        this.obj72TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Les Suetes wind warning flag for obj73, using the same set-or-defer pattern as the
            /// other special alerts.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanLesSuetesWindWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj73 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj73, obj);
                    }
                    else
                    {
                        this.obj73IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LesSuetesWindWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj73 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj73, obj, null);
                    }
                    else
                    {
                        this.obj73TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Fog advisory flag for obj74. This is the seventh of the eight special flags read
            /// from CanSpecialAlerts.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanFogAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj74 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj74, obj);
                    }
                    else
                    {
                        this.obj74IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj74 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj74, obj, null);
                    }
                    else
                    {
                        this.obj74TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Extreme heat warning flag, the last special flag. It drives obj75 only, while its
            /// title in the next method also reaches a second toggle.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_Special_IsCanExtremeHeatWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj75 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj75, obj);
                    }
                    else
                    {
                        this.obj75IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// One localized title feeds two toggles, obj75 and obj167. Each has its own null check
            /// and deferred field, so one can be set directly while the other is still deferred.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeHeatWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj75 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj75, obj, null);
                    }
                    else
                    {
                        this.obj75TextDeferredValue = obj;
                    }
                    // The second target is checked independently of obj75. If obj167 is null, its
                    // copy of the title goes to obj167TextDeferredValue.
                    if (this.obj167 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj167, obj, null);
                    }
                    else
                    {
                        this.obj167TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Handles the air, dust and smoke group. It sends the summary to obj77 and four
            /// individual flags to obj79 through obj82.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAirDustSmokeAlerts obj, int phase)
            {
                // Tracking for CanAirDustSmokeAlerts is updated before the null test, so a null
                // group still reaches tracking and then skips every toggle below.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).AreAnyEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).SelectionText, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanSmogWarningEnabled(obj.IsCanSmogWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanSpecialAirQualityStatementEnabled(obj.IsCanSpecialAirQualityStatementEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanDustStormWarningEnabled(obj.IsCanDustStormWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanAirQualityWarningEnabled(obj.IsCanAirQualityWarningEnabled, phase);
                    }
                }
            }

            /// <summary>
            /// Group toggle obj77 reflects AreAnyEnabled from the base group type. It has no null
            /// check, so obj77 must be assigned.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj77, obj);
                }
            }

            /// <summary>
            /// SelectionText for this group becomes the MiddleText of obj77, alongside the group's
            /// IsOn state.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_SelectionText(string obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj77, obj, null);
                }
            }

            /// <summary>
            /// One title is written to both obj77 and obj188 without null checks, so both elements
            /// must exist whenever a phase passes the text mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirDustSmokeButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj77, obj, null);
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj188, obj, null);
                }
            }

            /// <summary>
            /// Smog warning flag for obj79. It is held in obj79IsOnDeferredValue while obj79 is
            /// null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanSmogWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj79 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj79, obj);
                    }
                    else
                    {
                        this.obj79IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmogWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj79 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj79, obj, null);
                    }
                    else
                    {
                        this.obj79TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Special air quality statement flag for obj80, following the same set-or-defer
            /// pattern.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanSpecialAirQualityStatementEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj80 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj80, obj);
                    }
                    else
                    {
                        this.obj80IsOnDeferredValue = obj;
                    }
                }
            }

            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialAirQualityStatementButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj80 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj80, obj, null);
                    }
                    else
                    {
                        this.obj80TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Dust storm warning flag for obj81. Its title, by contrast, goes to two toggles in
            /// the next method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanDustStormWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj81 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj81, obj);
                    }
                    else
                    {
                        this.obj81IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// The dust storm title reaches obj81 and obj191. Each target is tested on its own, so
            /// each may be set directly or deferred independently.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustStormWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj81 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj81, obj, null);
                    }
                    else
                    {
                        this.obj81TextDeferredValue = obj;
                    }
                    if (this.obj191 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj191, obj, null);
                    }
                    else
                    {
                        this.obj191TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Air quality warning flag for obj82, the last of the four flags read from
            /// CanAirDustSmokeAlerts.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_AirDustSmoke_IsCanAirQualityWarningEnabled(bool obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj82 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj82, obj);
                    }
                    else
                    {
                        this.obj82IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj82. If obj82 is null, it is stored in obj82TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityWarningButtonText(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj82 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj82, obj, null);
                    }
                    else
                    {
                        this.obj82TextDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Handles the winter, snow and freeze group. It follows the same pattern as the
            /// special and air groups but carries thirteen individual flags.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanWinterSnowFreezeAlerts obj, int phase)
            {
                // Tracking is refreshed for the CanWinterSnowFreezeAlerts object before the null
                // test, as in the other group updates.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze(obj);
                if (obj != null)
                {
                    if ((phase & (-1073741823)) != 0)
                    {
                        // The group summary comes from the base type first, then each flag is
                        // passed to its own leaf update. With a phase failing the settings mask,
                        // none of these calls happen.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).AreAnyEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)(obj)).SelectionText, phase);
                        // These thirteen calls each read one bool from the group and pass it on
                        // with the unchanged phase. The order has no effect, since each targets a
                        // different leaf update.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanWinterStormWarningEnabled(obj.IsCanWinterStormWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanWinterStormWatchEnabled(obj.IsCanWinterStormWatchEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWarningEnabled(obj.IsCanSnowSquallWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWatchEnabled(obj.IsCanSnowSquallWatchEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowfallWarningEnabled(obj.IsCanSnowfallWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFrostAdvisoryEnabled(obj.IsCanFrostAdvisoryEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFreezingRainWarningEnabled(obj.IsCanFreezingRainWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFlashFreezeWarningEnabled(obj.IsCanFlashFreezeWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFreezingDrizzleAdvisoryEnabled(obj.IsCanFreezingDrizzleAdvisoryEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanExtremeColdWarningEnabled(obj.IsCanExtremeColdWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanBlizzardWarningEnabled(obj.IsCanBlizzardWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanBlowingSnowAdvisoryEnabled(obj.IsCanBlowingSnowAdvisoryEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanArcticOutflowWarningEnabled(obj.IsCanArcticOutflowWarningEnabled, phase);
                    }
                }
            }
        }
    }
}
