/*
 * Pushes bound values into toggle-button elements held in numbered fields. Localized strings
 * become each toggle's Text, and the Can.WinterSnowFreeze and Can.HurricaneTropical groups under
 * the view model's SettingsManager.PushAlerts supply each toggle's IsOn and a header toggle's
 * MiddleText. A group updater first hands the new group object to bindingsTracking; if the object
 * is non-null, it reads each property and passes it to one per-property updater. Every updater is
 * gated by a phase bitmask, so a call whose phase lacks all the accepted bits writes nothing. When
 * a target element field is still null, most updaters store the value in a matching DeferredValue
 * field instead, and all writes go through the outer control's XamlBindingSetters helpers.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
public sealed partial class NotificationPreferencesContent : UserControl, INotifyPropertyChanged, IBladeContent<NotificationPreferencesPageVM>
{
    private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        INotificationPreferencesContent_Bindings
    {
        /// <summary>
        /// Sets the Text of the toggle in obj85 from a localized string. Like every text updater in
        /// this class, its gate accepts only the sign bit or bit 0, not bit 30. A phase that
        /// carries only bit 30 therefore leaves this label untouched, even though it would pass the
        /// view-model updaters further down.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityWarningButtonText(string obj, int phase)
        {
            // Worked example: phase 1 gives 1 & (MinValue | 1) = 1, which is non-zero, so the
            // write proceeds. Phase 2 gives 0, and the method returns without touching obj85 or
            // its deferred field. Phase Int32.MinValue passes through the sign bit alone.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                // Writes directly when the element reference exists. Otherwise the else branch
                // keeps the string, so an update that arrives before obj85 is assigned is not
                // dropped.
                if (this.obj85 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj85, obj, null);
                }
                else
                {
                    // Only the latest string is kept. Two calls with "A" then "B" while obj85 is
                    // null leave "B" in obj85TextDeferredValue.
                    this.obj85TextDeferredValue = obj;
                }
            }
        }

        // ViewModel.SettingsManager.PushAlerts.Can.WinterSnowFreeze
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanWinterSnowFreezeAlerts obj, int phase)
        {
            // Runs when the WinterSnowFreeze group object itself is replaced. The tracker is
            // updated before the null check, so it is told about a null group as well as a new
            // one. The per-property updaters below run only after that, and only for a non-null
            // group.
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze(obj);
            // With a null group nothing further happens here: no IsOn, MiddleText or deferred
            // field is changed, so the toggles keep whatever values they last received.
            if (obj != null)
            {
                // This mask admits the sign bit, bit 30 or bit 0. For example, phase 1 << 30
                // (1073741824) passes here but would fail the text updaters' mask. Every child
                // updater repeats this same test on the same phase, so a phase that passes here
                // passes there too.
                if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
                {
                    // The first two calls drive the header toggle in obj87, setting IsOn from
                    // AreAnyEnabled and MiddleText from SelectionText. The thirteen calls after
                    // them each set the IsOn of one per-alert toggle, obj89 through obj101, in the
                    // order listed.
                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_AreAnyEnabled(obj.AreAnyEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_SelectionText(obj.SelectionText, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanWinterStormWarningEnabled(obj.IsCanWinterStormWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanWinterStormWatchEnabled(obj.IsCanWinterStormWatchEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWarningEnabled(obj.IsCanSnowSquallWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWatchEnabled(obj.IsCanSnowSquallWatchEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowfallWarningEnabled(obj.IsCanSnowfallWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFrostAdvisoryEnabled(obj.IsCanFrostAdvisoryEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFreezingRainWarningEnabled(obj.IsCanFreezingRainWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFlashFreezeWarningEnabled(obj.IsCanFlashFreezeWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFreezingDrizzleAdvisoryEnabled(obj.IsCanFreezingDrizzleAdvisoryEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanExtremeColdWarningEnabled(obj.IsCanExtremeColdWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanBlizzardWarningEnabled(obj.IsCanBlizzardWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanBlowingSnowAdvisoryEnabled(obj.IsCanBlowingSnowAdvisoryEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanArcticOutflowWarningEnabled(obj.IsCanArcticOutflowWarningEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            // Copies AreAnyEnabled onto the IsOn of obj87. Unlike the per-alert updaters, it has
            // no null check and no deferred field, so the value is handed to the setter with
            // whatever obj87 currently holds.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj87, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_SelectionText(global::System.String obj, int phase)
        {
            // Puts SelectionText into the MiddleText of the same obj87 toggle whose IsOn comes
            // from AreAnyEnabled. One header element therefore shows both values, and like its
            // sibling this write has no deferred path.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj87, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanWinterStormWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanWinterStormWarningEnabled onto obj89's IsOn, using the same view-model
            // mask as the group updater.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                // If obj89 is present the state is written immediately. If not, it goes to
                // obj89IsOnDeferredValue, which is separate from the Text deferral that the label
                // updater below uses for the same element.
                if (this.obj89 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj89, obj);
                }
                else
                {
                    // Only the most recent value survives. Calls with false then true while obj89
                    // is null leave true stored.
                    this.obj89IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWarningButtonText(string obj, int phase)
        {
            // Sends the winter storm warning label to two toggles, obj89 and obj217. Each target
            // is tested and deferred on its own, so one can receive the string immediately while
            // the other stores it in its Text deferred field.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj89 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj89, obj, null);
                }
                else
                {
                    this.obj89TextDeferredValue = obj;
                }

                // This second block does not depend on the outcome of the first. A null obj217
                // affects only obj217TextDeferredValue, and obj89 is handled the same either way.
                if (this.obj217 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj217, obj, null);
                }
                else
                {
                    this.obj217TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanWinterStormWatchEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanWinterStormWatchEnabled onto obj90's IsOn, falling back to
            // obj90IsOnDeferredValue while the element is absent.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj90 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj90, obj);
                }
                else
                {
                    this.obj90IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WinterStormWatchButtonText(string obj, int phase)
        {
            // Writes the winter storm watch label to obj90 and obj216. Each target falls back to
            // its own Text deferred field when its reference is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj90 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj90, obj, null);
                }
                else
                {
                    this.obj90TextDeferredValue = obj;
                }

                // The second target, obj216, is handled the same way. A null obj216 does not block
                // or undo the write to obj90.
                if (this.obj216 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj216, obj, null);
                }
                else
                {
                    this.obj216TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanSnowSquallWarningEnabled onto obj91's IsOn, storing it in
            // obj91IsOnDeferredValue if obj91 is not yet set.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj91 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj91, obj);
                }
                else
                {
                    this.obj91IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWarningButtonText(string obj, int phase)
        {
            // Sends the snow squall warning label to obj91 and also to obj221. Each target has an
            // independent null test and its own deferred Text field.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj91 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj91, obj, null);
                }
                else
                {
                    this.obj91TextDeferredValue = obj;
                }

                // Writes the same string to obj221 as to obj91 above, so both elements show the
                // same localized text.
                if (this.obj221 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj221, obj, null);
                }
                else
                {
                    this.obj221TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowSquallWatchEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanSnowSquallWatchEnabled onto obj92's IsOn, with obj92IsOnDeferredValue
            // as the fallback.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj92 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj92, obj);
                }
                else
                {
                    this.obj92IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowSquallWatchButtonText(string obj, int phase)
        {
            // Unlike the warning label above, the snow squall watch label goes to a single toggle,
            // obj92.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj92 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj92, obj, null);
                }
                else
                {
                    this.obj92TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanSnowfallWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanSnowfallWarningEnabled onto obj93's IsOn, using the same pattern: write
            // now if present, otherwise defer.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj93 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj93, obj);
                }
                else
                {
                    this.obj93IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallWarningButtonText(string obj, int phase)
        {
            // Sets the snowfall warning label on obj93 alone. The string is held in
            // obj93TextDeferredValue when the element reference is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj93 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj93, obj, null);
                }
                else
                {
                    this.obj93TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFrostAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanFrostAdvisoryEnabled onto obj94's IsOn, using obj94IsOnDeferredValue
            // while obj94 is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj94 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj94, obj);
                }
                else
                {
                    this.obj94IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostAdvisoryButtonText(string obj, int phase)
        {
            // Writes the frost advisory label to two toggles, obj94 and obj226, each with its own
            // deferred fallback.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj94 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj94, obj, null);
                }
                else
                {
                    this.obj94TextDeferredValue = obj;
                }

                // Handles obj226 separately from obj94, so the two toggles can be in different
                // states: one written now, one deferred.
                if (this.obj226 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj226, obj, null);
                }
                else
                {
                    this.obj226TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFreezingRainWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanFreezingRainWarningEnabled onto obj95's IsOn, storing it in
            // obj95IsOnDeferredValue if the element is missing.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj95 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj95, obj);
                }
                else
                {
                    this.obj95IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingRainWarningButtonText(string obj, int phase)
        {
            // Sets the freezing rain warning label on obj95 only, deferring it when obj95 is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj95 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj95, obj, null);
                }
                else
                {
                    this.obj95TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFlashFreezeWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanFlashFreezeWarningEnabled onto obj96's IsOn, with the usual
            // immediate-or-deferred choice.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj96 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj96, obj);
                }
                else
                {
                    this.obj96IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFreezeWarningButtonText(string obj, int phase)
        {
            // Sets the flash freeze warning label on obj96 only. Because this gate lacks bit 30, a
            // phase of 1 << 30 refreshes obj96's IsOn through the updater above but not its Text
            // here.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj96 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj96, obj, null);
                }
                else
                {
                    this.obj96TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanFreezingDrizzleAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanFreezingDrizzleAdvisoryEnabled onto obj97's IsOn, with
            // obj97IsOnDeferredValue as the fallback.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj97 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj97, obj);
                }
                else
                {
                    this.obj97IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingDrizzleAdvisoryButtonText(string obj, int phase)
        {
            // Sets the freezing drizzle advisory label on obj97 only, storing it in
            // obj97TextDeferredValue while the element is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj97 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj97, obj, null);
                }
                else
                {
                    this.obj97TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanExtremeColdWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanExtremeColdWarningEnabled onto obj98's IsOn, write-or-defer as for the
            // other per-alert toggles.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj98 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj98, obj);
                }
                else
                {
                    this.obj98IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeColdWarningButtonText(string obj, int phase)
        {
            // Writes the extreme cold warning label to obj98 and to obj230. Each one has its own
            // null test and Text deferred field.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj98 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj98, obj, null);
                }
                else
                {
                    this.obj98TextDeferredValue = obj;
                }

                // The obj230 block repeats the obj98 logic for the second element. Its result does
                // not depend on whether obj98 was present.
                if (this.obj230 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj230, obj, null);
                }
                else
                {
                    this.obj230TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanBlizzardWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanBlizzardWarningEnabled onto obj99's IsOn, deferring into
            // obj99IsOnDeferredValue while obj99 is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj99 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj99, obj);
                }
                else
                {
                    this.obj99IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlizzardWarningButtonText(string obj, int phase)
        {
            // Writes the blizzard warning label to obj99 and obj231, each independently written or
            // deferred.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj99 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj99, obj, null);
                }
                else
                {
                    this.obj99TextDeferredValue = obj;
                }

                // Gives obj231 the same string as obj99. A null obj231 leaves the string in
                // obj231TextDeferredValue.
                if (this.obj231 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj231, obj, null);
                }
                else
                {
                    this.obj231TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanBlowingSnowAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanBlowingSnowAdvisoryEnabled onto obj100's IsOn, with
            // obj100IsOnDeferredValue as the fallback.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj100 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj100, obj);
                }
                else
                {
                    this.obj100IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingSnowAdvisoryButtonText(string obj, int phase)
        {
            // Sets the blowing snow advisory label on obj100 only, with the single-target
            // write-or-defer pattern.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj100 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj100, obj, null);
                }
                else
                {
                    this.obj100TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze_IsCanArcticOutflowWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanArcticOutflowWarningEnabled onto obj101's IsOn. This is the last
            // per-alert toggle set by the WinterSnowFreeze group updater.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj101 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj101, obj);
                }
                else
                {
                    this.obj101IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArcticOutflowWarningButtonText(string obj, int phase)
        {
            // Sets the arctic outflow warning label on obj101 only, deferring it when obj101 is
            // not yet assigned.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj101 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj101, obj, null);
                }
                else
                {
                    this.obj101TextDeferredValue = obj;
                }
            }
        }

        // ViewModel.SettingsManager.PushAlerts.Can.HurricaneTropical
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts obj, int phase)
        {
            // Runs when the HurricaneTropical group object is replaced. As with WinterSnowFreeze,
            // the tracker receives the new object, null included, before the property values are
            // read.
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical(obj);
            // A null HurricaneTropical group stops here, leaving obj103 and the per-alert toggles
            // unchanged.
            if (obj != null)
            {
                // Seven calls follow the same mask. The first two update the header toggle obj103,
                // and the next five each carry one alert flag; TropicalStormWarning,
                // TropicalStormWatch and TropicalCycloneStatement feed obj105, obj106 and obj107.
                if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
                {
                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_AreAnyEnabled(obj.AreAnyEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_SelectionText(obj.SelectionText, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalStormWarningEnabled(obj.IsCanTropicalStormWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalStormWatchEnabled(obj.IsCanTropicalStormWatchEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalCycloneStatementEnabled(obj.IsCanTropicalCycloneStatementEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanHurricaneWarningEnabled(obj.IsCanHurricaneWarningEnabled, phase);

                    this.Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanHurricaneWatchEnabled(obj.IsCanHurricaneWatchEnabled, phase);
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            // Copies AreAnyEnabled onto obj103's IsOn directly, with no null test or deferred
            // value, matching the WinterSnowFreeze header updater.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj103, obj);
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_SelectionText(global::System.String obj, int phase)
        {
            // Puts SelectionText into obj103's MiddleText, so the header toggle reflects both the
            // group's on state and its selection text.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj103, obj, null);
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneTropicalButtonText(string obj, int phase)
        {
            // Writes the hurricane/tropical label to obj103 and obj233. Neither write has a null
            // check or deferred field, so obj103 ends up with Text from localization and IsOn and
            // MiddleText from the view model. The gate accepts only the sign bit or bit 0.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj103, obj, null);
                // obj233 receives the identical string right after obj103, within the same phase
                // test.
                global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj233, obj, null);
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalStormWarningEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanTropicalStormWarningEnabled onto obj105's IsOn, deferring into
            // obj105IsOnDeferredValue while obj105 is null.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj105 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj105, obj);
                }
                else
                {
                    this.obj105IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWarningButtonText(string obj, int phase)
        {
            // Writes the tropical storm warning label to obj105 and obj238. Each target is tested
            // on its own and falls back to its own Text deferred field.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj105 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj105, obj, null);
                }
                else
                {
                    this.obj105TextDeferredValue = obj;
                }

                // obj238 is handled independently, so a missing obj238 defers only its own copy of
                // the string.
                if (this.obj238 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj238, obj, null);
                }
                else
                {
                    this.obj238TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalStormWatchEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanTropicalStormWatchEnabled onto obj106's IsOn, with
            // obj106IsOnDeferredValue used when the element is absent.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj106 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj106, obj);
                }
                else
                {
                    this.obj106IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TropicalStormWatchButtonText(string obj, int phase)
        {
            // Writes the tropical storm watch label to obj106 and obj237, each written now or
            // stored in its deferred field.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj106 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj106, obj, null);
                }
                else
                {
                    this.obj106TextDeferredValue = obj;
                }

                // Gives obj237 the same string as obj106, independently of whether obj106 was
                // present.
                if (this.obj237 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj237, obj, null);
                }
                else
                {
                    this.obj237TextDeferredValue = obj;
                }
            }
        }
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical_IsCanTropicalCycloneStatementEnabled(global::System.Boolean obj, int phase)
        {
            // Mirrors IsCanTropicalCycloneStatementEnabled onto obj107's IsOn, with the usual
            // immediate-or-deferred handling.
            if ((phase & (global::System.Int32.MinValue | (1 << 30) | (1 << 0))) != 0)
            {
                if (this.obj107 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj107, obj);
                }
                else
                {
                    this.obj107IsOnDeferredValue = obj;
                }
            }
        }
        private void Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_TropicalCycloneStatementButtonText(string obj, int phase)
        {
            // This label comes from the Notificationpreferencespage strings rather than
            // Alerttitles, but it follows the same text gate and single-target write-or-defer
            // pattern for obj107.
            if ((phase & (global::System.Int32.MinValue | (1 << 0))) != 0)
            {
                if (this.obj107 != null)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj107, obj, null);
                }
                else
                {
                    this.obj107TextDeferredValue = obj;
                }
            }
        }
    }
}
