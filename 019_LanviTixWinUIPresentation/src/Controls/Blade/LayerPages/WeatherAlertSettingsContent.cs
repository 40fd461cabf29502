/*
 * Copies values from the view model's alert settings and from localized title strings onto the
 * toggle buttons and text blocks of the weather alert settings page, through a binding class
 * nested in the page's partial class. Each group updater (Oz and its ThunderStorms, Flood and Fire
 * groups, then Nws and its Special group) first hands the new object to bindingsTracking, then
 * reads each property and passes it to a leaf updater, but only if the object is non-null and the
 * phase matches. Leaf updaters test the phase bits and write through the page's shared
 * XamlBindingSetters. For per-alert toggles that can be null, they keep the value in a per-target
 * deferred field instead. View-model updaters accept DATA_CHANGED in their mask, while
 * localized-text updaters do not.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0114 // Member hides inherited member; missing override keyword
#pragma warning disable CS0659 // 'type' overrides Object.Equals(object o) but does not override Object.GetHashCode()
#pragma warning disable CS0436 // Type conflicts with imported type
#pragma warning disable CS9113 // Parameter is unread.
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>
    {
    }
    partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Writes the BomweatheralertsButtonText string into obj129 through the TextBlock Text
            /// setter. The mask here is NOT_PHASED or bit 0, without DATA_CHANGED, so a phase of 1
            /// writes the heading. A phase with none of NOT_PHASED or bit 0 set leaves it
            /// unchanged, even when DATA_CHANGED bits are present.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BomweatheralertsButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj129, obj, null);
                }
            }

            /// <summary>
            /// Entry point for the Oz settings object. bindingsTracking gets the object before the
            /// null test, so a null Oz value still reaches the listener update. After that, none of
            /// the four child updaters run, and every Oz toggle keeps whatever it last showed.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.OzAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz(obj);

                // With phase 1, the expression 1 & (NOT_PHASED | DATA_CHANGED | 1) is non-zero, so
                // the fan-out runs. The null test stops property reads on a missing Oz object.
                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Children are visited in the order ThunderStorms, Flood, Fire, then the air
                    // quality flag. Each group child repeats the same listener-then-fan-out
                    // pattern one level down, while the flag goes straight to a toggle.
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms(obj.ThunderStorms, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood(obj.Flood, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire(obj.Fire, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_IsOzAirQualityEnabled(obj.IsOzAirQualityEnabled, phase);
                }
            }
            /// <summary>
            /// Handles the ThunderStorms group, whose seven properties split into two kinds.
            /// AreAnyEnabled and SelectionText feed the group toggle obj131. The five Is...Enabled
            /// flags each feed their own toggle, obj133 to obj137. The listener refresh again comes
            /// before the null test.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.ThunderStormAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms(obj);

                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Both of these target obj131, so one ThunderStorms object refreshes the group
                    // toggle's IsOn and MiddleText together before the per-alert toggles are
                    // touched.
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_SelectionText(obj.SelectionText, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(obj.IsOzSevereWeatherWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(obj.IsOzSevereThunderstormWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(obj.IsOzSquallWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(obj.IsOzRoadWeatherAlertEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(obj.IsOzFrostWarningEnabled, phase);
                }
            }
            /// <summary>
            /// Sets obj131's IsOn from AreAnyEnabled. This write is made directly, without the null
            /// test and deferred field that the per-alert toggles below use.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj131, obj);
                }
            }

            /// <summary>
            /// SelectionText fills obj131's MiddleText, alongside the IsOn state set from
            /// AreAnyEnabled.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj131, obj, null);
                }
            }
            /// <summary>
            /// If obj133 exists, the flag goes straight to its IsOn. If not, the flag is stored in
            /// obj133IsOnDeferredValue. For example, a true arriving while obj133 is null sets the
            /// field to true with no setter call, and a later false while still null replaces it,
            /// so only the latest value is kept.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSevereWeatherWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj133 != null)
                    {
                        // The bool is passed as is; no conversion happens between the view-model
                        // flag and IsOn.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj133, obj);
                    }
                    else
                    {
                        // This is the only place this updater stores the value when obj133 is
                        // null.
                        obj133IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Gives obj133 its label text. It follows the same null-or-defer rule as its IsOn
            /// updater but uses the localized mask, which lacks DATA_CHANGED. A null obj133 sends
            /// the string to obj133TextDeferredValue instead.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereWeatherWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj133 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj133, obj, null);
                    }
                    else
                    {
                        obj133TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Severe thunderstorm flag for obj134. It is the second per-alert toggle in the
            /// ThunderStorms fan-out and is deferred into obj134IsOnDeferredValue when obj134 is
            /// null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSevereThunderstormWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj134 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj134, obj);
                    }
                    else
                    {
                        obj134IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj134, pairing with the IsOn updater above. A pass with phase 1 writes
            /// both, and each falls back to its own deferred field.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SevereThunderstormButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj134 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj134, obj, null);
                    }
                    else
                    {
                        obj134TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Squall flag for obj135. The pattern is identical: write IsOn when the toggle exists,
            /// otherwise overwrite obj135IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzSquallWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj135 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj135, obj);
                    }
                    else
                    {
                        obj135IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Road weather flag for obj136, fourth of the five ThunderStorms per-alert toggles.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzRoadWeatherAlertEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj136 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj136, obj);
                    }
                    else
                    {
                        obj136IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj136. The Text and IsOn deferred fields are separate, so each one can
            /// hold its own pending value.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RoadWeatherAlertButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj136 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj136, obj, null);
                    }
                    else
                    {
                        obj136TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Frost flag for obj137, the last ThunderStorms per-alert toggle, reached after the
            /// road weather one in the fan-out order.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_ThunderStorms_IsOzFrostWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj137 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj137, obj);
                    }
                    else
                    {
                        obj137IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj137, with the same localized phase mask and null fallback as the other
            /// per-alert labels.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj137 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj137, obj, null);
                    }
                    else
                    {
                        obj137TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Handles the Flood group, with six properties. AreAnyEnabled and SelectionText drive
            /// the group toggle obj139, and four flags drive obj141 to obj144. A null Flood object
            /// still reaches bindingsTracking, but no toggle is updated.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FloodAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz_Flood(obj);

                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Group toggle values come first, then marine wind, hazardous surf, flood
                    // watch and flood warning, in that order.
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_SelectionText(obj.SelectionText, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzMarineWindWarningEnabled(obj.IsOzMarineWindWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled(obj.IsOzHazardousSurfWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWatchEnabled(obj.IsOzFloodWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWarningEnabled(obj.IsOzFloodWarningEnabled, phase);
                }
            }
            /// <summary>
            /// Sets obj139's IsOn from the Flood group's AreAnyEnabled, written directly with no
            /// null fallback.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj139, obj);
                }
            }

            /// <summary>
            /// Puts the Flood SelectionText into obj139's MiddleText, next to the IsOn state from
            /// the updater above.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj139, obj, null);
                }
            }
            /// <summary>
            /// Marine wind flag for obj141. It is stored in obj141IsOnDeferredValue while obj141 is
            /// null, and each later call overwrites the stored value.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzMarineWindWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj141 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj141, obj);
                    }
                    else
                    {
                        obj141IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj141, taken from OzMarineWindButtonText. It is skipped on a phase that
            /// carries none of the NOT_PHASED or bit 0 bits.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_OzMarineWindButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj141 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj141, obj, null);
                    }
                    else
                    {
                        obj141TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Hazardous surf flag for obj142, second of the Flood per-alert toggles.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzHazardousSurfWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj142 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj142, obj);
                    }
                    else
                    {
                        obj142IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj142, from OzSurfWarningButtonText, deferred into
            /// obj142TextDeferredValue when obj142 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_OzSurfWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj142 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj142, obj, null);
                    }
                    else
                    {
                        obj142TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood watch flag for obj143, using the same write-or-defer rule as the other
            /// per-alert IsOn updaters.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWatchEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj143 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj143, obj);
                    }
                    else
                    {
                        obj143IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj143, from OzFloodWatchButtonText.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_OzFloodWatchButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj143 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj143, obj, null);
                    }
                    else
                    {
                        obj143TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood warning flag for obj144, the last call in the Flood fan-out.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Flood_IsOzFloodWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj144 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj144, obj);
                    }
                    else
                    {
                        obj144IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj144, from OzFloodWarningButtonText, with its own deferred Text field.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_OzFloodWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj144 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj144, obj, null);
                    }
                    else
                    {
                        obj144TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Handles the Fire group, with four properties. The group toggle obj146 gets IsOn and
            /// MiddleText, and two flags drive obj148 and obj149. The listener refresh precedes the
            /// null test, as in the other groups.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz.FireAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Oz_Fire(obj);

                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The group values are read before the two per-alert flags, the same ordering
                    // used by ThunderStorms and Flood.
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_SelectionText(obj.SelectionText, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled(obj.IsOzFireWeatherWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireBanAdviceEnabled(obj.IsOzFireBanAdviceEnabled, phase);
                }
            }
            /// <summary>
            /// Sets obj146's IsOn from the Fire group's AreAnyEnabled, written directly with no
            /// null fallback.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj146, obj);
                }
            }

            /// <summary>
            /// Fire SelectionText goes to obj146's MiddleText.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj146, obj, null);
                }
            }

            /// <summary>
            /// Also writes obj146, this time its Text. The Fire group toggle is therefore fed by
            /// three updaters: this localized one and two view-model ones. Only the view-model ones
            /// accept DATA_CHANGED in their mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj146, obj, null);
                }
            }
            /// <summary>
            /// Fire weather flag for obj148. It is held in obj148IsOnDeferredValue while obj148 is
            /// null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireWeatherWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj148 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj148, obj);
                    }
                    else
                    {
                        obj148IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj148, from FireWeatherWarningButtonText.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj148 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj148, obj, null);
                    }
                    else
                    {
                        obj148TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Fire ban advice flag for obj149, the last call in the Fire fan-out.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_Fire_IsOzFireBanAdviceEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj149 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj149, obj);
                    }
                    else
                    {
                        obj149IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj149, with the same localized mask and fallback into
            /// obj149TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireBanAdviceButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj149 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj149, obj, null);
                    }
                    else
                    {
                        obj149TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// IsOzAirQualityEnabled is a Boolean held directly on the Oz object rather than a
            /// group. It has no listener refresh of its own and goes straight to obj150's IsOn.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Oz_IsOzAirQualityEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj150, obj);
                }
            }

            /// <summary>
            /// Label for obj150, written with no null test, like the other direct writes to obj129,
            /// obj146 and obj151.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirQualityAlertButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj150, obj, null);
                }
            }

            /// <summary>
            /// Writes the NwsweatheralertsButtonText string into obj151 through the TextBlock Text
            /// setter. It uses the same localized phase mask as the other heading.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_NwsweatheralertsButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj151, obj, null);
                }
            }

            /// <summary>
            /// Entry point for the Nws settings object, following the same listener-then-fan-out
            /// pattern as Oz. A null Nws object reaches bindingsTracking but none of its seven
            /// subgroup updaters.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.NwsAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws(obj);

                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Subgroups are visited in the order Special, Marine, AirDustSmoke,
                    // WinterSnowFreeze, HurricaneTropical, FloodCoastal, then ThunderTornado. Each
                    // one gets the same phase value that came in.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special(obj.Special, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine(obj.Marine, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_AirDustSmoke(obj.AirDustSmoke, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_WinterSnowFreeze(obj.WinterSnowFreeze, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_HurricaneTropical(obj.HurricaneTropical, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_FloodCoastal(obj.FloodCoastal, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_ThunderTornado(obj.ThunderTornado, phase);
                }
            }
            /// <summary>
            /// Handles the Special group, the largest fan-out here with seventeen properties.
            /// AreAnyEnabled and SelectionText go to the group toggle obj153, and the fifteen
            /// Is...Enabled flags follow.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.SpecialAlerts obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_Special(obj);

                if (obj != null && (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // As in the Oz groups, the group toggle's two values are read first. For a
                    // non-null object in a matching phase, every listed property is read once per
                    // call.
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_SelectionText(obj.SelectionText, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsVolcanoWarningEnabled(obj.IsVolcanoWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWarningEnabled(obj.IsFireWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEvacuationImmediateEnabled(obj.IsEvacuationImmediateEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEarthquakeWarningEnabled(obj.IsEarthquakeWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsWindAdvisoryEnabled(obj.IsWindAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled(obj.IsSpecialWeatherAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWeatherWatchEnabled(obj.IsFireWeatherWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsRedFlagWarningEnabled(obj.IsRedFlagWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWatchEnabled(obj.IsHighWindWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWarningEnabled(obj.IsHighWindWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHeatAdvisoryEnabled(obj.IsHeatAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWatchEnabled(obj.IsExtremeHeatWatchEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWarningEnabled(obj.IsExtremeHeatWarningEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled(obj.IsFreezingFogAdvisoryEnabled, phase);
                    Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsDenseFogAdvisoryEnabled(obj.IsDenseFogAdvisoryEnabled, phase);
                }
            }
            /// <summary>
            /// Sets obj153's IsOn from the Special group's AreAnyEnabled, written directly.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_AreAnyEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj153, obj);
                }
            }

            /// <summary>
            /// Special SelectionText goes to obj153's MiddleText.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_SelectionText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj153, obj, null);
                }
            }
            /// <summary>
            /// Volcano flag for obj155, using the write-or-defer rule with obj155IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsVolcanoWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj155 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj155, obj);
                    }
                    else
                    {
                        obj155IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj155, from VolcanoWarningButtonText. It is deferred into
            /// obj155TextDeferredValue while obj155 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_VolcanoWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj155 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj155, obj, null);
                    }
                    else
                    {
                        obj155TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Fire warning flag for obj156, the second call in the Special fan-out.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWarningEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj156 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj156, obj);
                    }
                    else
                    {
                        obj156IsOnDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Label for obj156, from FireWarningButtonText, with the same localized mask and
            /// fallback into obj156TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWarningButtonText(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind}
                    if(obj156 != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj156, obj, null);
                    }
                    else
                    {
                        obj156TextDeferredValue = obj;
                    }
                }
            }
        }
    }
}
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
#pragma warning restore CS0114 // Member hides inherited member; missing override keyword
#pragma warning restore CS0659 // 'type' overrides Object.Equals(object o) but does not override Object.GetHashCode()
#pragma warning restore CS0436 // Type conflicts with imported type
#pragma warning restore CS9113 // Parameter is unread.
