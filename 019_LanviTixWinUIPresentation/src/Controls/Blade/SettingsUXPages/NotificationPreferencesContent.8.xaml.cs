/*
 * Pushes notification-preference values into the toggle controls of a settings page. Each Update
 * method takes one source value and a phase bit mask, and when the mask matches it hands the value
 * to a shared static setter for IsOn, Text or MiddleText. Boolean settings react to phase bits 0,
 * 30 and 31, while localized captions react only to bits 0 and 31, so a pass carrying just bit 30
 * refreshes switches but leaves captions alone. Every method except the three aimed at obj248
 * tests its target element for null, and if it is null, parks the value in a matching deferred
 * field. The FloodCoastal method fans one alert-group object out to thirty-two per-property Update
 * methods after handing that object to bindingsTracking.
 */
#pragma warning disable CS1591, CS1573, CS0419, CS0612, CS0618, CA1416, CS0169, CA1416, CA1416, CA1416, CA1416
#pragma warning disable 0169

#nullable enable
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    
    
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings {
            
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled(global::System.Boolean obj, int phase) {
                // The mask is 0x80000001 | 0x40000000, so the body runs when phase has bit 0, 30
                // or 31 set. For example, phase 1 enters (1 & mask = 1) and phase 0x40000000
                // enters. Phase 2, with only bit 1 set, gives 0, so the switch and its deferred
                // field are both left as they were.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    // obj235 receives both the typhoon-watch IsOn value here and its caption from
                    // the next method. Both paths test it the same way before touching it.
                    if (obj235 != null) {
                        // The write goes through the shared static IsOn setter, the same one every
                        // alert switch in this class uses, with obj235 as the target.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj235, obj);
                    }
                    else {
                        // While obj235 is null, the value is held in obj235IsOnDeferredValue. A
                        // later call with a different value overwrites it, so only the most recent
                        // state is kept.
                        obj235IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWatchButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWatchButtonText(global::System.String obj, int phase) {
                // Captions use a narrower mask than switches, bits 0 and 31 only. Phase 0x40000000
                // fails here (0x40000000 & 0x80000001 = 0) even though it passes the IsOn test
                // above, so a bit-30 pass updates the switch and keeps the old text.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj235 != null) {
                        // Text goes through its own setter, separate from IsOn, so updating the
                        // caption never changes the switch state and vice versa.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj235, obj, null);
                    }
                    else {
                        // The caption is kept in obj235TextDeferredValue, a field apart from
                        // obj235IsOnDeferredValue, so a pending switch state and a pending caption
                        // for the same element do not overwrite each other.
                        obj235TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled(global::System.Boolean obj, int phase) {
                // This is the same three-bit mask as the typhoon-watch switch, but the
                // typhoon-warning value targets obj236 rather than obj235.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj236 != null) {
                        // Only obj236 is touched. The watch and warning switches are separate
                        // elements, each with its own IsOn value.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj236, obj);
                    }
                    else {
                        // obj236IsOnDeferredValue holds only the warning state. The watch state
                        // for obj235 lives in its own field, so the two typhoon switches never
                        // share a pending value.
                        obj236IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWarningButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWarningButtonText(global::System.String obj, int phase) {
                // The caption for obj236 follows the bits 0 and 31 rule. For example, phase
                // 0x80000000 enters because 0x80000000 & 0x80000001 is non-zero, while phase
                // 0x40000000 does not.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj236 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj236, obj, null);
                    }
                    else {
                        // A null obj236 sends the caption to obj236TextDeferredValue instead of
                        // dropping it.
                        obj236TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled(global::System.Boolean obj, int phase) {
                // The tropical-storm watch value maps to obj237. As in every method here, a phase
                // of 0 leaves both the element and its deferred field untouched.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj237 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj237, obj);
                    }
                    else {
                        // The obj237 fallback mirrors the other switches: the boolean is stored,
                        // not applied, until obj237 is non-null.
                        obj237IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled(global::System.Boolean obj, int phase) {
                // The phase test runs before the null test, so a phase with none of bits 0, 30 or
                // 31 set does not even record a deferred value for obj238.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj238 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj238, obj);
                    }
                    else {
                        // The tropical-storm warning state waits in obj238IsOnDeferredValue while
                        // obj238 is null.
                        obj238IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled(global::System.Boolean obj, int phase) {
                // For storm-surge watch, obj239 gets IsOn here and its caption from the method
                // below, each gated by its own mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj239 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj239, obj);
                    }
                    else {
                        // The boolean is held for obj239 while the element is null. The caption
                        // has its own deferred field, so the two do not collide.
                        obj239IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWatchButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWatchButtonText(global::System.String obj, int phase) {
                // Traced for obj239: phase 0x80000001 passes both this caption test and the IsOn
                // test above, while phase 0x40000000 passes only the IsOn test.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj239 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj239, obj, null);
                    }
                    else {
                        // The storm-surge watch caption waits in obj239TextDeferredValue.
                        obj239TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled(global::System.Boolean obj, int phase) {
                // The storm-surge warning state targets obj240 under the three-bit mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj240 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj240, obj);
                    }
                    else {
                        // With obj240 null, the warning state is stored rather than applied.
                        obj240IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled(global::System.Boolean obj, int phase) {
                // The hurricane-force wind watch targets obj241, which also receives a caption
                // from the next method.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj241 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj241, obj);
                    }
                    else {
                        // The boolean waits in obj241IsOnDeferredValue. A second call before
                        // obj241 exists replaces the earlier value.
                        obj241IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWatchButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWatchButtonText(global::System.String obj, int phase) {
                // The obj241 caption is refreshed on bits 0 and 31 only, so it is not rewritten on
                // a pass that carries only bit 30.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj241 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj241, obj, null);
                    }
                    else {
                        // The caption is parked for obj241 while it is null.
                        obj241TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled(global::System.Boolean obj, int phase) {
                // The hurricane-force wind warning state goes to obj242 under the three-bit mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj242 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj242, obj);
                    }
                    else {
                        // The obj242 switch state is kept aside while the element is null.
                        obj242IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWarningButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWarningButtonText(global::System.String obj, int phase) {
                // The obj242 caption uses the two-bit mask. For example, phase 1 enters, while
                // phase 0x40000000 gives 0 and returns.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj242 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj242, obj, null);
                    }
                    else {
                        // The caption is stored for obj242 instead of being discarded.
                        obj242TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled(global::System.Boolean obj, int phase) {
                // The hurricane local-statement flag targets obj243, which also takes its caption
                // from the next method.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj243 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj243, obj);
                    }
                    else {
                        // The obj243 state is deferred while the element is null.
                        obj243IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneLocalStatementButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneLocalStatementButtonText(global::System.String obj, int phase) {
                // This is the caption path for obj243, gated on bits 0 and 31.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj243 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj243, obj, null);
                    }
                    else {
                        // The obj243 caption is held in its own deferred field.
                        obj243TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled(global::System.Boolean obj, int phase) {
                // The hurricane watch flag targets obj244.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj244 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj244, obj);
                    }
                    else {
                        // The obj244 state waits in obj244IsOnDeferredValue.
                        obj244IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWatchButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneWatchButtonText(global::System.String obj, int phase) {
                // The hurricane watch caption for obj244 runs only when bit 0 or bit 31 is set.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj244 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj244, obj, null);
                    }
                    else {
                        // The obj244 caption is parked while the element is null.
                        obj244TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled(global::System.Boolean obj, int phase) {
                // The hurricane warning flag targets obj245 under the three-bit mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj245 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj245, obj);
                    }
                    else {
                        // The obj245 switch state is stored while the element is null.
                        obj245IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled(global::System.Boolean obj, int phase) {
                // The extreme wind warning flag targets obj246, which also receives a caption from
                // the next method.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj246 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj246, obj);
                    }
                    else {
                        // The obj246 state is held until the element is non-null.
                        obj246IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeWindWarningButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeWindWarningButtonText(global::System.String obj, int phase) {
                // The extreme wind warning caption for obj246 uses the two-bit caption mask.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj246 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj246, obj, null);
                    }
                    else {
                        // The obj246 caption is kept in its own deferred field.
                        obj246TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.FloodCoastalAlerts obj, int phase) {
                // The new FloodCoastal object, null included, is handed to bindingsTracking on
                // every call, before the null and phase checks. The listener update therefore
                // never depends on the phase mask.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal(obj);
                // A null obj or a non-matching phase stops the fan-out. For example, with obj null
                // and phase 1, no flood or coastal control is updated and each keeps its last
                // value. 'is not null' is checked first, so no property is read from a null
                // object.
                if (obj is not null && (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    // Thirty-two property reads follow, each passed with the unchanged phase to
                    // its own Update method, which applies its own mask. All of those methods use
                    // the same three bits as this test, so each one reached from here runs its
                    // body.
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    // SelectionText is a string, yet its method uses the three-bit mask like the
                    // switches. It is refreshed on a bit-30 pass, whereas the localized captions
                    // are not.
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_SelectionText(obj.SelectionText, phase);
                    // Each alert flag from this point is read straight off obj and handed on. Any
                    // caption methods are not called from here, so captions change only when they
                    // are invoked separately.
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiInformationStatementEnabled(obj.IsTsunamiInformationStatementEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiAdvisoryEnabled(obj.IsTsunamiAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWatchEnabled(obj.IsTsunamiWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWarningEnabled(obj.IsTsunamiWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsRipCurrentStatementEnabled(obj.IsRipCurrentStatementEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsMarineWeatherStatementEnabled(obj.IsMarineWeatherStatementEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodStatementEnabled(obj.IsLakeshoreFloodStatementEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodAdvisoryEnabled(obj.IsLakeshoreFloodAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWatchEnabled(obj.IsLakeshoreFloodWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWarningEnabled(obj.IsLakeshoreFloodWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHighSurfAdvisoryEnabled(obj.IsHighSurfAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHighSurfWarningEnabled(obj.IsHighSurfWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFreezingSprayAdvisoryEnabled(obj.IsFreezingSprayAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWatchEnabled(obj.IsHeavyFreezingSprayWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWarningEnabled(obj.IsHeavyFreezingSprayWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodStatementEnabled(obj.IsFloodStatementEnabled, phase);
                    // The areal and plain flood variants are separate properties routed to
                    // separate Update methods, so each drives its own element.
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodAdvisoryEnabled(obj.IsArealFloodAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodAdvisoryEnabled(obj.IsFloodAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodWatchEnabled(obj.IsArealFloodWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodWatchEnabled(obj.IsFloodWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodWarningEnabled(obj.IsArealFloodWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodWarningEnabled(obj.IsFloodWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFLashFloodWatchEnabled(obj.IsFLashFloodWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFlashFloodWarningEnabled(obj.IsFlashFloodWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastFloodStatementEnabled(obj.IsCoastFloodStatementEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastalFloodAdvisoryEnabled(obj.IsCoastalFloodAdvisoryEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastalFloodWatchEnabled(obj.IsCoastalFloodWatchEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastFloodWarningEnabled(obj.IsCoastFloodWarningEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsBriskWindAdvisorEnabled(obj.IsBriskWindAdvisorEnabled, phase);
                    this.Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsBeachHazardEnabled(obj.IsBeachHazardEnabled, phase);
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_AreAnyEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_AreAnyEnabled(global::System.Boolean obj, int phase) {
                // AreAnyEnabled drives the IsOn of obj248. Unlike the per-alert methods, there is
                // no null test or deferred field, so the value goes to the setter with obj248 as
                // it stands.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj248, obj);
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_SelectionText
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_SelectionText(global::System.String obj, int phase) {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    // SelectionText lands on MiddleText of the same obj248 element, so that one
                    // toggle shows both the group's on/off state and the selection summary.
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj248, obj, null);
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcHeadToggleButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FcHeadToggleButtonText(global::System.String obj, int phase) {
                // This is the localized caption for obj248, under the bits 0 and 31 mask. Together
                // with the two methods above, obj248 gets IsOn, MiddleText and Text from three
                // separate methods with no deferral.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj248, obj, null);
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiInformationStatementEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiInformationStatementEnabled(global::System.Boolean obj, int phase) {
                // The tsunami information statement flag targets obj250, which also receives a
                // caption from the next method.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj250 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj250, obj);
                    }
                    else {
                        // The obj250 state is stored while the element is null.
                        obj250IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiInformationStatementButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TsunamiInformationStatementButtonText(global::System.String obj, int phase) {
                // The obj250 caption is refreshed on bits 0 and 31 only.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj250 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj250, obj, null);
                    }
                    else {
                        // The obj250 caption waits in its own deferred field.
                        obj250TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiAdvisoryEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiAdvisoryEnabled(global::System.Boolean obj, int phase) {
                // The tsunami advisory flag targets obj251 under the three-bit mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj251 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj251, obj);
                    }
                    else {
                        // The obj251 state is deferred while the element is null.
                        obj251IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWatchEnabled(global::System.Boolean obj, int phase) {
                // The tsunami watch flag targets obj252.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj252 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj252, obj);
                    }
                    else {
                        // The obj252 state is held until the element exists.
                        obj252IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsTsunamiWarningEnabled(global::System.Boolean obj, int phase) {
                // The tsunami warning flag targets obj253.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj253 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj253, obj);
                    }
                    else {
                        // The obj253 state is stored instead of applied while the element is null.
                        obj253IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsRipCurrentStatementEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsRipCurrentStatementEnabled(global::System.Boolean obj, int phase) {
                // The rip-current statement flag targets obj254, which also takes its caption from
                // the next method.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj254 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj254, obj);
                    }
                    else {
                        // The obj254 state is parked in obj254IsOnDeferredValue.
                        obj254IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RipCurrentStatementButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RipCurrentStatementButtonText(global::System.String obj, int phase) {
                // The obj254 caption skips a phase of 0x40000000, since that bit is not in the
                // caption mask.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj254 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj254, obj, null);
                    }
                    else {
                        // The obj254 caption is held while the element is null.
                        obj254TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsMarineWeatherStatementEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsMarineWeatherStatementEnabled(global::System.Boolean obj, int phase) {
                // The marine weather statement flag targets obj255.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj255 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj255, obj);
                    }
                    else {
                        // The obj255 state is deferred while the element is null.
                        obj255IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineWeatherStatementButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineWeatherStatementButtonText(global::System.String obj, int phase) {
                // The obj255 caption runs on bit 0 or bit 31.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj255 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj255, obj, null);
                    }
                    else {
                        // The obj255 caption is kept in its own field.
                        obj255TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodStatementEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodStatementEnabled(global::System.Boolean obj, int phase) {
                // The lakeshore flood statement flag targets obj256.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj256 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj256, obj);
                    }
                    else {
                        // The obj256 state is held while the element is null.
                        obj256IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodStatementButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodStatementButtonText(global::System.String obj, int phase) {
                // The obj256 caption uses the two-bit mask.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj256 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj256, obj, null);
                    }
                    else {
                        // The obj256 caption is parked.
                        obj256TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodAdvisoryEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodAdvisoryEnabled(global::System.Boolean obj, int phase) {
                // The lakeshore flood advisory flag targets obj257.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj257 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj257, obj);
                    }
                    else {
                        // The obj257 state is deferred.
                        obj257IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodAdvisoryButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodAdvisoryButtonText(global::System.String obj, int phase) {
                // The obj257 caption runs only on bits 0 and 31.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj257 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj257, obj, null);
                    }
                    else {
                        // The obj257 caption is kept until the element exists.
                        obj257TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWatchEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWatchEnabled(global::System.Boolean obj, int phase) {
                // The lakeshore flood watch flag targets obj258.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj258 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj258, obj);
                    }
                    else {
                        // The obj258 state is held while the element is null.
                        obj258IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWatchButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWatchButtonText(global::System.String obj, int phase) {
                // The obj258 caption uses the two-bit mask.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj258 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj258, obj, null);
                    }
                    else {
                        // The obj258 caption is parked in its own deferred field.
                        obj258TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWarningEnabled
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsLakeshoreFloodWarningEnabled(global::System.Boolean obj, int phase) {
                // The lakeshore flood warning flag targets obj259, the last element handled here.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0) {
                    if (obj259 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj259, obj);
                    }
                    else {
                        // The obj259 state is deferred while the element is null.
                        obj259IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWarningButtonText
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeshoreFloodWarningButtonText(global::System.String obj, int phase) {
                // The obj259 caption follows the same bits 0 and 31 rule as every localized
                // caption.
                if ((phase & ((1 << 0) | (1 << 31))) != 0) {
                    if (obj259 != null) {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj259, obj, null);
                    }
                    else {
                        // The obj259 caption waits in obj259TextDeferredValue, apart from its
                        // switch state.
                        obj259TextDeferredValue = obj;
                    }
                }
            }
        }
    }
}


#pragma warning restore 0169
