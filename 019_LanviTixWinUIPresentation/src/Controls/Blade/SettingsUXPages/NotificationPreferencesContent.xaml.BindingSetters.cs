/*
 * Copies values from a notification-settings view model and from localized alert titles into
 * toggle buttons and text blocks. Each leaf Update_ method first tests its phase argument against
 * a bit mask and only then writes one control property through
 * NotificationPreferencesContent.XamlBindingSetters. Group methods for the UK and Canadian alert
 * sets first pass the new group object to bindingsTracking. Then, if the object is non-null, they
 * read each child property and hand it down to the matching leaf method. Where a toggle field can
 * still be null, its IsOn and Text values go into that control's own IsOnDeferredValue and
 * TextDeferredValue fields instead of being lost.
 */
#pragma warning disable
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
partial class NotificationPreferencesContent
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
    // NotificationPreferencesContent_obj1_Bindings
    private partial class NotificationPreferencesContent_obj1_Bindings: global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
    {
        /// <summary>
        /// The selection text becomes the MiddleText of obj58. The mask accepts bits 0, 30 and 31,
        /// so a phase of 1 &lt;&lt; 30 alone still refreshes it. Unlike obj60 to obj63 below, no
        /// null check guards obj58 and no deferred field exists for it, so whatever obj58 holds
        /// when this runs is passed straight to the setter.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_SelectionText(global::System.String obj, int phase)
        {
            // (1 << 31) is int.MinValue, so the combined mask is a negative int. The bitwise AND
            // still tests exactly bits 0, 30 and 31. For example, phase = 1 gives 1 & mask = 1,
            // which is non-zero, so the body runs.
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj58, obj, null);
            }
        }
        /// <summary>
        /// The hail flag drives IsOn of obj60, the same toggle whose caption comes from
        /// HailEventButtonText below. State and caption reach one control through two separate
        /// methods.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeHailEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // When obj60 is present, the value is written straight to the toggle. When it is
                // null, the value is kept for later instead of being dropped. A later call with
                // obj60 set writes directly and does not clear obj60IsOnDeferredValue.
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj60 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj60, obj);
                }
                else
                {
                    // Only the most recent value survives here. If two calls arrive while obj60 is
                    // null, with true and then false, obj60IsOnDeferredValue ends up false.
                    obj60IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// Localized captions use a narrower mask of bits 0 and 31. A phase of 1 &lt;&lt; 30 gives
        /// (1 &lt;&lt; 30) &amp; (1 | int.MinValue) = 0, so that pass refreshes the hail toggle
        /// state above but leaves this caption unchanged. Phases 1 and int.MinValue reach both
        /// methods.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HailEventButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj60 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj60, obj, null);
                }
                else
                {
                    // Text has its own deferred field, separate from obj60IsOnDeferredValue. A
                    // caption and a state parked while obj60 is null therefore never overwrite
                    // each other, whichever of the two methods runs first.
                    obj60TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The rain flag follows the hail pattern, with obj61 as the target. The call order between
        /// this method and RainEventButtonText does not matter, because they write different
        /// properties or different deferred fields.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeRainEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj61 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj61, obj);
                }
                else
                {
                    // This holds the rain toggle state while obj61 is null. Only the last value
                    // assigned here remains.
                    obj61IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj61, refreshed only on phase bits 0 or 31. A bit-30-only pass
        /// keeps the previous caption even if the rain flag changes in the same pass.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainEventButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj61 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj61, obj, null);
                }
                else
                {
                    // This parks the caption separately from obj61IsOnDeferredValue, so both
                    // values are available once obj61 exists.
                    obj61TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The tornado flag drives IsOn of obj62. It uses the wider three-bit mask, like every
        /// view-model boolean in this class.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeTornadoEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj62 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj62, obj);
                }
                else
                {
                    // This keeps the tornado state while obj62 is null. A null obj62 here does not
                    // stop the caption method from also parking its own value.
                    obj62IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the tornado caption for obj62. A phase with only bit 30 set skips it entirely,
        /// neither writing nor deferring.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TornadoEventButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj62 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj62, obj, null);
                }
                else
                {
                    obj62TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The thunderstorm flag drives IsOn of obj63. Together with obj60 to obj62, this is the
        /// fourth toggle fed by the same ThunderSevere group object.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_De_ThunderSevere_IsDeThunderstormEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj63 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj63, obj);
                }
                else
                {
                    // This stores the thunderstorm state while obj63 is null. It does not touch
                    // obj63TextDeferredValue.
                    obj63IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the thunderstorm caption for obj63, with the same null-or-defer branch as the
        /// other three captions in this group.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormEventButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj63 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj63, obj, null);
                }
                else
                {
                    obj63TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The UK section heading goes to TextBlock obj64. There is no null check and no deferred
        /// field, so obj64 is passed to the setter as it stands.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_UkWarningsButton(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((global::Microsoft.UI.Xaml.Controls.TextBlock)this.obj64, obj, null);
            }
        }
        /// <summary>
        /// bindingsTracking receives the UK group before the null check, so it is called even when
        /// obj is null. The child updates that follow run only for a non-null group.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Uk(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk(obj);
            // A null UK group ends the update here. obj65 and obj66 then keep whatever IsOn values
            // they last received, because neither leaf method is reached.
            if(obj is not null)
            {
                // This repeats the three-bit test already applied by the leaf methods. A phase
                // that fails it here skips the UkAlertsRay refresh and its listener update
                // together.
                if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The UkAlertsRay value is cast to its declared type before being passed down,
                    // so the next level receives exactly the parameter type it declares.
                    Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay)obj.UkAlertsRay, phase);
                }
            }
        }
        /// <summary>
        /// This is the second level of the UK chain. Its listeners are refreshed for the new
        /// UkAlertsRay object, null included, before either boolean is read.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk.UkAlertsRay obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay(obj);
            // When UkAlertsRay is null, neither AreRedAmberAlertsEnabled nor
            // AreYellowAlertsEnabled is read, so both toggles keep their current state.
            if(obj is not null)
            {
                if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The red-and-amber flag is pushed before the yellow flag. Each writes a
                    // different toggle, obj65 and then obj66, so swapping the two calls changes
                    // nothing they set.
                    Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreRedAmberAlertsEnabled(obj.AreRedAmberAlertsEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreYellowAlertsEnabled(obj.AreYellowAlertsEnabled, phase);
                }
            }
        }
        /// <summary>
        /// This writes IsOn of obj65 directly. obj65 has no deferred field and no null check,
        /// unlike the toggles fed from the hail to thunderstorm flags.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreRedAmberAlertsEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj65, obj);
            }
        }
        /// <summary>
        /// This is the caption for obj65. Only phase bits 0 and 31 reach it, and it writes without
        /// a null check.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RedAndAmberWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj65, obj, null);
            }
        }
        /// <summary>
        /// The yellow flag goes to IsOn of obj66. It is called only from the UkAlertsRay level, and
        /// only when that object is non-null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Uk_UkAlertsRay_AreYellowAlertsEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj66, obj);
            }
        }
        /// <summary>
        /// This is the caption for obj66, with the same narrower mask as all the localized title
        /// methods.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_YellowWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj66, obj, null);
            }
        }
        /// <summary>
        /// The Canadian section heading goes to TextBlock obj67. It has no null guard, matching the
        /// UK heading on obj64.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EcccweatheralertsButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text((global::Microsoft.UI.Xaml.Controls.TextBlock)this.obj67, obj, null);
            }
        }
        /// <summary>
        /// The Canadian group fans out to six subgroup methods in a fixed order. Each subgroup
        /// value is cast to its own declared type and refreshes its own listeners before touching
        /// any control.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can(obj);
            // When the Canadian group is null, none of the six subgroup methods runs. Their own
            // UpdateChildListeners calls are therefore also skipped on this path, and only the
            // group-level listeners are updated.
            if(obj is not null)
            {
                if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanSpecialAlerts)obj.Special, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAirDustSmokeAlerts)obj.AirDustSmoke, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_WinterSnowFreeze((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanWinterSnowFreezeAlerts)obj.WinterSnowFreeze, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_HurricaneTropical((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanHurricaneTropicalAlerts)obj.HurricaneTropical, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_FloodCoastalMarine((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanFloodCoastalMarineAlerts)obj.FloodCoastalMarine, phase);
                    // ThunderTornado is the last of the six. If any earlier subgroup update
                    // throws, this call and the rest are never reached.
                    Update_ViewModel_SettingsManager_PushAlerts_Can_ThunderTornado((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanThunderTornadoAlerts)obj.ThunderTornado, phase);
                }
            }
        }
        /// <summary>
        /// The Special subgroup feeds one summary toggle, obj69, and eight individual toggles,
        /// obj71 to obj78, one per warning flag.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanSpecialAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_Special(obj);
            // A null Special subgroup leaves obj69 and obj71 to obj78 unchanged, though its
            // listeners were already refreshed with null.
            if(obj is not null)
            {
                if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // AreAnyEnabled and SelectionText are read through the
                    // MapAndPushAlertGroupBase type, where both members are declared. The other
                    // Canadian subgroup below uses the same two base members for its summary
                    // toggle.
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                    // The eight flags follow in a fixed order, each landing on its own toggle from
                    // obj71 to obj78. The order therefore only affects timing, not which control
                    // gets which value.
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWreckhouseWindWarningEnabled(obj.IsCanWreckhouseWindWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWeatherWarningEnabled(obj.IsCanWeatherWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWeatherAdvisoryEnabled(obj.IsCanWeatherAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWindWarningEnabled(obj.IsCanWindWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanSpecialWeatherStatementEnabled(obj.IsCanSpecialWeatherStatementEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanLesSuetesWindWarningEnabled(obj.IsCanLesSuetesWindWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanFogAdvisoryEnabled(obj.IsCanFogAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanExtremeHeatWarningEnabled(obj.IsCanExtremeHeatWarningEnabled, phase);
                }
            }
        }
        /// <summary>
        /// AreAnyEnabled becomes IsOn of the summary toggle obj69. It is written directly, with no
        /// null check or deferred field.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj69, obj);
            }
        }
        /// <summary>
        /// SelectionText fills the MiddleText of obj69, so one toggle shows both the group's
        /// on-state and its selection text.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_SelectionText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj69, obj, null);
            }
        }
        /// <summary>
        /// The Wreckhouse wind flag goes to obj71. Like the other individual Canadian toggles, it
        /// can be parked when obj71 is null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWreckhouseWindWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj71 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj71, obj);
                }
                else
                {
                    // This keeps the latest Wreckhouse state until obj71 is available. An earlier
                    // parked value is overwritten.
                    obj71IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the obj71 caption, refreshed only on phase bits 0 or 31.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WreckhouseWindWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj71 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj71, obj, null);
                }
                else
                {
                    obj71TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The weather-warning flag goes to IsOn of obj72, using the three-bit mask and the
        /// null-or-defer branch.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWeatherWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj72 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj72, obj);
                }
                else
                {
                    // This holds the obj72 state separately from its caption field
                    // obj72TextDeferredValue.
                    obj72IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the obj72 caption. A phase of exactly 1 &lt;&lt; 30 skips it, as it does every
        /// caption here.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj72 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj72, obj, null);
                }
                else
                {
                    obj72TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The weather-advisory flag goes to obj73, with the same guard and deferred field pattern
        /// as obj72.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWeatherAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj73 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj73, obj);
                }
                else
                {
                    // This keeps the latest advisory state while obj73 is null.
                    obj73IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj73. It is written directly when obj73 exists and parked
        /// otherwise.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WeatherAdvisoryButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj73 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj73, obj, null);
                }
                else
                {
                    obj73TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The wind-warning flag goes to obj74. This is separate from the Wreckhouse and Les Suetes
        /// toggles, obj71 and obj76.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanWindWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj74 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj74, obj);
                }
                else
                {
                    // This parks the obj74 state. Only the most recent value is kept.
                    obj74IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj74, using the narrower two-bit mask.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj74 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj74, obj, null);
                }
                else
                {
                    obj74TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special-weather-statement flag goes to IsOn of obj75.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanSpecialWeatherStatementEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj75 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj75, obj);
                }
                else
                {
                    // This keeps the obj75 state while the control is null, independent of
                    // obj75TextDeferredValue.
                    obj75IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj75, parked in its own field when obj75 is null.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialWeatherStatementButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj75 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj75, obj, null);
                }
                else
                {
                    obj75TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The Les Suetes wind flag goes to obj76, following the same three-bit mask and null check
        /// as its neighbours.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanLesSuetesWindWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj76 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj76, obj);
                }
                else
                {
                    // This keeps the latest obj76 state until the toggle exists.
                    obj76IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj76, refreshed only on phase bits 0 or 31.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LesSuetesWindWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj76 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj76, obj, null);
                }
                else
                {
                    obj76TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The fog-advisory flag goes to IsOn of obj77.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanFogAdvisoryEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj77 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj77, obj);
                }
                else
                {
                    // This parks the obj77 state, overwriting any value stored earlier.
                    obj77IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj77, with the same null-or-defer branch as the other Special
        /// captions.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogAdvisoryButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj77 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj77, obj, null);
                }
                else
                {
                    obj77TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The extreme-heat flag goes to obj78, the last of the eight Special toggles read by the
        /// subgroup method.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_Special_IsCanExtremeHeatWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj78 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj78, obj);
                }
                else
                {
                    // This keeps the obj78 state while obj78 is null. obj177 has no IsOn deferral
                    // in this class.
                    obj78IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// One localized title feeds two toggles, obj78 and obj177. Each has its own null check and
        /// deferred text field, so in a single pass one can be written while the other is parked.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeHeatWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj78 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj78, obj, null);
                }
                else
                {
                    obj78TextDeferredValue = obj;
                }
                // This check runs regardless of what happened to obj78. A null obj78 does not stop
                // obj177 from receiving the caption directly.
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj177 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj177, obj, null);
                }
                else
                {
                    obj177TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The AirDustSmoke subgroup feeds the summary toggle obj80 and four individual toggles,
        /// obj82 to obj85. Its listeners are refreshed first, even for null.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can.CanAirDustSmokeAlerts obj, int phase)
        {
            this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke(obj);
            // A null AirDustSmoke subgroup leaves obj80 and obj82 to obj85 with their previous
            // values.
            if(obj is not null)
            {
                if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The summary values are read through the MapAndPushAlertGroupBase type, just
                    // as for the Special subgroup, before the four individual flags.
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanSmogWarningEnabled(obj.IsCanSmogWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanSpecialAirQualityStatementEnabled(obj.IsCanSpecialAirQualityStatementEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanDustStormWarningEnabled(obj.IsCanDustStormWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanAirQualityWarningEnabled(obj.IsCanAirQualityWarningEnabled, phase);
                }
            }
        }
        /// <summary>
        /// AreAnyEnabled becomes IsOn of obj80, which is written without a null check or deferred
        /// field.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_AreAnyEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj80, obj);
            }
        }
        /// <summary>
        /// SelectionText becomes the MiddleText of obj80, next to its IsOn state from the method
        /// above.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_SelectionText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj80, obj, null);
            }
        }
        /// <summary>
        /// The same AirDustSmoke title is written to obj80 and obj198. Neither has a null check, so
        /// both fields are passed to the setter as they stand.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirDustSmokeButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj80, obj, null);
                NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj198, obj, null);
            }
        }
        /// <summary>
        /// The smog flag goes to IsOn of obj82, with the null-or-defer branch.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanSmogWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj82 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj82, obj);
                }
                else
                {
                    // This keeps the latest smog state while obj82 is null.
                    obj82IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj82. Only phase bits 0 and 31 refresh it.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmogWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj82 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj82, obj, null);
                }
                else
                {
                    obj82TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The special-air-quality-statement flag goes to obj83.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanSpecialAirQualityStatementEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj83 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj83, obj);
                }
                else
                {
                    // This parks the obj83 state separately from its text.
                    obj83IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// This is the caption for obj83. It is written directly when obj83 exists and parked
        /// otherwise.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialAirQualityStatementButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj83 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj83, obj, null);
                }
                else
                {
                    obj83TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The dust-storm flag goes to IsOn of obj84.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanDustStormWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj84 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj84, obj);
                }
                else
                {
                    // This keeps the obj84 state, overwriting any earlier parked value.
                    obj84IsOnDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The dust-storm title is shared by obj84 and obj202. Each branch decides independently
        /// whether to write now or park the text.
        /// </summary>
        private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustStormWarningButtonText(global::System.String obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj84 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj84, obj, null);
                }
                else
                {
                    obj84TextDeferredValue = obj;
                }
                // This is evaluated even when obj84 was null, so obj202 can still get the caption
                // in the same pass.
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj202 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj202, obj, null);
                }
                else
                {
                    obj202TextDeferredValue = obj;
                }
            }
        }
        /// <summary>
        /// The air-quality-warning flag goes to obj85, the last of the AirDustSmoke flags read by
        /// the subgroup method.
        /// </summary>
        private void Update_ViewModel_SettingsManager_PushAlerts_Can_AirDustSmoke_IsCanAirQualityWarningEnabled(global::System.Boolean obj, int phase)
        {
            if((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if((global::Microsoft.UI.Xaml.Controls.UserControl)this.obj85 is not null)
                {
                    NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn((global::LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton)this.obj85, obj);
                }
                else
                {
                    // This keeps the latest obj85 state while the toggle is null.
                    obj85IsOnDeferredValue = obj;
                }
            }
        }
    }
}
