/*
 * Copies alert-setting flags from the view model and localized title strings onto toggle-button
 * targets held in numbered fields of this bindings object. Each Update method first tests the
 * phase bitmask it receives against its own mask, then either writes the value through a
 * XamlBindingSetters helper or, if its target field is still null, stores the value in a matching
 * deferred field. Flag writes set IsOn and accept DataContextChangedPhase, while localized label
 * writes set Text and accept only bit 0 or NotPhased. The HurricaneTropical method handles one
 * settings group as a whole: it refreshes child listeners, then passes the group summary and
 * twelve per-alert flags to their own Update methods.
 */
#pragma warning disable
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Writes a localized label into the Text of the toggle in obj207. The mask holds bit 0
            /// and NotPhased but not DataContextChangedPhase, so a call whose phase carries only
            /// the data-context flag does nothing unless that flag shares a bit with NotPhased.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ColdWeatherAdvisorButtonText(global::System.String obj, int phase)
            {
                // Worked case: phase 1 gives 1 & (1 | NotPhased) = 1, which is nonzero, so the
                // label is applied.
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The target field can still be null when a value arrives. This test
                        // chooses between writing the value now and parking it.
                        if (obj207 is not null)
                        {
                            // Every label write in this file passes null as the third setter
                            // argument.
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj207, obj, null);
                        }
                        else
                        {
                            // Only the latest label is kept. A second call made before obj207
                            // exists replaces the earlier value in this field.
                            obj207TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of the toggle in obj208 from a boolean on the winter group. Unlike the
            /// label methods, the mask includes DataContextChangedPhase, so a phase carrying that
            /// flag refreshes the switch.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWatchEnabled(System.Boolean obj, int phase)
            {
                // Worked case: a phase carrying DataContextChangedPhase passes this test, but the
                // same phase is rejected by the label method for obj208, which lacks that flag in
                // its mask.
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        if (obj208 is not null)
                        {
                            // The boolean goes straight to the IsOn setter with no extra argument,
                            // unlike the Text setter.
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj208, obj);
                        }
                        else
                        {
                            // Each target has its own IsOn and Text deferred fields, so a parked
                            // flag and a parked label for obj208 cannot overwrite each other.
                            obj208IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj208, the same toggle whose IsOn is set just above. The two
            /// methods run independently, each with its own phase mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindChillWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // If obj208 is null, the string goes to obj208TextDeferredValue rather
                        // than being dropped.
                        if (obj208 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj208, obj, null);
                        }
                        else
                        {
                            obj208TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the switch state of obj209 from the wind-chill-warning flag, using the wider
            /// mask that includes the data-context phase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsWindChillWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The null test protects the setter call from a target that is not yet
                        // available.
                        if (obj209 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj209, obj);
                        }
                        else
                        {
                            // A parked false is stored like true. The field holds whichever
                            // boolean came last.
                            obj209IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj209, the target whose IsOn is set by the method above, using
            /// the narrower mask without DataContextChangedPhase.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindChillWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // Same defer-or-write choice as the other label methods, applied to
                        // obj209.
                        if (obj209 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj209, obj, null);
                        }
                        else
                        {
                            obj209TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj210 from the snow-squall-warning flag. No method in this file writes
            /// a label to obj210.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsSnowSquallWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // If obj210 is null, the flag is kept in obj210IsOnDeferredValue.
                        if (obj210 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj210, obj);
                        }
                        else
                        {
                            obj210IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj211 from the lake-effect-snow flag. The mask accepts phase bit 0,
            /// NotPhased or DataContextChangedPhase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsLakeEffectSnowWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // Writes only when obj211 exists. Otherwise the value goes to the deferred
                        // field below.
                        if (obj211 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj211, obj);
                        }
                        else
                        {
                            obj211IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj211. Because its mask lacks DataContextChangedPhase, this label
            /// is not rewritten on a data-context-only phase, while the IsOn of the same toggle is.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeEffectSnowWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The target test mirrors the IsOn method for obj211, so both properties
                        // use the same defer-or-write rule.
                        if (obj211 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj211, obj, null);
                        }
                        else
                        {
                            obj211TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj212 from the ice-storm-warning flag. Example: if phase is 1, the
            /// flag is written or parked; if phase shares no bit with the mask, the call leaves
            /// obj212 untouched.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsIceStormWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A non-null obj212 gets the value immediately.
                        if (obj212 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj212, obj);
                        }
                        else
                        {
                            obj212IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj212 from the localized ice-storm text, using the mask of bit 0
            /// and NotPhased.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_IceStormWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // When obj212 is missing, the text is held in obj212TextDeferredValue.
                        if (obj212 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj212, obj, null);
                        }
                        else
                        {
                            obj212TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj213 from the hard-freeze-watch flag, accepting the data-context
            /// phase as well as bit 0 and NotPhased.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // Guarding on obj213 keeps the setter from receiving a null target.
                        if (obj213 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj213, obj);
                        }
                        else
                        {
                            obj213IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj213, the toggle also driven by the hard-freeze-watch flag
            /// above.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HardFreezeWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The deferred text is stored separately from the deferred IsOn, so
                        // setting one never clears the other.
                        if (obj213 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj213, obj, null);
                        }
                        else
                        {
                            obj213TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj214 from the hard-freeze-warning flag. Apart from the target and the
            /// deferred field, it matches the other flag methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsHardFreezeWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // When obj214 is present, the value is applied at once; no state beyond
                        // the deferred field is touched.
                        if (obj214 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj214, obj);
                        }
                        else
                        {
                            obj214IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj214 from localized hard-freeze-warning wording, under the
            /// narrower mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HardFreezeWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // If obj214 is null, the string is placed in obj214TextDeferredValue.
                        if (obj214 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj214, obj, null);
                        }
                        else
                        {
                            obj214TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj215 from the frost-advisory flag. No label method targets obj215 in
            /// this file.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFrostAdvisoryEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The value is either written to obj215 or kept in
                        // obj215IsOnDeferredValue, never both.
                        if (obj215 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj215, obj);
                        }
                        else
                        {
                            obj215IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj216 from the freeze-watch flag, with the mask that includes
            /// DataContextChangedPhase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // obj216 also receives a label from the method that follows, so this null
                        // test and that one track the same target.
                        if (obj216 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj216, obj);
                        }
                        else
                        {
                            obj216IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj216. A call with phase NotPhased passes the test, because
            /// NotPhased is part of the mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezeWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The localized text is applied only when obj216 exists.
                        if (obj216 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj216, obj, null);
                        }
                        else
                        {
                            obj216TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj217 from the freeze-warning flag.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsFreezeWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A null obj217 sends the flag to its deferred field instead of the
                        // setter.
                        if (obj217 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj217, obj);
                        }
                        else
                        {
                            obj217IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj217, the toggle paired with the freeze-warning flag above.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezeWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // If obj217 is missing, the label is parked and a later label replaces it.
                        if (obj217 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj217, obj, null);
                        }
                        else
                        {
                            obj217TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj218 from the extreme-cold-watch flag, under the three-part mask.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // Only a non-null obj218 is passed to the IsOn setter.
                        if (obj218 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj218, obj);
                        }
                        else
                        {
                            obj218IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj218 from the localized extreme-cold-watch text.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeColdWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The null branch mirrors the IsOn method for obj218, so both properties
                        // wait on the same target.
                        if (obj218 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj218, obj, null);
                        }
                        else
                        {
                            obj218TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj219 from the extreme-cold-warning flag. No label write for obj219
            /// appears here.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsExtremeColdWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A missing obj219 sends the value to obj219IsOnDeferredValue.
                        if (obj219 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj219, obj);
                        }
                        else
                        {
                            obj219IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj220 from the blizzard-warning flag, under the mask that includes
            /// DataContextChangedPhase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze_IsBlizzardWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The setter is reached only when obj220 is not null.
                        if (obj220 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj220, obj);
                        }
                        else
                        {
                            obj220IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Spreads one HurricaneTropicalAlerts object across its toggles. The order is listener
            /// refresh first, then the null check, then the phase check, then fourteen calls: two
            /// for the group summary and twelve for the per-alert flags. It does not call the
            /// localized label methods, which therefore need separate calls.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.HurricaneTropicalAlerts obj, int phase)
            {
                // This call comes before the null check, so it runs even when obj is null; the
                // child updates below only run for a non-null group.
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical(obj);
                // With a null group, no flag is read and every toggle keeps its current or
                // deferred value.
                if (obj is not null)
                {
                    // The group check uses the same three-part mask as the child flag methods, so
                    // a phase rejected here is not passed to any of them.
                    if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                    {
                        // AreAnyEnabled and SelectionText are read through a cast to
                        // MapAndPushAlertGroupBase, so these two values come from the base group
                        // type, not the hurricane-specific members.
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                        // Each per-alert flag is passed with the caller's phase unchanged, and
                        // each child method repeats the same phase test before writing.
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled(obj.IsTyphoonWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled(obj.IsTyphoonWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled(obj.IsTropicalStormWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled(obj.IsTropicalStormWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled(obj.IsStormSurgeWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled(obj.IsStormSurgeWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled(obj.IsHurricaneForceWindWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled(obj.IsHurricaneForceWindWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled(obj.IsHurricaneLocalStatementEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled(obj.IsHurricaneWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled(obj.IsHurricaneWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled(obj.IsExtremeWindWarningEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj222 from the group's AreAnyEnabled value. This write has no null
            /// test and no deferred field, unlike the per-alert toggles.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_AreAnyEnabled(System.Boolean obj, int phase)
            {
                // The same three-part mask applies, so the summary switch refreshes in the
                // data-context phase together with the individual flags.
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj222, obj);
                }
            }
            /// <summary>
            /// Puts the group's SelectionText into the MiddleText of obj222, the same toggle whose
            /// IsOn shows AreAnyEnabled. Both summary values therefore appear on one control.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_SelectionText(global::System.String obj, int phase)
            {
                // When called from the group method, this check always matches, because the group
                // method already applied the same mask.
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    // Like the label setters, MiddleText is set with null as the third argument
                    // and without a deferred path.
                    WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj222, obj, null);
                }
            }
            /// <summary>
            /// Sets IsOn of obj224 from the typhoon-watch flag. It is the first per-alert toggle
            /// reached from the hurricane group method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // If obj224 is null, the value is parked instead of written.
                        if (obj224 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj224, obj);
                        }
                        else
                        {
                            obj224IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj224. Its mask lacks DataContextChangedPhase, so the group
            /// method's data-context updates leave this text alone.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // Same defer-or-write choice for the typhoon-watch label.
                        if (obj224 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj224, obj, null);
                        }
                        else
                        {
                            obj224TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj225 from the typhoon-warning flag passed by the group method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTyphoonWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // Writing needs obj225 to exist. Otherwise obj225IsOnDeferredValue takes
                        // the flag.
                        if (obj225 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj225, obj);
                        }
                        else
                        {
                            obj225IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj225 from the localized typhoon-warning string, under the mask of
            /// bit 0 and NotPhased.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TyphoonWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // A null obj225 sends the string to its deferred text field.
                        if (obj225 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj225, obj, null);
                        }
                        else
                        {
                            obj225TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj226 from the tropical-storm-watch flag. This file has no label
            /// method for obj226.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The flag reaches obj226 only when that field is set.
                        if (obj226 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj226, obj);
                        }
                        else
                        {
                            obj226IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj227 from the tropical-storm-warning flag, with the same three-part
            /// mask as the other flag methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsTropicalStormWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A missing obj227 keeps the flag in obj227IsOnDeferredValue.
                        if (obj227 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj227, obj);
                        }
                        else
                        {
                            obj227IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj228 from the storm-surge-watch flag passed by the group method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // obj228 also gets a label from the next method, so this guard and that
                        // one cover the same target.
                        if (obj228 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj228, obj);
                        }
                        else
                        {
                            obj228IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj228. Example: phase 1 applies it; a phase carrying only
            /// DataContextChangedPhase skips it unless that flag shares a bit with NotPhased.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormSurgeWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The storm-surge-watch text is written when obj228 exists and parked
                        // otherwise.
                        if (obj228 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj228, obj, null);
                        }
                        else
                        {
                            obj228TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj229 from the storm-surge-warning flag.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsStormSurgeWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A null obj229 sends the flag to the deferred field.
                        if (obj229 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj229, obj);
                        }
                        else
                        {
                            obj229IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj230 from the hurricane-force-wind-watch flag, under the mask that
            /// includes DataContextChangedPhase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The setter receives obj230 only after the null test succeeds.
                        if (obj230 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj230, obj);
                        }
                        else
                        {
                            obj230IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj230 from localized hurricane-force-wind-watch wording.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // The text waits in obj230TextDeferredValue if the target is absent.
                        if (obj230 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj230, obj, null);
                        }
                        else
                        {
                            obj230TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj231 from the hurricane-force-wind-warning flag.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneForceWindWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A missing obj231 means the boolean is kept rather than written.
                        if (obj231 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj231, obj);
                        }
                        else
                        {
                            obj231IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj231, the toggle paired with the hurricane-force-wind-warning
            /// flag.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneForceWindWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // Same null test as the IsOn method for obj231, but with its own deferred
                        // field.
                        if (obj231 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj231, obj, null);
                        }
                        else
                        {
                            obj231TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj232 from the hurricane-local-statement flag, the ninth per-alert
            /// flag in the group method's order.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneLocalStatementEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The value goes to obj232 if it exists, otherwise to
                        // obj232IsOnDeferredValue.
                        if (obj232 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj232, obj);
                        }
                        else
                        {
                            obj232IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj232 from the localized hurricane-local-statement string, under
            /// the narrower mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HurricaneLocalStatementButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // A null obj232 sends the string to its deferred text field.
                        if (obj232 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj232, obj, null);
                        }
                        else
                        {
                            obj232TextDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj233 from the hurricane-watch flag. No label method targets obj233
            /// here.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWatchEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The write happens only when obj233 is present.
                        if (obj233 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj233, obj);
                        }
                        else
                        {
                            obj233IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj234 from the hurricane-warning flag, under the three-part mask.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsHurricaneWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // A missing obj234 sends the value to its deferred IsOn field.
                        if (obj234 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj234, obj);
                        }
                        else
                        {
                            obj234IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets IsOn of obj235 from the extreme-wind-warning flag, the last flag sent by the
            /// group method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical_IsExtremeWindWarningEnabled(System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased | DataContextChangedPhase)) != 0)
                {
                    {
                        // The flag is written to obj235 only when that field exists.
                        if (obj235 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj235, obj);
                        }
                        else
                        {
                            obj235IsOnDeferredValue = obj;
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the label of obj235, the toggle whose state comes from the extreme-wind-warning
            /// flag above.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeWindWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NotPhased)) != 0)
                {
                    {
                        // When obj235 is null, the localized text is kept in
                        // obj235TextDeferredValue, and a later call replaces it.
                        if (obj235 is not null)
                        {
                            WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj235, obj, null);
                        }
                        else
                        {
                            obj235TextDeferredValue = obj;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore
