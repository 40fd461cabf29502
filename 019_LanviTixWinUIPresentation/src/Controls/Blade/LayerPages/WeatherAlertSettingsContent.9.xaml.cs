/*
 * Pushes values from the page's view model and from localized string resources into the toggle
 * buttons and one text block of a weather alert settings page, with one update method per bound
 * property. Object-level methods, such as the Fr thunder/severe handler and the De handler with
 * its three sub-groups, first hand the new object to bindingsTracking. Then, only when the object
 * is non-null and the phase passes the settings mask, they read each property and pass it down to
 * a leaf method. Leaf methods write one element field through XamlBindingSetters: group toggles
 * get IsOn and MiddleText from AreAnyEnabled and SelectionText, and child toggles get IsOn from
 * their own flag and Text from a localized string. Child toggle fields can be null when a value
 * arrives, so their leaves park the value in a matching DeferredValue field instead of calling the
 * setter. Settings values and localized text are gated by two different masks, so a given phase
 * value can pass one test and fail the other.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Controls;
using LanviTix.WinUI.Presentation.Contracts;
using LanviTix.WinUI.Presentation.Localizer;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Weather;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;
using WinRT.Interop;
using Microsoft.UI.Xaml.Markup;
using wuxm = global::Microsoft.UI.Xaml.Markup;
using wuxo = global::Microsoft.UI.Xaml.Media;
using wuxd = global::Microsoft.UI.Xaml.Data;
using wuxc = global::Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_AttributionsWinRTTypeDetails))]
    public sealed partial class WeatherAlertSettingsContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.WeatherAlertSettingsPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.LanviTix_WinUI_PresentationVtableClasses.LanviTix_WinUI_Presentation_Controls_Blade_LayerPages_TemperatureSettingsPage_TemperatureSettingsPage_obj1_BindingsWinRTTypeDetails))]
        private partial class WeatherAlertSettingsContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IWeatherAlertSettingsContent_Bindings
        {
            /// <summary>
            /// Entry point for the French thunder/severe alert settings object; every property read
            /// from it ends up on the Fr group toggle obj33 or on its child toggles obj35 and
            /// obj36.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Fr.FrThunderSevereAlerts obj, int phase)
            {
                // Runs before the null and phase test, so the tracking helper is handed every new
                // value of this property, null included, and not only values that lead to element
                // updates.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere(obj);
                // The phase is tested with a bitwise AND against the settings mask. As a worked
                // case, -1073741823 has bits 0, 30 and 31 set, and the localized-text mask
                // -2147483647 has bits 0 and 31. A phase of 1 therefore passes both tests, while a
                // phase with only bit 30 set passes this test alone. A null object skips all four
                // property reads, so the elements keep whatever values they last received.
                if (obj is not null && (phase & -1073741823) != 0)
                {
                    // AreAnyEnabled and SelectionText both target the same group toggle, obj33, as
                    // its IsOn state and its MiddleText; the two calls after them feed the child
                    // toggles.
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrWindEnabled(obj.IsFrWindEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrThunderstormEnabled(obj.IsFrThunderstormEnabled, phase);
                }
            }
            /// <summary>
            /// Group-level switch state for the Fr thunder/severe block; obj33 is written directly
            /// here, with no null check and no deferred field, unlike the child toggles further
            /// down.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_AreAnyEnabled(bool obj, int phase)
            {
                // A phase of 0 gives 0 for any mask, so such a call changes nothing on the
                // element.
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj33, obj);
                }
            }
            /// <summary>
            /// Summary text for the group, placed in the toggle's MiddleText slot rather than its
            /// main Text; the third argument to the setter is passed as null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_SelectionText(string obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj33, obj, null);
                }
            }
            /// <summary>
            /// One localized title feeds three group toggles at once, obj33, obj56 and obj131, so a
            /// change to this string relabels all three together. It is gated by the localized-text
            /// mask rather than the settings mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormSevereButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj33, obj, null);
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj56, obj, null);
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj131, obj, null);
                }
            }
            /// <summary>
            /// Leaf for the Fr wind child toggle obj35; its state comes from IsFrWindEnabled on the
            /// Fr thunder/severe object.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrWindEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    // Child toggles can still be null when an update arrives. In that case the
                    // setter is skipped and the value is parked in obj35IsOnDeferredValue, so the
                    // latest state is kept instead of dropped.
                    if (obj35 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj35, obj);
                        // Returning here leaves obj35IsOnDeferredValue untouched; only the null
                        // branch ever writes the deferred field.
                        return;
                    }
                    obj35IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Start of the localized path that labels obj35. It walks Controls, then
            /// Forecastviewmodel, then Wind, with a null check at each level, so a missing resource
            /// group stops the walk without touching the element.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Controls(global::LanviTix.Languages.Localized.ControlsResources obj, int phase)
            {
                if (obj is not null && (phase & -2147483647) != 0)
                {
                    Update_LanviTix_Languages_Localized_Controls_Forecastviewmodel(obj.Forecastviewmodel, phase);
                }
            }
            /// <summary>
            /// Middle step of that walk; it only forwards the Wind string and binds nothing itself.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Controls_Forecastviewmodel(global::LanviTix.Languages.Localized.ControlsResources.ForecastviewmodelResources obj, int phase)
            {
                if (obj is not null && (phase & -2147483647) != 0)
                {
                    Update_LanviTix_Languages_Localized_Controls_Forecastviewmodel_Wind(obj.Wind, phase);
                }
            }
            /// <summary>
            /// The Wind string from the forecast resources, not an alert title, becomes the Text of
            /// the Fr wind child toggle. The same null-or-defer rule as the IsOn leaf applies, with
            /// obj35TextDeferredValue as the store.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Controls_Forecastviewmodel_Wind(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj35 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj35, obj, null);
                        return;
                    }
                    // IsOn and Text of one toggle have separate deferred fields, so a pending
                    // state and a pending label can both be held for obj35 at the same time.
                    obj35TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Thunderstorm child of the Fr group, obj36. For example, if IsFrThunderstormEnabled
            /// is true while obj36 is null, obj36IsOnDeferredValue becomes true and no setter call
            /// happens.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_Fr_ThunderSevere_IsFrThunderstormEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj36 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj36, obj);
                        return;
                    }
                    obj36IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj36, taken from the alert titles and gated by the localized mask, so the
            /// state and the label of this toggle arrive through different update paths.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThunderstormText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj36 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj36, obj, null);
                        return;
                    }
                    obj36TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Sets a plain TextBlock, obj37, rather than a toggle. There is no deferral here, so
            /// obj37 is written directly whenever the localized mask matches.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DwdweatheralertsButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj37, obj, null);
                }
            }
            /// <summary>
            /// German alert settings are split into three groups, each with its own handler. The De
            /// object itself drives no element; it only fans out to the sub-handlers.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeAlerts obj, int phase)
            {
                // As in the Fr handler, tracking is updated before the null check, so the helper
                // sees the new De object or null even when nothing below runs.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_De(obj);
                if (obj is not null && (phase & -1073741823) != 0)
                {
                    // The order is fixed: Special, then WinterSnowFreeze, then ThunderSevere. Each
                    // sub-handler repeats its own tracking, null and phase checks, so a null
                    // sub-object stops only its own group.
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special(obj.Special, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze(obj.WinterSnowFreeze, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere(obj.ThunderSevere, phase);
                }
            }
            /// <summary>
            /// Special group: group toggle obj39 and child toggles obj41 to obj44 for heat, UV, fog
            /// and wind.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeSpecialAlerts obj, int phase)
            {
                // Called for every value of Special, including null, ahead of the guard below.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_De_Special(obj);
                if (obj is not null && (phase & -1073741823) != 0)
                {
                    // Group state and summary go to obj39 first, then the four child flags follow
                    // in the order of their element numbers.
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeHeatEnabled(obj.IsDeHeatEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeUVEnabled(obj.IsDeUVEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeFogEnabled(obj.IsDeFogEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeWindEnabled(obj.IsDeWindEnabled, phase);
                }
            }
            /// <summary>
            /// Written straight into obj39 with no null check, the same as the other group toggles
            /// obj33, obj46 and obj56.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj39, obj);
                }
            }
            /// <summary>
            /// MiddleText of obj39 carries the group's SelectionText, while its IsOn comes from
            /// AreAnyEnabled in the method above.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_SelectionText(string obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj39, obj, null);
                }
            }
            /// <summary>
            /// Heat child toggle obj41; while obj41 is null the value waits in
            /// obj41IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeHeatEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj41 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj41, obj);
                        return;
                    }
                    obj41IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Text side of obj41, paired with the IsOn leaf above but driven by the localized
            /// mask; its deferred store is obj41TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeatEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj41 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj41, obj, null);
                        return;
                    }
                    obj41TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// UV child toggle obj42, following the same null-or-defer rule with
            /// obj42IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeUVEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj42 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj42, obj);
                        return;
                    }
                    obj42IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj42 from the high UV alert title; it is deferred into
            /// obj42TextDeferredValue while the element is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighUvEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj42 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj42, obj, null);
                        return;
                    }
                    obj42TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Fog child toggle obj43; its state is parked in obj43IsOnDeferredValue when the
            /// element field is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeFogEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj43 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj43, obj);
                        return;
                    }
                    obj43IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj43 from the fog alert title, with obj43TextDeferredValue as the
            /// fallback store.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FogEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj43 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj43, obj, null);
                        return;
                    }
                    obj43TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Wind child toggle obj44 of the De Special group, separate from the Fr wind toggle
            /// obj35.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_Special_IsDeWindEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj44 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj44, obj);
                        return;
                    }
                    obj44IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// The De wind toggle takes its label from the wind alert title, whereas the Fr wind
            /// toggle obj35 is labelled from the forecast resources' Wind string.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_WindEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj44 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj44, obj, null);
                        return;
                    }
                    obj44TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Winter group: group toggle obj46 and seven child toggles, obj48 through obj54, for
            /// thaw, rime ice, black ice, slipperiness, frost, snowdrift and snowfall.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeWinterSnowFreezeAlerts obj, int phase)
            {
                // Tracking sees each new WinterSnowFreeze object before the null and phase guard.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze(obj);
                if (obj is not null && (phase & -1073741823) != 0)
                {
                    // All nine reads come from the same obj, first the two group values for obj46
                    // and then the seven child flags in element order obj48 to obj54.
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeThawEnabled(obj.IsDeThawEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeRimeIceEnabled(obj.IsDeRimeIceEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeBlackIceEnabled(obj.IsDeBlackIceEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSlipperinessEnabled(obj.IsDeSlipperinessEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeFrostEnabled(obj.IsDeFrostEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSnowdriftEnabled(obj.IsDeSnowdriftEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSnowfallEnabled(obj.IsDeSnowfallEnabled, phase);
                }
            }
            /// <summary>
            /// obj46 is set directly, with no deferral, like the other group toggles.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj46, obj);
                }
            }
            /// <summary>
            /// Group summary for the winter block, written into obj46's MiddleText.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_SelectionText(string obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj46, obj, null);
                }
            }
            /// <summary>
            /// Thaw child toggle obj48; a null element means the flag is kept in
            /// obj48IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeThawEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj48 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj48, obj);
                        return;
                    }
                    obj48IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj48 from the thaw alert title, deferred into obj48TextDeferredValue
            /// while obj48 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ThawEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj48 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj48, obj, null);
                        return;
                    }
                    obj48TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Rime ice child toggle obj49, with obj49IsOnDeferredValue as its fallback.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeRimeIceEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj49 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj49, obj);
                        return;
                    }
                    obj49IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj49, gated by the localized mask and deferred into
            /// obj49TextDeferredValue when needed.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RimeIceEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj49 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj49, obj, null);
                        return;
                    }
                    obj49TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Black ice child toggle obj50; same null-or-defer rule, using obj50IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeBlackIceEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj50 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj50, obj);
                        return;
                    }
                    obj50IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj50 from the black ice alert title, with obj50TextDeferredValue as its
            /// store.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlackIceEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj50 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj50, obj, null);
                        return;
                    }
                    obj50TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Slipperiness child toggle obj51, deferring into obj51IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSlipperinessEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj51 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj51, obj);
                        return;
                    }
                    obj51IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj51; a null element sends the string to obj51TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SlipperinessEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj51 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj51, obj, null);
                        return;
                    }
                    obj51TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Frost child toggle obj52, with obj52IsOnDeferredValue as its fallback.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeFrostEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj52 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj52, obj);
                        return;
                    }
                    obj52IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj52 from the frost alert title, deferred into obj52TextDeferredValue
            /// while obj52 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FrostEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj52 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj52, obj, null);
                        return;
                    }
                    obj52TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Snowdrift child toggle obj53; its state is parked in obj53IsOnDeferredValue when the
            /// element is missing.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSnowdriftEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj53 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj53, obj);
                        return;
                    }
                    obj53IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj53, following the same localized-mask gate and deferral.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowdriftEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj53 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj53, obj, null);
                        return;
                    }
                    obj53TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Snowfall child toggle obj54, the last of the seven winter children, deferring into
            /// obj54IsOnDeferredValue.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_WinterSnowFreeze_IsDeSnowfallEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj54 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj54, obj);
                        return;
                    }
                    obj54IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj54 from the snowfall alert title, with obj54TextDeferredValue as the
            /// store.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SnowfallEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj54 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj54, obj, null);
                        return;
                    }
                    obj54TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// De thunder/severe group: group toggle obj56 and child toggles obj58 for hail, obj59
            /// for rain and obj60 for tornado, plus a thunderstorm flag read from the same object.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.De.DeThunderSevereAlerts obj, int phase)
            {
                // As in the other handlers, tracking is handed every DeThunderSevere value, null
                // included, before the guard.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere(obj);
                if (obj is not null && (phase & -1073741823) != 0)
                {
                    // obj56 gets its IsOn and MiddleText here, but its Text comes from the shared
                    // ThunderstormSevereButtonText update that also labels obj33 and obj131.
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_AreAnyEnabled(obj.AreAnyEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_SelectionText(obj.SelectionText, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeHailEnabled(obj.IsDeHailEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeRainEnabled(obj.IsDeRainEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeTornadoEnabled(obj.IsDeTornadoEnabled, phase);
                    this.Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeThunderstormEnabled(obj.IsDeThunderstormEnabled, phase);
                }
            }
            /// <summary>
            /// Group switch state for obj56, written directly without a null check.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj56, obj);
                }
            }
            /// <summary>
            /// Group summary for the De thunder/severe block, placed in obj56's MiddleText.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_SelectionText(string obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj56, obj, null);
                }
            }
            /// <summary>
            /// Hail child toggle obj58; the flag waits in obj58IsOnDeferredValue while obj58 is
            /// null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeHailEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj58 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj58, obj);
                        return;
                    }
                    obj58IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj58 from the hail alert title, deferred into obj58TextDeferredValue when
            /// needed.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HailEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj58 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj58, obj, null);
                        return;
                    }
                    obj58TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Rain child toggle obj59, with obj59IsOnDeferredValue as its fallback.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeRainEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj59 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj59, obj);
                        return;
                    }
                    obj59IsOnDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Label for obj59, gated by the localized mask and deferred into
            /// obj59TextDeferredValue while obj59 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_RainEventButtonText(string obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    if (obj59 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj59, obj, null);
                        return;
                    }
                    obj59TextDeferredValue = obj;
                    return;
                }
            }
            /// <summary>
            /// Tornado child toggle obj60; a null element means the value is kept in
            /// obj60IsOnDeferredValue rather than passed to the setter.
            /// </summary>
            private void Update_ViewModel_SettingsManager_MapAlerts_De_ThunderSevere_IsDeTornadoEnabled(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    if (obj60 is not null)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj60, obj);
                        return;
                    }
                    obj60IsOnDeferredValue = obj;
                    return;
                }
            }
        }
    }
}
