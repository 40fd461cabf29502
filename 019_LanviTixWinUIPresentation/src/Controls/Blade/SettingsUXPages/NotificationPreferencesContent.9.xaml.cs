/*
 * Moves values from the view model's notification settings and from localized strings into the
 * toggle buttons and one text block of the notification preferences page, with one small update
 * method per bound value. Each method tests the incoming phase against a bit mask and, on a match,
 * writes the value through the shared XamlBindingSetters; many toggles park the value in a
 * DeferredValue field while their element field is still null. A flag method and a label method
 * usually share one target toggle, such as obj260, one setting IsOn and the other Text. The
 * ThunderTornado method takes a whole alert group, refreshes child listeners through
 * bindingsTracking, then hands each group property to its single-value method. View-model updaters
 * accept phase bit 30 as well as bits 31 and 0, while localized-text updaters accept only bits 31
 * and 0.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{ 
    /// <summary>
    /// NotificationPreferencesContent
    /// </summary>
    public sealed partial class NotificationPreferencesContent : 
        Microsoft.UI.Xaml.Controls.UserControl,
        Microsoft.UI.Xaml.Markup.IComponentConnector,
        IBladeContent<NotificationPreferencesPageVM>,
        System.ComponentModel.INotifyPropertyChanged
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class NotificationPreferencesContent_obj1_Bindings : Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {

            /// <summary>
            /// Sets the IsOn state of toggle obj260 from the high surf advisory flag. The mask (1
            /// &lt;&lt; 31) | (1 &lt;&lt; 30) | (1 &lt;&lt; 0) equals 0xC0000001, which is negative
            /// as an int because bit 31 is the sign bit. The test passes when phase shares any of
            /// those three bits: phase 1 passes, phase 2 fails and phase 1 &lt;&lt; 30 passes.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHighSurfAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    // Until obj260 is assigned the setter is not called, and the flag goes into
                    // obj260IsOnDeferredValue. Each new call overwrites that field, so only the
                    // most recent flag is held.
                    if (this.obj260 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj260, obj); 
                    }
                    else
                    {
                        this.obj260IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Supplies the label of the same toggle obj260 that the method above switches on or
            /// off. Its mask, 0x80000001, lacks bit 30. A phase of exactly 1 &lt;&lt; 30
            /// (1073741824) therefore yields zero here and leaves the label unchanged, even though
            /// the IsOn method acts on that phase.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighSurfAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj260 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj260, obj, null); 
                    }
                    else
                    {
                        // The label waits in its own field, obj260TextDeferredValue, apart from
                        // the IsOn deferral. A pending label and a pending flag for one toggle
                        // therefore never overwrite each other.
                        this.obj260TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Uses the same gate and deferral as obj260, aimed at obj261 for the high surf warning
            /// flag. A false value still reaches the setter, because only the phase test decides
            /// whether anything is written.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHighSurfWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj261 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj261, obj); 
                    }
                    else
                    {
                        this.obj261IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj261. Any negative phase passes this test because a negative int has bit
            /// 31 set; phase -1, for instance, has every bit set and reaches the setter or the
            /// deferred field.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HighSurfWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj261 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj261, obj, null); 
                    }
                    else
                    {
                        this.obj261TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Drives obj262 from the freezing spray advisory flag. Phase 3 (bits 0 and 1) passes
            /// because bit 0 alone is enough. Phase 6 (bits 1 and 2) matches none of the mask bits,
            /// so the method returns without touching obj262 or its deferred field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFreezingSprayAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj262 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj262, obj); 
                    }
                    else
                    {
                        this.obj262IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Freezing spray advisory label for obj262. When the phase test fails, neither the
            /// element nor obj262TextDeferredValue changes, so any label deferred earlier stays as
            /// it was.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FreezingSprayAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj262 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj262, obj, null); 
                    }
                    else
                    {
                        this.obj262TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// obj263 takes the heavy freezing spray watch flag. This method and the label method
            /// below are the only two that write obj263 in this listing.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj263 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj263, obj); 
                    }
                    else
                    {
                        this.obj263IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Heavy freezing spray watch label, written into obj263 or, while obj263 is null, into
            /// obj263TextDeferredValue. The string is passed on as received; this method makes no
            /// check on the text itself, including null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyFreezingSprayWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj263 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj263, obj, null); 
                    }
                    else
                    {
                        this.obj263TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Heavy freezing spray warning flag for obj264. The phase check comes before the null
            /// check, so a call with a failing phase leaves obj264IsOnDeferredValue alone even when
            /// obj264 is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsHeavyFreezingSprayWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj264 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj264, obj); 
                    }
                    else
                    {
                        this.obj264IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj264. Each method of a pair tests the element on its own. If obj264
            /// becomes assigned between the two calls, the flag can reach the element while the
            /// label stays deferred, or the reverse.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_HeavyFreezingSprayWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj264 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj264, obj, null); 
                    }
                    else
                    {
                        this.obj264TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood statement flag, bound to obj265. Apart from the target element field and its
            /// two deferred-value fields, these per-toggle methods keep no state of their own.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodStatementEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj265 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj265, obj); 
                    }
                    else
                    {
                        this.obj265IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood statement label for obj265, gated by the two-bit mask 0x80000001. With phase 1
            /// &lt;&lt; 30 the flag method above writes but this one does not.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodStatementButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj265 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj265, obj, null); 
                    }
                    else
                    {
                        this.obj265TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Areal flood advisory flag to obj266. A repeated call with the same value writes it
            /// again; nothing here compares against the current IsOn state.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj266 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj266, obj); 
                    }
                    else
                    {
                        this.obj266IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj266, following the same null-or-defer split as the other label methods.
            /// Only obj266TextDeferredValue is touched on the deferred path.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj266 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj266, obj, null); 
                    }
                    else
                    {
                        this.obj266TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood advisory flag to obj267. This is distinct from the areal flood advisory above,
            /// which targets obj266.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj267 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj267, obj); 
                    }
                    else
                    {
                        this.obj267IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj267. For phase 0x80000000 the masked value is nonzero, so the text is
            /// applied or deferred.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj267 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj267, obj, null); 
                    }
                    else
                    {
                        this.obj267TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Areal flood watch flag, routed to obj268 or to obj268IsOnDeferredValue while obj268
            /// is null.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj268 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj268, obj); 
                    }
                    else
                    {
                        this.obj268IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Areal flood watch label for obj268. It reaches the same element as the flag above
            /// through the separate Text setter.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj268 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj268, obj, null); 
                    }
                    else
                    {
                        this.obj268TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood watch flag for obj269. Phase 0x40000001 passes here on both bit 30 and bit 0.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj269 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj269, obj); 
                    }
                    else
                    {
                        this.obj269IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood watch label for obj269. Phase 0x40000001 also passes here, on bit 0 alone,
            /// although bit 30 plays no part in this mask.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj269 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj269, obj, null); 
                    }
                    else
                    {
                        this.obj269TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Areal flood warning flag to obj270. Phase 0x40000000 is accepted here, unlike in the
            /// label method that follows.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsArealFloodWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj270 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj270, obj); 
                    }
                    else
                    {
                        this.obj270IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Areal flood warning label for obj270. Phase 0x40000000 masks to zero, so nothing is
            /// written or deferred.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_ArealFloodWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj270 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj270, obj, null); 
                    }
                    else
                    {
                        this.obj270TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood warning flag to obj271. This is one of several warning toggles; its neighbours
            /// in the list use obj270 and obj272 as targets.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFloodWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj271 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj271, obj); 
                    }
                    else
                    {
                        this.obj271IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flood warning label for obj271, stored in obj271TextDeferredValue whenever obj271
            /// has not been assigned yet.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FloodWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj271 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj271, obj, null); 
                    }
                    else
                    {
                        this.obj271TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj272 from IsFLashFloodWatchEnabled, the flash flood watch flag as the view
            /// model names it.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFLashFloodWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj272 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj272, obj); 
                    }
                    else
                    {
                        this.obj272IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj272. The pairing with the flag above comes from the shared target
            /// field, not from matching names.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFloodWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj272 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj272, obj, null); 
                    }
                    else
                    {
                        this.obj272TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flash flood warning flag to obj273. Its deferral field, obj273IsOnDeferredValue, is
            /// written only on the null branch.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsFlashFloodWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj273 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj273, obj); 
                    }
                    else
                    {
                        this.obj273IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Flash flood warning label for obj273. A failing phase keeps both the element text
            /// and obj273TextDeferredValue unchanged.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_FlashFloodWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj273 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj273, obj, null); 
                    }
                    else
                    {
                        this.obj273TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj274 from IsCoastFloodStatementEnabled, whose label comes from
            /// CoastalFloodStatementButtonText below.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastFloodStatementEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj274 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj274, obj); 
                    }
                    else
                    {
                        this.obj274IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj274, taken from the CoastalFloodStatementButtonText string.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodStatementButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj274 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj274, obj, null); 
                    }
                    else
                    {
                        this.obj274TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Coastal flood advisory flag to obj275, with the same three-bit gate as every other
            /// Enabled method in this listing.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastalFloodAdvisoryEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj275 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj275, obj); 
                    }
                    else
                    {
                        this.obj275IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Coastal flood advisory label for obj275, gated by the two-bit mask used by every
            /// localized-text method here.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj275 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj275, obj, null); 
                    }
                    else
                    {
                        this.obj275TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Coastal flood watch flag to obj276. When obj276 is null, the value is kept in
            /// obj276IsOnDeferredValue instead of reaching the setter.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastalFloodWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj276 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj276, obj); 
                    }
                    else
                    {
                        this.obj276IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Coastal flood watch label for obj276.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodWatchButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj276 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj276, obj, null); 
                    }
                    else
                    {
                        this.obj276TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// IsCoastFloodWarningEnabled feeds obj277, whose label is set from
            /// CoastalFloodWarningButtonText.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsCoastFloodWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj277 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj277, obj); 
                    }
                    else
                    {
                        this.obj277IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj277, applied directly or deferred in obj277TextDeferredValue.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_CoastalFloodWarningButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj277 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj277, obj, null); 
                    }
                    else
                    {
                        this.obj277TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj278 from IsBriskWindAdvisorEnabled, paired with the
            /// BriskWindAdvisoryButtonText label.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsBriskWindAdvisorEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj278 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj278, obj); 
                    }
                    else
                    {
                        this.obj278IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj278. Phase 1 reaches the setter whenever obj278 is assigned.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_BriskWindAdvisoryButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj278 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj278, obj, null); 
                    }
                    else
                    {
                        this.obj278TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// obj279 takes its IsOn state from IsBeachHazardEnabled. It is the last FloodCoastal
            /// flag in this listing.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_FloodCoastal_IsBeachHazardEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj279 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj279, obj); 
                    }
                    else
                    {
                        this.obj279IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Fc1stToggleButtonText is written as the label of obj279, the toggle whose IsOn comes
            /// from IsBeachHazardEnabled.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_Fc1stToggleButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj279 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj279, obj, null); 
                    }
                    else
                    {
                        this.obj279TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Takes a whole ThunderTornado alert group and, for a matching phase, passes its
            /// AreAnyEnabled, SelectionText and four alert flags to their single-value methods. The
            /// group's localized labels are not among these calls; they arrive through their own
            /// methods.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(global::LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Nws.ThunderTornadoAlerts obj, int phase)
            {
                // The listener refresh runs before the null check, so it receives the new group
                // even when the group is null. Only the fan-out below depends on obj being
                // non-null.
                this.bindingsTracking.UpdateChildListeners_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado(obj);
                // With a null group none of the six child methods runs, so obj281 and obj283
                // through obj286 keep whatever values they last received.
                if (obj != null)
                {

                    // The group uses the same three-bit mask as its six children, so the
                    // children's own phase tests pass whenever they are reached from here.
                    if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                    {
                        // AreAnyEnabled and SelectionText both land on obj281, one as IsOn and the
                        // other as MiddleText, so the group's summary toggle reflects the whole
                        // set.
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_AreAnyEnabled(obj.AreAnyEnabled, phase);
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_SelectionText(obj.SelectionText, phase);
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(obj.IsTornadoWatchEnabled, phase);
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(obj.IsTornadoWarningEnabled, phase);
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(obj.IsThunderStormWatchEnabled, phase);
                        this.Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(obj.IsThunderStormWarningEnabled, phase);
                    }
                }
            }
            /// <summary>
            /// Writes AreAnyEnabled straight into obj281's IsOn. Unlike the per-alert toggles, it
            /// has no null test and no deferred field.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_AreAnyEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj281, obj); 
                }
            }
            /// <summary>
            /// SelectionText goes to MiddleText of obj281, not to Text. Though it is a string, it
            /// keeps the three-bit mask with bit 30 because it comes from the view model rather
            /// than from localized strings.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_SelectionText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_MiddleText(this.obj281, obj, null); 
                }
            }
            /// <summary>
            /// Tornado watch flag to obj283. Its label comes from TtLastToggleButtonText in the
            /// next method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj283 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj283, obj); 
                    }
                    else
                    {
                        this.obj283IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Label for obj283, taken from TtLastToggleButtonText, with the two-bit gate and
            /// obj283TextDeferredValue as the fallback.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_TtLastToggleButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj283 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj283, obj, null); 
                    }
                    else
                    {
                        this.obj283TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Tornado warning flag to obj284. No label method in this listing writes obj284, so
            /// only its IsOn state is set here.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsTornadoWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj284 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj284, obj); 
                    }
                    else
                    {
                        this.obj284IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Thunderstorm watch flag to obj285. Like obj284, it has only an IsOn updater in this
            /// listing.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWatchEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj285 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj285, obj); 
                    }
                    else
                    {
                        this.obj285IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Thunderstorm warning flag to obj286. It is the last of the four ThunderTornado alert
            /// toggles fed by the group method.
            /// </summary>
            private void Update_ViewModel_SettingsManager_PushAlerts_Nws_ThunderTornado_IsThunderStormWarningEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 30) | (1 << 0))) != 0)
                {
                    if (this.obj286 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_IsOn(this.obj286, obj); 
                    }
                    else
                    {
                        this.obj286IsOnDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Tt1stToggleButtonText becomes the label of obj286, deferred in
            /// obj286TextDeferredValue while obj286 is null.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Alerttitles_Tt1stToggleButtonText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if (this.obj286 is not null)
                    {
                        global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_LanviTixToggleButton_Text(this.obj286, obj, null); 
                    }
                    else
                    {
                        this.obj286TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the Text of obj287, a TextBlock rather than a toggle, from the
            /// CycloneFormationTextBlockText string. It uses the two-bit mask and writes directly,
            /// with no null test or deferred field.
            /// </summary>
            private void Update_LanviTix_Languages_Localized_Presentation_Notificationpreferencespage_CycloneFormationTextBlockText(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    global::LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.NotificationPreferencesContent.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj287, obj, null); 
                }
            }
        };
    }
}
