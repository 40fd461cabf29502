namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics;
    using global::Windows.UI.Xaml;
    using global::System.Windows.Input;
    using global::Windows.UI.Xaml.Media;
    using global::Windows.UI.Xaml.Controls;
    using global::Windows.ApplicationModel.Resources.Core;
    using global::Windows.UI.Xaml.Controls.Primitives;
    using global::Windows.UI.Xaml.Shapes;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Automation.Peers;
    using global::Microsoft.UI.Xaml.Markup;
    /// <summary>
    /// NotificationPreferencesContent
    /// </summary>
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// NotificationPreferencesContent_obj1_Bindings
        /// </summary>
        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            // Update methods for each path node used in binding steps.
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_SelectionText(string obj, int phase)
            {
                // Puts the marine summary text into MiddleText of obj181. This runs on change
                // notifications as well as on the first pass, so the summary follows the saved
                // settings as they change.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Updating property MiddleText for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj181, obj, null);
                }
            }
            /// <summary>
            /// The marine label is set only on the first or an unphased pass. DATA_CHANGED is not
            /// in the mask, so a later change to the localized text does not reach obj181 through
            /// this path.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineButtonText(string obj, int phase)
            {
                // There is no null check here, so obj181 must exist before this runs. The
                // deferred-value fallback is used only for the switches that may load later.
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj181, obj, null);
                }
            }
            /// <summary>
            /// Keeps the marine storm watch switch in step with the saved setting. If obj183 is not
            /// loaded yet, only the latest value is kept. Each new call overwrites the deferred
            /// field, so older values are lost and the switch gets the last one when it loads.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj183 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj183, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj183IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label paths leave out DATA_CHANGED, so a label is written on the first or an
            /// unphased pass only. If the switch is not loaded yet, the text waits in the deferred
            /// field until load.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj183 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj183, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj183TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Same rule as the other marine switches: the value is applied now when obj184 exists.
            /// Otherwise the last value is kept for load, and a later value replaces an earlier
            /// unapplied one.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsStormWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj184 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj184, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj184IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The label for obj184 follows the deferred rule too. A null string is stored and
            /// applied like any other value.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_StormWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj184 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj184, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj184TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Only the IsOn state is fed on this path for obj185. No label update for obj185
            /// appears among these methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSpecialMarineWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj185 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj185, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj185IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Saved small craft advisory state goes to obj186. The deferred field holds the value
            /// until the switch exists.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsSmallCraftAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj186 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj186, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj186IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The small craft advisory label goes to obj186 on the first pass only.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_SmallCraftAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj186 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj186, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj186TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The marine dense smoke switch is obj187. It is a different switch from the air
            /// group's dense smoke switch obj203, and the two are fed from separate settings.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseSmokeAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj187 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj187, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj187IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// This label for obj187 is kept apart from the air group's dense smoke label on
            /// obj203.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseSmokeAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj187 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj187, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj187TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The marine dense fog setting is kept in step with obj188, or deferred until that
            /// switch loads.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineDenseFogAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj188 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj188, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj188IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The dense fog label for obj188 is written on the first or an unphased pass only.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineDenseFogAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj188 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj188, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj188TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The marine ashfall advisory is obj189. It is separate from the air group's ashfall
            /// advisory on obj206.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj189 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj189, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj189IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The label for obj189 comes from its own marine resource and is not shared with
            /// obj206.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj189 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj189, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj189TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The marine ashfall warning is obj190. It is separate from the air group's ashfall
            /// warning on obj207.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsMarineAshfallWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj190 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj190, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj190IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The label for obj190 is set once, or deferred until the switch loads.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_MarineAshfallWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj190 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj190, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj190TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The low water advisory setting is kept in step with obj191, or deferred until load.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLowWaterAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj191 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj191, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj191IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The low water label goes to obj191 on the first or an unphased pass only.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LowWaterAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj191 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj191, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj191TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The lake wind advisory setting goes to obj192, using the same present-or-deferred
            /// rule.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsLakeWindAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj192 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj192, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj192IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The lake wind label for obj192 uses the same deferral as the switch state.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_LakeWindAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj192 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj192, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj192TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The hazardous seas watch setting goes to obj193. Watch and warning are two separate
            /// switches.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj193 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj193, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj193IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The hazardous seas watch label for obj193.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj193 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj193, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj193TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The hazardous seas warning setting goes to obj194, separate from the watch on
            /// obj193.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsHazardousSeasWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj194 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj194, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj194IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The hazardous seas warning label for obj194.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HazardousSeasWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj194 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj194, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj194TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The gale watch setting goes to obj195, or is deferred until that switch loads.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj195 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj195, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj195IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The gale watch label for obj195 is written on the first or an unphased pass only.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj195 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj195, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj195TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The gale warning setting goes to obj196, separate from the gale watch on obj195.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_Marine_IsGaleWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj196 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj196, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj196IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The gale warning label for obj196.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_GaleWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj196 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj196, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj196TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Takes a new AirDustSmokeAlerts object and pushes each of its values to the air, dust
            /// and smoke switches. Child listeners are rewired first, before the null check.
            /// Because of that, a null object still detaches the listeners from the previous
            /// instance, and later changes on the old object stop reaching this view. When obj is
            /// null, no switch is touched and every switch keeps its last shown value.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.AirDustSmokeAlerts obj, int phase)
            {
                // This must run before the reads below. Otherwise a property change raised on the
                // new object while it is being read would have no listener, and that switch would
                // go stale.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke(obj);
                // A null group means there is nothing to read. The switches are left as they are,
                // not cleared.
                if (obj != null)
                {
                    // Bit 0, NOT_PHASED and DATA_CHANGED together cover the first pass, an
                    // unphased refresh and a change notification. Any one of them is enough for
                    // the reads below to run.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // The overall switch and its summary text are fed before the single alert
                        // switches. All reads happen within one call, so each pass shows the state
                        // of a single object.
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_AreAnyEnabled(obj.AreAnyEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_SelectionText(obj.SelectionText, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirQualityAlertEnabled(obj.IsAirQualityAlertEnabled, phase);
                    }
                    // This tests the same mask as the block above, so both blocks always run
                    // together, or neither does.
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(obj.IsDustAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(obj.IsDuststormWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(obj.IsDenseSmokeAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(obj.IsBlowingDustAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(obj.IsBlowingDustWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(obj.IsAshfallAdvisoryEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(obj.IsAshfallWarningEnabled, phase);
                        Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(obj.IsAirStagnationAdvisoryEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Shows on the group switch whether any air, dust or smoke alert is enabled. The value
            /// comes straight from AreAnyEnabled on the settings object.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_AreAnyEnabled(bool obj, int phase)
            {
                // This has no null check on obj198, unlike the deferred switches. obj198 must
                // already exist whenever this path fires.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj198, obj);
                }
            }
            /// <summary>
            /// Puts the group summary into MiddleText of obj198, next to the group switch. A null
            /// string is passed through as it is.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_SelectionText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Updating property MiddleText for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                    XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(obj198, obj, null);
                }
            }
            /// <summary>
            /// The air quality alert state goes to obj200. If obj200 is not loaded, the value waits
            /// in obj200IsOnDeferredValue, and only the last one is kept.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirQualityAlertEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj200 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj200, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj200IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// One text is written to two switches, obj200 and obj201. Each switch is checked and
            /// deferred on its own, so one can be loaded while the other is still waiting.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DustAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj200 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj200, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj200TextDeferredValue = obj;
                    }
                    // If dependency object is present, update the property.
                    if(obj201 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj201, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj201TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The dust advisory state goes to obj201. Its label arrives through the method above,
            /// which also sets obj200.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDustAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj201 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj201, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj201IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The duststorm warning state goes to obj202. No label update for obj202 appears among
            /// these methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDuststormWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj202 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj202, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj202IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The air group's dense smoke state goes to obj203, or is deferred until that switch
            /// loads.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsDenseSmokeAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj203 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj203, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj203IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The dense smoke label for obj203 is set only on the first or an unphased pass.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_DenseSmokeAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj203 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj203, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj203TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The blowing dust advisory state goes to obj204, separate from the warning on obj205.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj204 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj204, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj204IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The blowing dust advisory label for obj204.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj204 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj204, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj204TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The blowing dust warning state goes to obj205.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsBlowingDustWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj205 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj205, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj205IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The blowing dust warning label for obj205.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BlowingDustWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj205 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj205, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj205TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The air group's ashfall advisory goes to obj206. The marine ashfall advisory is
            /// handled on obj189.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj206 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj206, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj206IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The ashfall advisory label for obj206.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj206 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj206, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj206TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The air group's ashfall warning goes to obj207. The marine ashfall warning is
            /// handled on obj190.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAshfallWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj207 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj207, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj207IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The ashfall warning label for obj207.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AshfallWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj207 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj207, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj207TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The air stagnation advisory goes to obj208, or is deferred until that switch loads.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_AirDustSmoke_IsAirStagnationAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj208 != null)
                    {
                        // Updating property IsOn for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(obj208, obj);
                    }
                    else
                    {
                        // Else, keep it told as a deferred bool and set it later when dependency object is loaded.
                        obj208IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// The resource name is used as spelled. The text goes to obj208 on the first or an
            /// unphased pass only.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_AirStagnationAdvisorButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // If dependency object is present, update the property.
                    if(obj208 != null)
                    {
                        // Updating property Text for LanviTix.WinUI.Presentation.Controls.LanviTixToggleButton
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(obj208, obj, null);
                    }
                    else
                    {
                        // Else, keep it told as a deferred string and set it later when dependency object is loaded.
                        obj208TextDeferredValue = obj;
                    }
                }
            }
        }
    }
}
