/*
 * Pushes values from the view model's NWS special and marine alert settings, and from localized
 * title strings, onto toggle-button elements held in the fields obj157 to obj182. Every Update_
 * method takes a new value and a phase bit mask, and it acts only when the phase shares a bit with
 * that method's own mask. Most per-toggle methods then either call a XamlBindingSetters setter for
 * IsOn or Text, or, while the target field is null, store the value in the matching DeferredValue
 * field. The Marine method fans out: it hands the MarineAlert group to bindingsTracking, then
 * passes each property of a non-null group, with the same phase, to the per-toggle methods.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::LanviTix.WinUI.Presentation;
    using global::LanviTix.WinUI.Presentation.Controls;
    using global::LanviTix.WinUI.Presentation.Controls.Blade;
    using global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::System.Runtime.InteropServices;



    /// <summary>
    /// WeatherAlertSettingsContent.
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTExposedType(typeof(WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private partial class WeatherAlertSettingsContent_obj1_Bindings:
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Copies IsEvacuationImmediateEnabled onto obj157's IsOn when the phase passes the
            /// mask, or keeps it in obj157IsOnDeferredValue while obj157 is still null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEvacuationImmediateEnabled(bool obj, int phase)
            {
                // The mask is bits 0, 30 and 31. Because 1 << 31 is int.MinValue the mask is
                // negative, but & still compares bit by bit. Example: phase 1 gives 1 & mask = 1,
                // so the update runs. Phase 4 gives 0, and the method returns without touching
                // anything.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // Unsafe.As does no type check or conversion, so this condition in effect only
                    // asks whether obj157 is null. It cannot throw for an object of another type.
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj157) != null)
                    {
                        // Every IsOn update in this class goes through this one XamlBindingSetters
                        // method, so any change to how IsOn is written is made there once for all
                        // toggles.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj157, obj);
                    }
                    else
                    {
                        // With obj157 null the bool is stored, not dropped. A second call before
                        // obj157 is set overwrites it, so only the latest value is held.
                        obj157IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Writes the localized evacuation-immediate label to obj157's Text. The mask leaves
            /// out bit 30. Example: phase 1 &lt;&lt; 30 makes the IsOn method above run (1 &lt;&lt;
            /// 30 &amp; mask = 1 &lt;&lt; 30), but it gives 0 here, so the label is not rewritten
            /// in that phase.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EvacuationImmediateButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj157) != null)
                    {
                        // Null is passed as the setter's third argument, as in every Text and
                        // MiddleText call in this class.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj157, obj, null);
                    }
                    else
                    {
                        // The label, which may itself be null, waits in obj157TextDeferredValue.
                        // This is separate from the IsOn deferral, so each property keeps its own
                        // pending value.
                        obj157TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Drives obj158's IsOn from IsEarthquakeWarningEnabled. The earthquake-warning label
            /// method below targets the same obj158, so both properties defer while that one field
            /// is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsEarthquakeWarningEnabled(bool obj, int phase)
            {
                // Example: phase (1 << 31) | 8 ANDed with the mask leaves 1 << 31, which is
                // non-zero, so the flag is pushed even though bit 3 is set too.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj158) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj158, obj);
                    }
                    else
                    {
                        obj158IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj158's Text to the localized earthquake-warning label. A phase such as 2 or 1
            /// &lt;&lt; 30, whose bits miss both 0 and 31, leaves it unchanged.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_EarthquakeWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj158) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj158, obj, null);
                    }
                    else
                    {
                        obj158TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Follows the same steps for IsWindAdvisoryEnabled on obj159: mask test, null test,
            /// then either the IsOn setter or obj159IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsWindAdvisoryEnabled(bool obj, int phase)
            {
                // Example: phase 3 (bits 0 and 1) gives 3 & mask = 1, so the update runs. The
                // extra bit 1 is simply ignored.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj159) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj159, obj);
                    }
                    else
                    {
                        obj159IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj159's Text to the wind-advisory label. Phase 0 fails this mask and every
            /// other mask in the class, so an update with no bits set changes nothing anywhere.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj159) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj159, obj, null);
                    }
                    else
                    {
                        obj159TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsSpecialWeatherAdvisoryEnabled to obj160's IsOn. Nothing compares the new
            /// bool to the current one, so a passing phase rewrites IsOn even when the value is
            /// unchanged.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsSpecialWeatherAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj160) != null)
                    {
                        // When obj160 exists the setter is called directly, and
                        // obj160IsOnDeferredValue is not touched, so any older pending value there
                        // stays as it was.
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj160, obj);
                    }
                    else
                    {
                        obj160IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the special-weather-advisory label on obj160's Text, or stores it in
            /// obj160TextDeferredValue while obj160 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SpecialWeatherAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj160) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj160, obj, null);
                    }
                    else
                    {
                        obj160TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsFireWeatherWatchEnabled to obj161's IsOn. The method returns nothing, so
            /// its caller cannot tell whether the value was set or deferred.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFireWeatherWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj161) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj161, obj);
                    }
                    else
                    {
                        obj161IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the fire-weather-watch label on obj161. Example: phase 1 &lt;&lt; 31 alone
            /// passes, because it equals the mask's top bit.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FireWeatherWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj161) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj161, obj, null);
                    }
                    else
                    {
                        obj161TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsRedFlagWarningEnabled to obj162's IsOn. While obj162 is null, the value
            /// goes to obj162IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsRedFlagWarningEnabled(bool obj, int phase)
            {
                // Example: phase -1 has all 32 bits set, so it passes this mask and every text
                // mask, and both obj162 methods run.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj162) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj162, obj);
                    }
                    else
                    {
                        obj162IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the red-flag-warning label on obj162. Unlike the flag method above, it does
            /// nothing for a phase of exactly 1 &lt;&lt; 30.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RedFlagWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj162) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj162, obj, null);
                    }
                    else
                    {
                        obj162TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsHighWindWatchEnabled to obj163's IsOn. The next method writes obj163's
            /// Text, and since the two write different properties and different deferred fields,
            /// neither overwrites the other.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj163) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj163, obj);
                    }
                    else
                    {
                        obj163IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the high-wind-watch label on obj163's Text, deferred in obj163TextDeferredValue
            /// while obj163 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWindWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    // This tests the same obj163 field as the IsOn method, so once obj163 is set,
                    // both kinds of update go straight to the setters.
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj163) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj163, obj, null);
                    }
                    else
                    {
                        obj163TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsHighWindWarningEnabled to obj164's IsOn, following the same mask, null-test
            /// and defer steps.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHighWindWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj164) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj164, obj);
                    }
                    else
                    {
                        obj164IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the high-wind-warning label on obj164. Example: phase (1 &lt;&lt; 30) | (1
            /// &lt;&lt; 31) ANDed with this mask leaves 1 &lt;&lt; 31, so the text does update in
            /// that combined phase.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighWindWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj164) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj164, obj, null);
                    }
                    else
                    {
                        obj164TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsHeatAdvisoryEnabled to obj165's IsOn, or to obj165IsOnDeferredValue while
            /// obj165 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsHeatAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj165) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj165, obj);
                    }
                    else
                    {
                        obj165IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the heat-advisory label on obj165's Text. It is skipped for phases that carry
            /// only bit 30.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeatAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj165) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj165, obj, null);
                    }
                    else
                    {
                        obj165TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsExtremeHeatWatchEnabled to obj166's IsOn, using the three-bit mask shared
            /// by every flag method here.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj166) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj166, obj);
                    }
                    else
                    {
                        obj166IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the extreme-heat-watch label on obj166, or keeps it in obj166TextDeferredValue
            /// while obj166 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ExtremeHeatWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj166) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj166, obj, null);
                    }
                    else
                    {
                        obj166TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsExtremeHeatWarningEnabled to obj167's IsOn. While obj167 is null, the bool
            /// waits in obj167IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsExtremeHeatWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj167) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj167, obj);
                    }
                    else
                    {
                        obj167IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsFreezingFogAdvisoryEnabled to obj168's IsOn, with the same deferral rule
            /// keyed on obj168 being null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsFreezingFogAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj168) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj168, obj);
                    }
                    else
                    {
                        obj168IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the freezing-fog-advisory label on obj168's Text. Example: phase 1 passes (1
            /// &amp; mask = 1), and phase 1 &lt;&lt; 30 does not.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingFogAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj168) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj168, obj, null);
                    }
                    else
                    {
                        obj168TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsDenseFogAdvisoryEnabled to obj169's IsOn, or to obj169IsOnDeferredValue
            /// while obj169 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Special_IsDenseFogAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj169) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj169, obj);
                    }
                    else
                    {
                        obj169IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the dense-fog-advisory label on obj169's Text, deferred in
            /// obj169TextDeferredValue while obj169 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DenseFogAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj169) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj169, obj, null);
                    }
                    else
                    {
                        obj169TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Receives the whole MarineAlert group. It first passes the group to
            /// bindingsTracking's UpdateChildListeners. Then, for a non-null group and a passing
            /// phase, it reads each property once and hands it, with the same phase, to the
            /// matching per-toggle method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.MarineAlert obj, int phase)
            {
                // This call comes before the null check, so it also runs when obj is null. What it
                // does with null is decided inside bindingsTracking.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Nws_Marine(obj);
                // A null group skips every property update, so the toggles and deferred fields
                // keep whatever they last received.
                if (obj != null)
                {
                    // The outer mask is the same three bits used by the flag methods. Example:
                    // phase 1 << 30 passes here and again inside each flag method it calls, so all
                    // marine flags and the summary text refresh together.
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        // AreAnyEnabled and SelectionText are read through the
                        // MapAndPushAlertGroupBase type, and both go to the group toggle obj171.
                        // The calls after them feed the per-alert toggles obj173 onward.
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_AreAnyEnabled(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).AreAnyEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_SelectionText(((global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.MapAndPushAlertGroupBase)obj).SelectionText, phase);
                        // The remaining flags are read from obj in this fixed order, from storm
                        // watch to gale warning. Each getter is read once per dispatch, and each
                        // result is passed on with the unchanged phase.
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWatchEnabled(obj.IsStormWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWarningEnabled(obj.IsStormWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(obj.IsSpecialMarineWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(obj.IsSmallCraftAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(obj.IsMarineDenseSmokeAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(obj.IsMarineDenseFogAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(obj.IsMarineAshfallAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(obj.IsMarineAshfallWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(obj.IsLowWaterAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(obj.IsLakeWindAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(obj.IsHazardousSeasWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(obj.IsHazardousSeasWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWatchEnabled(obj.IsGaleWatchEnabled, phase);
                        Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsGaleWarningEnabled(obj.IsGaleWarningEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Sets the marine group toggle obj171's IsOn from AreAnyEnabled. There is no null test
            /// and no deferred field, so the value always goes straight to the setter once the
            /// phase passes.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj171, obj);
                }
            }
            /// <summary>
            /// Writes SelectionText into obj171's MiddleText. It uses the three-bit mask, so a
            /// phase of 1 &lt;&lt; 30 refreshes this summary text along with the group switch.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_SelectionText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj171, obj, null);
                }
            }
            /// <summary>
            /// Sets obj171's Text to the localized marine label. Its mask is bits 0 and 31 only, so
            /// it is not part of a 1 &lt;&lt; 30 refresh. Like the two methods above, it calls the
            /// setter without testing obj171.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj171, obj, null);
                }
            }
            /// <summary>
            /// Passes IsStormWatchEnabled to obj173's IsOn, or stores it in obj173IsOnDeferredValue
            /// while obj173 is null. The Marine dispatch calls this with the group's phase.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj173) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj173, obj);
                    }
                    else
                    {
                        // Example: if the dispatch runs with phase 1 while obj173 is null, this
                        // field receives the flag and the toggle itself is untouched.
                        obj173IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the storm-watch label on obj173. This method is not called by the Marine
            /// dispatch; it reacts to the localized string on its own.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj173) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj173, obj, null);
                    }
                    else
                    {
                        // The pending label for obj173 is kept apart from obj173IsOnDeferredValue,
                        // so deferring the text does not disturb a pending IsOn value.
                        obj173TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsStormWarningEnabled to obj174's IsOn, with deferral while obj174 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsStormWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj174) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj174, obj);
                    }
                    else
                    {
                        obj174IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the storm-warning label on obj174's Text, or stores it in
            /// obj174TextDeferredValue while obj174 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj174) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj174, obj, null);
                    }
                    else
                    {
                        obj174TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsSpecialMarineWarningEnabled to obj175's IsOn, or to obj175IsOnDeferredValue
            /// while obj175 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj175) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj175, obj);
                    }
                    else
                    {
                        obj175IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsSmallCraftAdvisoryEnabled to obj176's IsOn, following the same mask and
            /// null-test steps as the other marine flags.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj176) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj176, obj);
                    }
                    else
                    {
                        obj176IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the small-craft-advisory label on obj176. Example: phase 2 gives 2 &amp; mask =
            /// 0, so nothing is written or deferred.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmallCraftAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj176) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj176, obj, null);
                    }
                    else
                    {
                        obj176TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsMarineDenseSmokeAdvisoryEnabled to obj177's IsOn, or to
            /// obj177IsOnDeferredValue while obj177 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj177) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj177, obj);
                    }
                    else
                    {
                        obj177IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the marine dense-smoke label on obj177's Text, deferred while obj177 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseSmokeAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj177) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj177, obj, null);
                    }
                    else
                    {
                        obj177TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsMarineDenseFogAdvisoryEnabled to obj178's IsOn. This method is distinct
            /// from the non-marine dense-fog method that targets obj169.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj178) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj178, obj);
                    }
                    else
                    {
                        obj178IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the marine dense-fog label on obj178. The mask is bits 0 and 31, like every
            /// Text method in this class.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseFogAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj178) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj178, obj, null);
                    }
                    else
                    {
                        obj178TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsMarineAshfallAdvisoryEnabled to obj179's IsOn, or to
            /// obj179IsOnDeferredValue while obj179 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj179) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj179, obj);
                    }
                    else
                    {
                        obj179IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the marine ashfall-advisory label on obj179's Text, deferred while obj179 is
            /// null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj179) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj179, obj, null);
                    }
                    else
                    {
                        obj179TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsMarineAshfallWarningEnabled to obj180's IsOn. The advisory and warning
            /// flags go to separate toggles, obj179 and obj180.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj180) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj180, obj);
                    }
                    else
                    {
                        obj180IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the marine ashfall-warning label on obj180. A phase of 1 &lt;&lt; 30 alone
            /// leaves it unchanged.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj180) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj180, obj, null);
                    }
                    else
                    {
                        obj180TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsLowWaterAdvisoryEnabled to obj181's IsOn, or to obj181IsOnDeferredValue
            /// while obj181 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj181) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj181, obj);
                    }
                    else
                    {
                        obj181IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the low-water-advisory label on obj181's Text, deferred while obj181 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowWaterAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj181) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj181, obj, null);
                    }
                    else
                    {
                        obj181TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Passes IsLakeWindAdvisoryEnabled to obj182's IsOn. While obj182 is null, the latest
            /// value waits in obj182IsOnDeferredValue and replaces any earlier pending one.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (global::System.Runtime.CompilerServices.Unsafe.As<global::Microsoft.UI.Xaml.Controls.UserControl>(obj182) != null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.LayerPages.WeatherAlertSettingsContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj182, obj);
                    }
                    else
                    {
                        obj182IsOnDeferredValue = obj;
                    }
                }
            }
        }
    }
}
