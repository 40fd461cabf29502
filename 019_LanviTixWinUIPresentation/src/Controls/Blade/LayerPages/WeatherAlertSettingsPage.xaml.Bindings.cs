/*
 * Pushes bound values into the LanviTixToggleButton controls of the Canadian winter and hurricane
 * alert settings page. Each Update_ method receives a value and a phase bit mask, checks the mask,
 * and writes the value through XamlBindingSetters into one or two toggle controls. Alert-enabled
 * flags go to IsOn, group summaries go to IsOn and MiddleText, and localized captions go to Text.
 * Most per-alert setters check whether their objNN control is null first; if it is, they keep the
 * value in a matching DeferredValue field instead.
 * Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical is the one fan-out point here:
 * it refreshes child listeners and then passes each property of the group object to its own
 * setter.
 */
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;
using LanviTix.WinUI.Core.Extensions;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.Foundation.Collections;
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    partial class WeatherAlertSettingsContent: Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Sets the IsOn state of the winter snow and freeze group toggle obj84 from the
            /// group's AreAnyEnabled flag. Unlike the per-alert setters below, it writes directly
            /// and has no deferred fallback field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                // The mask accepts phase bits 0, 31 and 30. For example, phase 1 (bit 0) or phase
                // 1 << 30 both pass, so the value is written; a phase with only bit 1 set gives
                // zero after the AND, and the control is left as it was.
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj84, obj);
                }
            }
            /// <summary>
            /// Writes the group's SelectionText into MiddleText of obj84, the same control whose
            /// IsOn the previous method sets. So one toggle shows both the on state and the summary
            /// text for the whole winter group.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    // The third argument is passed as null here, as in every Text and MiddleText
                    // write in this class.
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj84, obj, null);
                }
            }
            /// <summary>
            /// Sets IsOn of the per-alert toggle obj86 from IsCanWinterStormWarningEnabled. This
            /// same pattern repeats for each alert flag below, each with its own control and its
            /// own deferred field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanWinterStormWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    // The value goes straight to the control only when obj86 is not null. Without
                    // this check, the setter would get a null target.
                    if (obj86 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj86, obj);
                    }
                    else
                    {
                        // While obj86 is null, the latest flag is held in obj86IsOnDeferredValue.
                        // A later call overwrites it, so only the most recent value is kept, not a
                        // history.
                        obj86IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Writes the localized winter storm warning caption to two controls. Text setters test
            /// a narrower mask than the IsOn setters.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWarningButtonText(global::System.String obj, int phase)
            {
                // The mask here holds only bits 0 and 31. A phase of 1 << 30 therefore updates
                // IsOn flags through the setters above but leaves every caption unchanged. A phase
                // of 1 updates both kinds.
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    // obj86 gets the caption as its Text. If obj86 is null, the caption is parked
                    // in obj86TextDeferredValue, kept apart from the IsOn deferred field of the
                    // same control.
                    if (obj86 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj86, obj, null);
                    }
                    else
                    {
                        obj86TextDeferredValue = obj;
                    }
                    // The same string also goes to obj206, with its own null check and deferred
                    // field. A null obj206 does not stop obj86 from being updated, and the reverse
                    // holds too.
                    if (obj206 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj206, obj, null);
                    }
                    else
                    {
                        obj206TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj87 from IsCanWinterStormWatchEnabled. If obj87 is null, the value
            /// goes to obj87IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanWinterStormWatchEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj87 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj87, obj);
                    }
                    else
                    {
                        obj87IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the winter storm watch caption on obj87 and on obj205. Each target falls back
            /// to its own TextDeferredValue field when it is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj87 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj87, obj, null);
                    }
                    else
                    {
                        obj87TextDeferredValue = obj;
                    }
                    // obj205 is checked on its own. A caption can reach obj87 and be deferred for
                    // obj205 in the same call.
                    if (obj205 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj205, obj, null);
                    }
                    else
                    {
                        obj205TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj88 from IsCanSnowSquallWarningEnabled. If obj88 is null, the value
            /// is deferred into obj88IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj88 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj88, obj);
                    }
                    else
                    {
                        obj88IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the snow squall warning caption on obj88 and on the second control obj210. Each
            /// has an independent null check and deferred slot.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj88 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj88, obj, null);
                    }
                    else
                    {
                        obj88TextDeferredValue = obj;
                    }
                    if (obj210 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj210, obj, null);
                    }
                    else
                    {
                        obj210TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj89 from IsCanSnowSquallWatchEnabled, with the usual deferral into
            /// obj89IsOnDeferredValue when obj89 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWatchEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj89 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj89, obj);
                    }
                    else
                    {
                        obj89IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Unlike the warning captions, the snow squall watch caption targets only obj89. There
            /// is no second control for it.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj89 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj89, obj, null);
                    }
                    else
                    {
                        obj89TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj90 from IsCanSnowfallWarningEnabled. If obj90 is null, the value is
            /// deferred into obj90IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanSnowfallWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj90 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj90, obj);
                    }
                    else
                    {
                        obj90IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the snowfall warning caption on obj90 only. If obj90 is null, the caption is
            /// deferred into obj90TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj90 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj90, obj, null);
                    }
                    else
                    {
                        obj90TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj91 from IsCanFrostAdvisoryEnabled. If obj91 is null, the value is
            /// deferred into obj91IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFrostAdvisoryEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj91 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj91, obj);
                    }
                    else
                    {
                        obj91IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the frost advisory caption on obj91 and also on obj215. Each is checked for
            /// null on its own.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostAdvisoryButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj91 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj91, obj, null);
                    }
                    else
                    {
                        obj91TextDeferredValue = obj;
                    }
                    if (obj215 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj215, obj, null);
                    }
                    else
                    {
                        obj215TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj92 from IsCanFreezingRainWarningEnabled. If obj92 is null, the value
            /// is deferred into obj92IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFreezingRainWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj92 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj92, obj);
                    }
                    else
                    {
                        obj92IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the freezing rain warning caption on obj92 only, deferring it when obj92 is
            /// null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingRainWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj92 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj92, obj, null);
                    }
                    else
                    {
                        obj92TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj93 from IsCanFlashFreezeWarningEnabled. If obj93 is null, the value
            /// is deferred into obj93IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFlashFreezeWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj93 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj93, obj);
                    }
                    else
                    {
                        obj93IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the flash freeze warning caption on obj93 only, deferring it when obj93 is
            /// null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFreezeWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj93 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj93, obj, null);
                    }
                    else
                    {
                        obj93TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj94 from IsCanFreezingDrizzleAdvisoryEnabled. If obj94 is null, the
            /// value is deferred into obj94IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanFreezingDrizzleAdvisoryEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj94 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj94, obj);
                    }
                    else
                    {
                        obj94IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the freezing drizzle advisory caption on obj94 only, deferring it when obj94 is
            /// null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingDrizzleAdvisoryButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj94 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj94, obj, null);
                    }
                    else
                    {
                        obj94TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj95 from IsCanExtremeColdWarningEnabled. If obj95 is null, the value
            /// is deferred into obj95IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanExtremeColdWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj95 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj95, obj);
                    }
                    else
                    {
                        obj95IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the extreme cold warning caption on obj95 and on obj219. Either write can be
            /// deferred without affecting the other.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeColdWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj95 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj95, obj, null);
                    }
                    else
                    {
                        obj95TextDeferredValue = obj;
                    }
                    if (obj219 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj219, obj, null);
                    }
                    else
                    {
                        obj219TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj96 from IsCanBlizzardWarningEnabled. If obj96 is null, the value is
            /// deferred into obj96IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanBlizzardWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj96 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj96, obj);
                    }
                    else
                    {
                        obj96IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the blizzard warning caption on obj96 and on obj220. Each has its own
            /// TextDeferredValue fallback.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlizzardWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj96 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj96, obj, null);
                    }
                    else
                    {
                        obj96TextDeferredValue = obj;
                    }
                    if (obj220 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj220, obj, null);
                    }
                    else
                    {
                        obj220TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj97 from IsCanBlowingSnowAdvisoryEnabled. If obj97 is null, the value
            /// is deferred into obj97IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanBlowingSnowAdvisoryEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj97 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj97, obj);
                    }
                    else
                    {
                        obj97IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the blowing snow advisory caption on obj97 only, deferring it when obj97 is
            /// null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingSnowAdvisoryButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj97 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj97, obj, null);
                    }
                    else
                    {
                        obj97TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj98 from IsCanArcticOutflowWarningEnabled. If obj98 is null, the
            /// value is deferred into obj98IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_WinterSnowFreeze_IsCanArcticOutflowWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj98 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj98, obj);
                    }
                    else
                    {
                        obj98IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the arctic outflow warning caption on obj98 only, deferring it when obj98 is
            /// null. This is the last winter group setter before the hurricane group.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArcticOutflowWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj98 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj98, obj, null);
                    }
                    else
                    {
                        obj98TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Takes the CanHurricaneTropicalAlerts group object and pushes each of its bound
            /// properties into the matching setter. It does not push captions; those arrive through
            /// the separate ButtonText methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical(LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts obj, int phase)
            {
                // The child listeners are refreshed before the null check. So they are re-pointed
                // even when obj is null, for example when the group is cleared, while the setters
                // below are skipped in that case.
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical(obj);
                // If obj is null, nothing further is written. The toggles keep their last values
                // rather than being reset.
                if (obj != null)
                {
                    // This uses the same three-bit mask as the IsOn setters, so a phase of only 1
                    // << 30 still refreshes every hurricane flag.
                    if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                    {
                        // AreAnyEnabled and SelectionText are read through a cast to
                        // MapAndPushAlertGroupBase. The remaining flags are read directly from the
                        // CanHurricaneTropicalAlerts type.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_AreAnyEnabled((obj as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase).AreAnyEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_SelectionText((obj as LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase).SelectionText, phase);
                        // Five per-alert flags follow in a fixed order. Each is routed to its own
                        // setter, which handles a null control by deferring.
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalStormWarningEnabled(obj.IsCanTropicalStormWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalStormWatchEnabled(obj.IsCanTropicalStormWatchEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalCycloneStatementEnabled(obj.IsCanTropicalCycloneStatementEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanHurricaneWarningEnabled(obj.IsCanHurricaneWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanHurricaneWatchEnabled(obj.IsCanHurricaneWatchEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of the hurricane group toggle obj100 from AreAnyEnabled. It writes
            /// directly, with no null check or deferred field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj100, obj);
                }
            }
            /// <summary>
            /// Sets MiddleText of obj100 from the group's SelectionText, so the group toggle shows
            /// the summary beside its on state.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj100, obj, null);
                }
            }
            /// <summary>
            /// Sets the hurricane and tropical group caption on obj100 and on obj222. Both are
            /// written with no null check or deferral, unlike the per-alert caption setters.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneTropicalButtonText(global::System.String obj, int phase)
            {
                // Only phase bits 0 and 31 pass here. A phase of 1 << 30 leaves this caption
                // untouched.
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj100, obj, null);
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj222, obj, null);
                }
            }
            /// <summary>
            /// Sets IsOn of obj102 from IsCanTropicalStormWarningEnabled. If obj102 is null, the
            /// value is deferred into obj102IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalStormWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj102 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj102, obj);
                    }
                    else
                    {
                        obj102IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the tropical storm warning caption on obj102 and on obj227. Each is
            /// null-checked on its own and deferred into its own field.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj102 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj102, obj, null);
                    }
                    else
                    {
                        obj102TextDeferredValue = obj;
                    }
                    if (obj227 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj227, obj, null);
                    }
                    else
                    {
                        obj227TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj103 from IsCanTropicalStormWatchEnabled. If obj103 is null, the
            /// value is deferred into obj103IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalStormWatchEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj103 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj103, obj);
                    }
                    else
                    {
                        obj103IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the tropical storm watch caption on obj103 and on obj226. Either can be
            /// deferred while the other is written.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj103 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj103, obj, null);
                    }
                    else
                    {
                        obj103TextDeferredValue = obj;
                    }
                    if (obj226 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj226, obj, null);
                    }
                    else
                    {
                        obj226TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj104 from IsCanTropicalCycloneStatementEnabled. If obj104 is null,
            /// the value is deferred into obj104IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanTropicalCycloneStatementEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj104 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj104, obj);
                    }
                    else
                    {
                        obj104IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the tropical cyclone statement caption on obj104 only, deferring it when obj104
            /// is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalCycloneStatementButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj104 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj104, obj, null);
                    }
                    else
                    {
                        obj104TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj105 from IsCanHurricaneWarningEnabled. If obj105 is null, the value
            /// is deferred into obj105IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanHurricaneWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj105 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj105, obj);
                    }
                    else
                    {
                        obj105IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the hurricane warning caption on obj105 and on obj234. Each has its own null
            /// check and TextDeferredValue fallback.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj105 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj105, obj, null);
                    }
                    else
                    {
                        obj105TextDeferredValue = obj;
                    }
                    if (obj234 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj234, obj, null);
                    }
                    else
                    {
                        obj234TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj106 from IsCanHurricaneWatchEnabled. This is the last flag pushed by
            /// the HurricaneTropical fan-out. If obj106 is null, the value is deferred into
            /// obj106IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Can_HurricaneTropical_IsCanHurricaneWatchEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31) | (1 << 30))) != 0)
                {
                    if (obj106 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj106, obj);
                    }
                    else
                    {
                        obj106IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the hurricane watch caption on obj106 and on obj233. A null target keeps the
            /// string in its own deferred field instead of writing it.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (obj106 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj106, obj, null);
                    }
                    else
                    {
                        obj106TextDeferredValue = obj;
                    }
                    if (obj233 != null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj233, obj, null);
                    }
                    else
                    {
                        obj233TextDeferredValue = obj;
                    }
                }
            }
        }
    }
}
