/*
 * Copies values from the MainPageVM view model and from the localized presentation resources onto
 * the elements of the MRwBar control, with one update method for each bound property path. Parent
 * methods, such as the ones for a toolbar place, the command-bar view model or a resource group,
 * read each child property and pass it down. Leaf methods then write it to one or more element
 * fields through XamlBindingSetters. Each element write sits behind a check of the phase bit mask,
 * so a phase that carries only bit 30 reaches view-model flags but skips localized text, commands
 * and element references. Boolean flags become Visibility values through the converter looked up
 * as BoolToVisibilityConverter.
 */
namespace LanviTix.WinUI.Presentation.Controls
{
        /// <summary>
        /// MRwBar
        /// </summary>
        public sealed partial class MRwBar : global::Microsoft.UI.Xaml.Controls.UserControl, global::LanviTix.WinUI.Core.Interfaces.PageNavigation.IView<global::LanviTix.WinUI.Presentation.ViewModels.MainPageVM>, global::LanviTix.WinUI.Core.Interfaces.PageNavigation.IResourceContainer, global::System.IDisposable
        {
            private partial class MRwBar_obj1_Bindings :
                global::Microsoft.UI.Xaml.Markup.IComponentConnector,
                global::LanviTix.WinUI.Presentation.Controls.MRwBar.IMRwBar_Bindings
            {
                /// <summary>
                /// Mirrors the historical-radar flag onto three elements: the content visibility of
                /// the HistoryRadarCommandBar in obj9, and the plain Visibility of obj15 and obj54.
                /// Each line looks up the converter and converts the bool again, with Visibility as
                /// the target type. The result is unboxed by the cast, so the converter must return
                /// a boxed Visibility, or the cast throws.
                /// </summary>
                private void Update_ViewModel_IsShowingHistoricalRadar(bool obj, int phase)
                {
                    // The mask is bits 0, 30 and 31, where 1 << 31 is int.MinValue, so the mask is
                    // the int with only those three bits set. A phase of 1 or of 1 << 30 passes,
                    // while a phase of 2 gives 2 & mask = 0 and skips all three writes.
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_LanviTix_WinUI_Presentation_Controls_HistoryRadarCommandBar_CommandBarContentVisibility(obj9, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj15, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                        // Unlike the two lines above, obj54 is converted with the string "true" as
                        // the converter parameter, so whatever that converter does with a
                        // parameter applies to this element only.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj54, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), @"true", null));
                    }
                }

                /// <summary>
                /// Receives the Video toolbar place and sends its IsOnBar and IsInOverflow flags to
                /// their own update methods. Both reads sit behind the three-bit mask, so a phase
                /// holding only bit 30 still refreshes them.
                /// </summary>
                private void Update_ViewModel_Toolbar_Video(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    // The tracker gets the new place before the null check, so even a null place
                    // is handed to it.
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_Video(obj);
                    // When the place is null, neither child update runs, and the elements keep the
                    // visibility they last received.
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Video_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Video_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Shows or hides obj10 from the Video place's IsOnBar flag, after converting it to
                /// Visibility. A true flag goes through the converter, and the unboxed result is
                /// written as obj10's Visibility.
                /// </summary>
                private void Update_ViewModel_Toolbar_Video_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj10, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// Anchors the TeachingTip in obj12 to the layer toggle button by setting the tip's
                /// Target. The guard leaves out bit 30: for a phase of 1 &lt;&lt; 30, the test (1
                /// &lt;&lt; 30) &amp; (1 | 1 &lt;&lt; 31) is 0, so the target is not set again in
                /// that case.
                /// </summary>
                private void Update_layerToggleButton(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        // The button reference itself is passed, so the tip's target is whatever
                        // button object this method receives, including null.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_Target(obj12, obj, null);
                    }
                }

                /// <summary>
                /// Gives the close button of the TeachingTip in obj13 its command, which the tip
                /// runs when that button is pressed. Like the other command and element-reference
                /// updates here, it is guarded by bits 0 and 31 only.
                /// </summary>
                private void Update_ViewModel_MapTools_DismissVerticalSliceTutorialCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_CloseButtonCommand(obj13, obj, null);
                    }
                }

                /// <summary>
                /// Walks the localized resource root and passes each of its seven groups to a group
                /// method, which then reaches the single strings. A null root stops the walk at
                /// once and leaves every piece of text as it was.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation(global::LanviTix.Languages.Localized.PresentationResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // Common
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Common(obj.Common, phase);
                        }

                        // Mapdrawbar
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar(obj.Mapdrawbar, phase);
                        }

                        // Mrwbar
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar(obj.Mrwbar, phase);
                        }

                        // Mainpage
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mainpage(obj.Mainpage, phase);
                        }

                        // Blade
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Blade(obj.Blade, phase);
                        }

                        // Presetscommandbar
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Presetscommandbar(obj.Presetscommandbar, phase);
                        }

                        // Liveindicator
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Liveindicator(obj.Liveindicator, phase);
                        }

                    }
                }

                /// <summary>
                /// Passes the Dismiss and Share strings on. Dismiss reaches one element, while
                /// Share feeds three elements further down.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Common(global::LanviTix.Languages.Localized.PresentationResources.CommonResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // Dismiss
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Common_Dismiss(obj.Dismiss, phase);
                        }

                        // Share
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Common_Share(obj.Share, phase);
                        }

                    }
                }

                /// <summary>
                /// The Dismiss string becomes the close-button content of the TeachingTip in obj13.
                /// The same tip gets its close command from the MapTools view model above.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Common_Dismiss(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_CloseButtonContent(obj13, obj, null);
                    }
                }

                /// <summary>
                /// Opens or closes the TeachingTip in obj13 to match the flag. Bit 30 is in this
                /// guard, so unlike the tip's text, this write also runs for a phase holding only
                /// bit 30.
                /// </summary>
                private void Update_ViewModel_MapTools_IsVerticalSliceTutorialOpen(bool obj, int phase)
                {
                    // IsOpen
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        // This setter call takes no third argument, unlike the text and command
                        // setters for the same tip.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_IsOpen(obj13, obj);
                    }
                }

                /// <summary>
                /// Does not work out the placement here. It stores the Invoke delegate in
                /// PendingFunctionBindings under the function's own name, to be called later.
                /// </summary>
                private void Update_M_VerticalSliceTutorialPlacement_3525230341(int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        // The key is the method's fixed name, so each pass under a matching phase
                        // assigns to the same entry rather than keying a new one.
                        PendingFunctionBindings["M_VerticalSliceTutorialPlacement_3525230341"] = this.Invoke_M_VerticalSliceTutorialPlacement_3525230341;
                    }
                }

                /// <summary>
                /// Sends the seven drawing-bar strings on. Three of them fill the tutorial
                /// TeachingTip in obj13 and its toggle in obj14. One labels the draw toggle in
                /// obj31, and the others go to methods for the remaining buttons.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar(global::LanviTix.Languages.Localized.PresentationResources.MapdrawbarResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // VerticalSliceTutorialText
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceTutorialText(obj.VerticalSliceTutorialText, phase);
                        }

                        // VerticalSliceToggleButtonTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceToggleButtonTooltip(obj.VerticalSliceToggleButtonTooltip, phase);
                        }

                        // VerticalSliceTutorialDontShowAgain
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceTutorialDontShowAgain(obj.VerticalSliceTutorialDontShowAgain, phase);
                        }

                        // DrawToolToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_DrawToolToggleButtonLabel(obj.DrawToolToggleButtonLabel, phase);
                        }

                        // RangeToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_RangeToggleButtonLabel(obj.RangeToggleButtonLabel, phase);
                        }

                        // InspectorToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_InspectorToggleButtonLabel(obj.InspectorToggleButtonLabel, phase);
                        }

                        // VerticalSliceToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceToggleButtonLabel(obj.VerticalSliceToggleButtonLabel, phase);
                        }

                    }
                }

                /// <summary>
                /// The tutorial text becomes the Subtitle of the TeachingTip in obj13. The title
                /// comes from the toggle-button tooltip string below.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceTutorialText(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_Subtitle(obj13, obj, null);
                    }
                }

                /// <summary>
                /// Registers the target function the same way as the placement function above. It
                /// stores its Invoke delegate under its own name in PendingFunctionBindings rather
                /// than setting a value now. The guard includes bit 30, so registration also
                /// happens on a phase holding only bit 30.
                /// </summary>
                private void Update_M_VerticalSliceTutorialTarget_3525230341(int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        PendingFunctionBindings["M_VerticalSliceTutorialTarget_3525230341"] = this.Invoke_M_VerticalSliceTutorialTarget_3525230341;
                    }
                }

                /// <summary>
                /// The string named as a toggle-button tooltip is used as the Title of the
                /// TeachingTip in obj13, next to the subtitle set from the tutorial text.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceToggleButtonTooltip(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TeachingTip_Title(obj13, obj, null);
                    }
                }

                /// <summary>
                /// The string becomes the content of the toggle in obj14, so that toggle shows
                /// localized text beside its checked state.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_VerticalSliceTutorialDontShowAgain(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj14, obj, null);
                    }
                }

                /// <summary>
                /// Sets obj14's checked state from the MapTools flag. obj14 thus takes its caption
                /// from the resources and its state from the view model, and the two are updated
                /// under different masks.
                /// </summary>
                private void Update_ViewModel_MapTools_DontShowVerticalSliceTutorialAgain(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj14, obj, null);
                    }
                }

                /// <summary>
                /// Sends the ten strings of the Mrwbar group on. Labels and tooltips for one button
                /// can come from different groups: the GaleChat label comes from here, but the
                /// Share label comes from Common.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar(global::LanviTix.Languages.Localized.PresentationResources.MrwbarResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // ExitHistoricalLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_ExitHistoricalLabel(obj.ExitHistoricalLabel, phase);
                        }

                        // GaleChatToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_GaleChatToggleButtonLabel(obj.GaleChatToggleButtonLabel, phase);
                        }

                        // EntSettingsToggleButtonTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_EntSettingsToggleButtonTooltip(obj.EntSettingsToggleButtonTooltip, phase);
                        }

                        // GaleChatToggleButtonTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_GaleChatToggleButtonTooltip(obj.GaleChatToggleButtonTooltip, phase);
                        }

                        // ExitHistoricalTooltipserviceTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_ExitHistoricalTooltipserviceTooltip(obj.ExitHistoricalTooltipserviceTooltip, phase);
                        }

                        // VideoToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_VideoToggleButtonLabel(obj.VideoToggleButtonLabel, phase);
                        }

                        // DualPaneToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_DualPaneToggleButtonLabel(obj.DualPaneToggleButtonLabel, phase);
                        }

                        // Dualpane
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_Dualpane(obj.Dualpane, phase);
                        }

                        // DualPaneToggleButtonTooltipserviceTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_DualPaneToggleButtonTooltipserviceTooltip(obj.DualPaneToggleButtonTooltipserviceTooltip, phase);
                        }

                        // LocationFinderTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mrwbar_LocationFinderTooltip(obj.LocationFinderTooltip, phase);
                        }

                    }
                }

                /// <summary>
                /// The exit label goes on the AppBarButton in obj15. That is the same element whose
                /// Visibility follows the historical-radar flag, so the label shows only when that
                /// flag turns it visible.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar_ExitHistoricalLabel(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarButton_Label(obj15, obj, null);
                    }
                }

                /// <summary>
                /// Reads the fourteen properties of the command-bar view model and passes each to
                /// its own update method. Most of them are checked-state flags that drive pairs of
                /// toggle buttons.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM(global::LanviTix.WinUI.Core.Interfaces.ICommandBarVM obj, int phase)
                {
                    // As with the toolbar places, the tracker gets the new view model before the
                    // null check. When the view model is null, nothing below runs, and every
                    // toggle keeps its last state.
                    bindingsTracking.UpdateChildListeners_ViewModel_MainCommandBarVM(obj);
                    if (obj != null)
                    {
                        // IsWeatherChatBotToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsWeatherChatBotToggleButtonChecked(obj.IsWeatherChatBotToggleButtonChecked, phase);
                        }

                        // IsShareToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsShareToggleButtonChecked(obj.IsShareToggleButtonChecked, phase);
                        }

                        // IsUploadToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsUploadToggleButtonChecked(obj.IsUploadToggleButtonChecked, phase);
                        }

                        // IsForecastToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsForecastToggleButtonChecked(obj.IsForecastToggleButtonChecked, phase);
                        }

                        // IsAppSettingsToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsAppSettingsToggleButtonChecked(obj.IsAppSettingsToggleButtonChecked, phase);
                        }

                        // IsEntSettingsToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsEntSettingsToggleButtonChecked(obj.IsEntSettingsToggleButtonChecked, phase);
                        }

                        // PluginsCaution
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_PluginsCaution(obj.PluginsCaution, phase);
                        }

                        // PluginsWarning
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_PluginsWarning(obj.PluginsWarning, phase);
                        }

                        // IsVideoToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsVideoToggleButtonChecked(obj.IsVideoToggleButtonChecked, phase);
                        }

                        // IsLocationSearchSelected
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsLocationSearchSelected(obj.IsLocationSearchSelected, phase);
                        }

                        // IsRouteCastToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsRouteCastToggleButtonChecked(obj.IsRouteCastToggleButtonChecked, phase);
                        }

                        // RouteCast
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            // RouteCast is the only property of this view model read under bits 0
                            // and 31 alone. A phase of just 1 << 30 refreshes the other thirteen
                            // flags but not this one.
                            Update_ViewModel_MainCommandBarVM_RouteCast(obj.RouteCast, phase);
                        }

                        // IsMapTypeToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsMapTypeToggleButtonChecked(obj.IsMapTypeToggleButtonChecked, phase);
                        }

                        // IsLayerToggleButtonChecked
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_MainCommandBarVM_IsLayerToggleButtonChecked(obj.IsLayerToggleButtonChecked, phase);
                        }

                    }
                }

                /// <summary>
                /// One flag drives two toggles, obj16 and obj37, so both always show the same
                /// checked state after a pass. The pair also shares the label set below.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsWeatherChatBotToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj16, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj37, obj, null);
                    }
                }

                /// <summary>
                /// The same label string goes to both toggles of the pair. Text changes therefore
                /// stay in step on obj16 and obj37.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar_GaleChatToggleButtonLabel(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj16, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj37, obj, null);
                    }
                }

                /// <summary>
                /// Handles the GaleChat toolbar place the same way as the Video place: the tracker
                /// first, then the two flags only when the place is not null.
                /// </summary>
                private void Update_ViewModel_Toolbar_GaleChat(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_GaleChat(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_GaleChat_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_GaleChat_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Only obj16's Visibility follows IsOnBar. obj37, the other toggle of this pair,
                /// is not touched here, so its visibility is set elsewhere, if at all.
                /// </summary>
                private void Update_ViewModel_Toolbar_GaleChat_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj16, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// The share checked flag goes to the toggle pair obj17 and obj38, in the same way
                /// the chat flag goes to obj16 and obj37.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsShareToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj17, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj38, obj, null);
                    }
                }

                /// <summary>
                /// One Share string serves three elements: the labels of obj17 and obj38, and the
                /// content of obj28. Changing this one resource changes all three together.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Common_Share(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj17, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj28, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj38, obj, null);
                    }
                }

                /// <summary>
                /// The Share place is handled like the other toolbar places, and a null place
                /// leaves obj17's visibility as it was.
                /// </summary>
                private void Update_ViewModel_Toolbar_Share(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_Share(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Share_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Share_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Shows or hides obj17 from the Share place's IsOnBar flag, which is converted to
                /// Visibility.
                /// </summary>
                private void Update_ViewModel_Toolbar_Share_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj17, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// The upload checked flag goes to the toggle pair obj18 and obj39.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsUploadToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj18, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj39, obj, null);
                    }
                }

                /// <summary>
                /// Sends the four MainPage strings on. The upload label, the upload tooltip, the
                /// video-portal text and the location-finder label each go to their own method.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mainpage(global::LanviTix.Languages.Localized.PresentationResources.MainpageResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // UploadToggleButtonLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mainpage_UploadToggleButtonLabel(obj.UploadToggleButtonLabel, phase);
                        }

                        // UploadToggleButtonTooltipserviceTooltip
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mainpage_UploadToggleButtonTooltipserviceTooltip(obj.UploadToggleButtonTooltipserviceTooltip, phase);
                        }

                        // VideoPortalTextBlockText
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mainpage_VideoPortalTextBlockText(obj.VideoPortalTextBlockText, phase);
                        }

                        // LocationFinderTextBlockLabel
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Mainpage_LocationFinderTextBlockLabel(obj.LocationFinderTextBlockLabel, phase);
                        }

                    }
                }

                /// <summary>
                /// The upload label goes to both toggles, obj18 and obj39, so both halves of the
                /// pair read the same.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mainpage_UploadToggleButtonLabel(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj18, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj39, obj, null);
                    }
                }

                /// <summary>
                /// The Upload place is handled like the other toolbar places.
                /// </summary>
                private void Update_ViewModel_Toolbar_Upload(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_Upload(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Upload_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Upload_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Only obj18's Visibility follows IsOnBar. obj39 is not changed here.
                /// </summary>
                private void Update_ViewModel_Toolbar_Upload_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj18, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// The forecast checked flag goes to the toggle pair obj19 and obj40.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsForecastToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj19, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj40, obj, null);
                    }
                }

                /// <summary>
                /// Sends the four Blade title strings on. These titles also label command-bar
                /// toggles and fill text elements.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Blade(global::LanviTix.Languages.Localized.PresentationResources.BladeResources obj, int phase)
                {
                    if (obj != null)
                    {
                        // TitleForecast
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Blade_TitleForecast(obj.TitleForecast, phase);
                        }

                        // TitleSettings
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Blade_TitleSettings(obj.TitleSettings, phase);
                        }

                        // TitleMapType
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Blade_TitleMapType(obj.TitleMapType, phase);
                        }

                        // TitleLayers
                        if ((phase & ((1 << 0) | (1 << 31))) != 0)
                        {
                            Update_LanviTix_Languages_Localized_Presentation_Blade_TitleLayers(obj.TitleLayers, phase);
                        }

                    }
                }

                /// <summary>
                /// The forecast title labels obj19 and obj40 and is also the content of obj26, so
                /// one resource names the toggle pair and fills a third element.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Blade_TitleForecast(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj19, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj26, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj40, obj, null);
                    }
                }

                /// <summary>
                /// The Forecast place is handled like the other toolbar places, with its IsOnBar
                /// flag driving only obj19.
                /// </summary>
                private void Update_ViewModel_Toolbar_Forecast(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_Forecast(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Forecast_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Forecast_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Shows or hides obj19 from the Forecast place's IsOnBar flag. The write is
                /// guarded by the three-bit mask.
                /// </summary>
                private void Update_ViewModel_Toolbar_Forecast_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj19, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// The app-settings checked flag goes to obj20 and obj42. In this pair the second
                /// number is 42, not 41, because obj41 belongs to the enterprise settings toggle.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsAppSettingsToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj20, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj42, obj, null);
                    }
                }

                /// <summary>
                /// The settings title labels four elements: obj20 and obj42, obj21 (the enterprise
                /// settings toggle), and, as content, obj25. obj41 is the other enterprise settings
                /// toggle, and it takes its label from the Mrwbar tooltip string instead, so the
                /// two enterprise settings toggles can show different labels.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Blade_TitleSettings(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj20, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj21, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj25, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj42, obj, null);
                    }
                }

                /// <summary>
                /// The Settings place is handled like the other toolbar places.
                /// </summary>
                private void Update_ViewModel_Toolbar_Settings(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_Settings(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Settings_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_Settings_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Shows or hides obj20 from the Settings place's IsOnBar flag.
                /// </summary>
                private void Update_ViewModel_Toolbar_Settings_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj20, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// The enterprise settings checked flag goes to obj21 and obj41.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_IsEntSettingsToggleButtonChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj21, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj41, obj, null);
                    }
                }

                /// <summary>
                /// The EnterpriseSettings place is handled like the other toolbar places.
                /// </summary>
                private void Update_ViewModel_Toolbar_EnterpriseSettings(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj, int phase)
                {
                    bindingsTracking.UpdateChildListeners_ViewModel_Toolbar_EnterpriseSettings(obj);
                    if (obj != null)
                    {
                        // IsOnBar
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_EnterpriseSettings_IsOnBar(obj.IsOnBar, phase);
                        }

                        // IsInOverflow
                        if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                        {
                            Update_ViewModel_Toolbar_EnterpriseSettings_IsInOverflow(obj.IsInOverflow, phase);
                        }

                    }
                }

                /// <summary>
                /// Shows or hides obj21 from the EnterpriseSettings place's IsOnBar flag. obj41 is
                /// not touched.
                /// </summary>
                private void Update_ViewModel_Toolbar_EnterpriseSettings_IsOnBar(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj21, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// Shows obj22 while PluginsCaution is true. Nothing here ties it to
                /// PluginsWarning, so both indicators can be visible at once.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_PluginsCaution(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj22, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// Shows obj23 while PluginsWarning is true, independently of the caution flag
                /// above.
                /// </summary>
                private void Update_ViewModel_MainCommandBarVM_PluginsWarning(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj23, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                    }
                }

                /// <summary>
                /// This one string is the content of obj24 and also the label of the toggle in
                /// obj41.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar_EntSettingsToggleButtonTooltip(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj24, obj, null);
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj41, obj, null);
                    }
                }

                /// <summary>
                /// The upload tooltip string becomes the content of obj27.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mainpage_UploadToggleButtonTooltipserviceTooltip(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj27, obj, null);
                    }
                }

                /// <summary>
                /// The GaleChat tooltip string becomes the content of obj29.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar_GaleChatToggleButtonTooltip(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj29, obj, null);
                    }
                }

                /// <summary>
                /// The exit-historical tooltip string becomes the content of obj30.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mrwbar_ExitHistoricalTooltipserviceTooltip(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj30, obj, null);
                    }
                }

                /// <summary>
                /// Sets the checked state of the draw toggle in obj31 from the MapTools flag. Bit
                /// 30 is in the guard, so a phase holding only 1 &lt;&lt; 30 also reaches it.
                /// </summary>
                private void Update_ViewModel_MapTools_IsDrawChecked(bool obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj31, obj, null);
                    }
                }

                /// <summary>
                /// Labels the draw toggle in obj31. Its state and its label come from different
                /// sources and are refreshed under different masks.
                /// </summary>
                private void Update_LanviTix_Languages_Localized_Presentation_Mapdrawbar_DrawToolToggleButtonLabel(string obj, int phase)
                {
                    if ((phase & ((1 << 0) | (1 << 31))) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_AppBarToggleButton_Label(obj31, obj, null);
                    }
                }
            }
        }
}
