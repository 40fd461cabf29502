/*
 * Keeps the MRwBar bar's bound controls and its view models in step in both directions. A tracking
 * class holds one cached reference for each observed view model. Each UpdateChildListeners method
 * moves the PropertyChanged subscription from the previously cached object to the new one. The
 * matching PropertyChanged handler reads the changed value from the sender, passes it into the
 * bindings object through an Update_ method, and then closes the pass with CompleteUpdate. The
 * RegisterTwoWayListener methods work the other way: they hook dependency-property change
 * callbacks on controls, so a change to IsOpen, IsChecked or Visibility on the control calls the
 * matching UpdateTwoWay_ method. Every handler and callback first asks TryGetBindingObject for the
 * bindings object and does nothing when it doesn't get one.
 */
namespace LanviTix.WinUI.Presentation.Controls
{
    #pragma warning disable 546, 1591

    public sealed partial class MRwBar
    {
        /// <summary>
        /// MRwBar
        /// </summary>
        private partial class MRwBar_obj1_Bindings: global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMRwBar_Bindings
        {
            /// <summary>
            /// Tracking
            /// </summary>
            private partial class MRwBar_obj1_BindingsTracking
            {
                /// <summary>
                /// Moves the Settings subscription to a new ToolbarItemPlace using
                /// PropertyChanged_ViewModel_Toolbar_Settings as the handler; it keeps the same
                /// cache-and-swap rules as the EnterpriseSettings and Video versions further down.
                /// </summary>
                public void UpdateChildListeners_ViewModel_Toolbar_Settings(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj)
                {
                    // Passing the object that is already cached does nothing, so calling this
                    // repeatedly with the same instance never attaches the handler twice.
                    if (obj != cache_ViewModel_Toolbar_Settings)
                    {
                        // The old object is detached before anything else, so once it has been
                        // replaced it can no longer raise updates into the bindings.
                        if (cache_ViewModel_Toolbar_Settings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Toolbar_Settings).PropertyChanged -= PropertyChanged_ViewModel_Toolbar_Settings;
                            // Clearing the cache here means that a call with a null obj ends with
                            // nothing cached and nothing subscribed, which is how tracking of a
                            // vanished source stops.
                            cache_ViewModel_Toolbar_Settings = null;
                        }
                        // A later call with a real object will attach, because that object differs
                        // from the null cache left behind here.
                        if (obj != null)
                        {
                            // The cache and the subscription are set together, so the cache always
                            // names the one object whose event is hooked, and the next swap can
                            // unhook exactly that object.
                            cache_ViewModel_Toolbar_Settings = (global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace)obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Toolbar_Settings;
                        }
                    }
                }

                /// <summary>
                /// Handles PropertyChanged from the cached EnterpriseSettings ToolbarItemPlace and
                /// copies its IsOnBar and IsInOverflow values into the bindings with the
                /// DATA_CHANGED phase.
                /// </summary>
                public void PropertyChanged_ViewModel_Toolbar_EnterpriseSettings(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // When TryGetBindingObject does not return an MRwBar_obj1_Bindings instance,
                    // the event is dropped and no update or CompleteUpdate call happens.
                    if (this.TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                    {
                        string prop = e.PropertyName;
                        // The as cast gives null for a sender of any other type; every update
                        // below is guarded on obj, so such a sender only leads to the final
                        // CompleteUpdate.
                        global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj = sender as global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace;
                        // A null or empty property name means that all properties may have
                        // changed, so both bound values are re-read. Example: raising
                        // PropertyChanged with string.Empty refreshes IsOnBar and then
                        // IsInOverflow in one pass.
                        if (string.IsNullOrEmpty(prop))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_Toolbar_EnterpriseSettings_IsOnBar(obj.IsOnBar, DATA_CHANGED);
                                bindings.Update_ViewModel_Toolbar_EnterpriseSettings_IsInOverflow(obj.IsInOverflow, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A named change updates only its own binding. The case strings must
                            // match the ToolbarItemPlace property names exactly, or that change is
                            // silently ignored.
                            switch (prop)
                            {
                                case  "IsOnBar":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Toolbar_EnterpriseSettings_IsOnBar(obj.IsOnBar, DATA_CHANGED);
                                    }
                                    break;
                                case  "IsInOverflow":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Toolbar_EnterpriseSettings_IsInOverflow(obj.IsInOverflow, DATA_CHANGED);
                                    }
                                    break;
                                // Other ToolbarItemPlace properties have no binding in this
                                // handler and fall through without an update.
                                default:
                                    break;
                            }
                        }
                        // CompleteUpdate runs for every event that reached the bindings object,
                        // including ones that matched no case or came from a sender of the wrong
                        // type.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Same swap rules as for Settings, but it tracks the EnterpriseSettings place with
                /// its own cache and handler. If both calls receive the same ToolbarItemPlace, that
                /// object ends up subscribed by both handlers.
                /// </summary>
                public void UpdateChildListeners_ViewModel_Toolbar_EnterpriseSettings(global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace obj)
                {
                    // The comparison is against the EnterpriseSettings cache only, so an object
                    // already cached as Settings is still attached here.
                    if (obj != cache_ViewModel_Toolbar_EnterpriseSettings)
                    {
                        if (cache_ViewModel_Toolbar_EnterpriseSettings != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Toolbar_EnterpriseSettings).PropertyChanged -= PropertyChanged_ViewModel_Toolbar_EnterpriseSettings;
                            // Reset before obj is examined, so switching to null leaves no stale
                            // EnterpriseSettings reference.
                            cache_ViewModel_Toolbar_EnterpriseSettings = null;
                        }
                        if (obj != null)
                        {
                            // From here on, only this object's PropertyChanged events reach
                            // PropertyChanged_ViewModel_Toolbar_EnterpriseSettings through this
                            // tracking instance.
                            cache_ViewModel_Toolbar_EnterpriseSettings = (global::LanviTix.WinUI.Presentation.ViewModels.ToolbarItemPlace)obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Toolbar_EnterpriseSettings;
                        }
                    }
                }

                /// <summary>
                /// Handles PropertyChanged from the VideoToolbarVM and forwards its three bound
                /// values: border thickness, border center and live-message visibility.
                /// </summary>
                public void PropertyChanged_ViewModel_Video(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                    {
                        string prop = e.PropertyName;
                        // A sender that is not a VideoToolbarVM becomes null, so every guarded
                        // update below is skipped, yet CompleteUpdate still runs at the end.
                        global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM obj = sender as global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM;
                        // A null or empty name pushes all three video values in a fixed order:
                        // thickness, then center, then visibility.
                        if (string.IsNullOrEmpty(prop))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_Video_VideoToggleButtonBorderThickNess(obj.VideoToggleButtonBorderThickNess, DATA_CHANGED);
                                bindings.Update_ViewModel_Video_VideoToggleButtonBorderCenter(obj.VideoToggleButtonBorderCenter, DATA_CHANGED);
                                bindings.Update_ViewModel_Video_VideoLiveMessageVisibility(obj.VideoLiveMessageVisibility, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // The case labels keep the view-model spelling, including ThickNess;
                            // renaming the property on only one side makes that single-property
                            // refresh stop working.
                            switch (prop)
                            {
                                case  "VideoToggleButtonBorderThickNess":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Video_VideoToggleButtonBorderThickNess(obj.VideoToggleButtonBorderThickNess, DATA_CHANGED);
                                    }
                                    break;
                                case  "VideoToggleButtonBorderCenter":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Video_VideoToggleButtonBorderCenter(obj.VideoToggleButtonBorderCenter, DATA_CHANGED);
                                    }
                                    break;
                                case  "VideoLiveMessageVisibility":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_Video_VideoLiveMessageVisibility(obj.VideoLiveMessageVisibility, DATA_CHANGED);
                                    }
                                    break;
                                // An unlisted VideoToolbarVM property causes no update, but the
                                // pass is still completed below.
                                default:
                                    break;
                            }
                        }
                        // Closes the DATA_CHANGED pass once, after either the full refresh or the
                        // single-property update.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Keeps exactly one PropertyChanged subscription on the current VideoToolbarVM, so
                /// that events from an earlier VideoToolbarVM no longer reach the bindings.
                /// </summary>
                public void UpdateChildListeners_ViewModel_Video(global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM obj)
                {
                    // Re-passing the cached VideoToolbarVM is a no-op, so
                    // PropertyChanged_ViewModel_Video is never hooked twice on one object.
                    if (obj != cache_ViewModel_Video)
                    {
                        if (cache_ViewModel_Video != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Video).PropertyChanged -= PropertyChanged_ViewModel_Video;
                            // Reset immediately after unhooking, so the cache never points at an
                            // object that is no longer subscribed.
                            cache_ViewModel_Video = null;
                        }
                        if (obj != null)
                        {
                            // The cache is written before the handler is attached; both steps
                            // complete in this call.
                            cache_ViewModel_Video = (global::LanviTix.WinUI.Presentation.ViewModels.VideoToolbarVM)obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Video;
                        }
                    }
                }

                /// <summary>
                /// Handles PropertyChanged from the DualPaneVM and forwards the checked state, the
                /// secondary-pane enabled flag and the toggle button image.
                /// </summary>
                public void PropertyChanged_ViewModel_DualPane(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No bindings object means the DualPaneVM change is not reflected in the
                    // controls at all.
                    if (this.TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                    {
                        string prop = e.PropertyName;
                        global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM obj = sender as global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM;
                        // Example: a DualPaneVM raising PropertyChanged with a null name refreshes
                        // IsDualPaneChecked, IsSecondaryPaneEnabled and DualPaneToggleButtonImage
                        // together, in that order.
                        if (string.IsNullOrEmpty(prop))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_DualPane_IsDualPaneChecked(obj.IsDualPaneChecked, DATA_CHANGED);
                                bindings.Update_ViewModel_DualPane_IsSecondaryPaneEnabled(obj.IsSecondaryPaneEnabled, DATA_CHANGED);
                                bindings.Update_ViewModel_DualPane_DualPaneToggleButtonImage(obj.DualPaneToggleButtonImage, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A single named change touches only its own binding. For example,
                            // "IsSecondaryPaneEnabled" re-reads only that flag and leaves the
                            // image binding alone.
                            switch (prop)
                            {
                                case  "IsDualPaneChecked":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_DualPane_IsDualPaneChecked(obj.IsDualPaneChecked, DATA_CHANGED);
                                    }
                                    break;
                                case  "IsSecondaryPaneEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_DualPane_IsSecondaryPaneEnabled(obj.IsSecondaryPaneEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case  "DualPaneToggleButtonImage":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_DualPane_DualPaneToggleButtonImage(obj.DualPaneToggleButtonImage, DATA_CHANGED);
                                    }
                                    break;
                                // Names outside the three bound DualPaneVM properties are ignored
                                // here.
                                default:
                                    break;
                            }
                        }
                        // Runs even when obj was null or the name was unknown, so every event that
                        // found the bindings object ends its pass.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Swaps the PropertyChanged subscription to the given DualPaneVM with the same
                /// detach-then-attach order as the other UpdateChildListeners methods.
                /// </summary>
                public void UpdateChildListeners_ViewModel_DualPane(global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM obj)
                {
                    // Only a different DualPaneVM object, or a change to or from null, triggers
                    // the swap.
                    if (obj != cache_ViewModel_DualPane)
                    {
                        if (cache_ViewModel_DualPane != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_DualPane).PropertyChanged -= PropertyChanged_ViewModel_DualPane;
                            // After this, a null obj leaves the DualPane cache empty and no
                            // DualPaneVM subscribed.
                            cache_ViewModel_DualPane = null;
                        }
                        if (obj != null)
                        {
                            // Caching and subscribing the same obj keeps this cache the single
                            // record of which DualPaneVM must be unhooked on the next swap.
                            cache_ViewModel_DualPane = (global::LanviTix.WinUI.Presentation.ViewModels.DualPaneVM)obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_DualPane;
                        }
                    }
                }
            
                /// <summary>
                /// Watches IsOpen on a CommandBar through AppBar.IsOpenProperty, which CommandBar
                /// inherits, and calls UpdateTwoWay_6_IsOpen each time the control's value changes.
                /// </summary>
                public void RegisterTwoWayListener_6(global::Microsoft.UI.Xaml.Controls.CommandBar sourceObject)
                {
                    // The lambda reads neither sender nor prop, so which value is written back and
                    // where it goes is decided inside UpdateTwoWay_6_IsOpen. The callback fires on
                    // any change of the property, including a value set on the control by a
                    // binding.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.AppBar.IsOpenProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_6_IsOpen();
                        }
                    });
                }
           
                /// <summary>
                /// Does the same for a PresetsCommandbar, watching the IsOpenProperty reached
                /// through PresetsCommandbar and calling UpdateTwoWay_7_IsOpen.
                /// </summary>
                public void RegisterTwoWayListener_7(global::LanviTix.WinUI.Presentation.Controls.Presets.PresetsCommandbar sourceObject)
                {
                    // The property identifier must be the one the control actually changes; a
                    // callback registered on another IsOpen property would never fire for this
                    // control.
                    sourceObject.RegisterPropertyChangedCallback(global::LanviTix.WinUI.Presentation.Controls.Presets.PresetsCommandbar.IsOpenProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_7_IsOpen();
                        }
                    });
                }
           
                /// <summary>
                /// Watches IsOpen on a MapDrawBar and routes each change to UpdateTwoWay_8_IsOpen.
                /// </summary>
                public void RegisterTwoWayListener_8(global::LanviTix.WinUI.Presentation.Controls.MapDrawBar sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::LanviTix.WinUI.Presentation.Controls.MapDrawBar.IsOpenProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_8_IsOpen();
                        }
                    });
                }
           
                /// <summary>
                /// Second plain CommandBar listener. It uses the same AppBar.IsOpenProperty as
                /// listener 6 but feeds UpdateTwoWay_10_IsOpen, so the two bars write back
                /// independently.
                /// </summary>
                public void RegisterTwoWayListener_10(global::Microsoft.UI.Xaml.Controls.CommandBar sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.AppBar.IsOpenProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_10_IsOpen();
                        }
                    });
                }
           
                /// <summary>
                /// Watches TeachingTip.IsOpenProperty, so when the tip opens or closes,
                /// UpdateTwoWay_13_IsOpen can carry the new state back.
                /// </summary>
                public void RegisterTwoWayListener_13(global::Microsoft.UI.Xaml.Controls.TeachingTip sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TeachingTip.IsOpenProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_13_IsOpen();
                        }
                    });
                }
           
                /// <summary>
                /// A CheckBox derives from ToggleButton, so its IsChecked is watched through
                /// ToggleButton.IsCheckedProperty and routed to UpdateTwoWay_14_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_14(global::Microsoft.UI.Xaml.Controls.CheckBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_14_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Each AppBarToggleButton gets its own listener and its own numbered UpdateTwoWay
                /// method, so toggling one button reaches only that button's write-back, here
                /// UpdateTwoWay_16_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_16(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_16_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Listener 17 follows the same IsChecked pattern; its number must match
                /// UpdateTwoWay_17_IsChecked, or the button's state would be written to another
                /// binding.
                /// </summary>
                public void RegisterTwoWayListener_17(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_17_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Routes IsChecked changes of this AppBarToggleButton to
                /// UpdateTwoWay_18_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_18(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_18_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Routes IsChecked changes to UpdateTwoWay_19_IsChecked; a change pushed into the
                /// button by a binding also fires this callback.
                /// </summary>
                public void RegisterTwoWayListener_19(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_19_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// IsChecked on ToggleButton is a nullable bool, and any change, to null as well,
                /// calls UpdateTwoWay_20_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_20(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_20_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Routes IsChecked changes to UpdateTwoWay_21_IsChecked whenever
                /// TryGetBindingObject still yields the bindings object.
                /// </summary>
                public void RegisterTwoWayListener_21(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_21_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Same IsChecked write-back for element 31, calling UpdateTwoWay_31_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_31(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_31_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 32's IsChecked changes go to UpdateTwoWay_32_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_32(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_32_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 33's IsChecked changes go to UpdateTwoWay_33_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_33(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_33_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 34's IsChecked changes go to UpdateTwoWay_34_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_34(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_34_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 36's IsChecked changes go to UpdateTwoWay_36_IsChecked; the numbering
                /// follows the elements rather than a continuous count.
                /// </summary>
                public void RegisterTwoWayListener_36(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_36_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 37's IsChecked changes go to UpdateTwoWay_37_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_37(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_37_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 38's IsChecked changes go to UpdateTwoWay_38_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_38(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_38_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 39's IsChecked changes go to UpdateTwoWay_39_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_39(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_39_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 40's IsChecked changes go to UpdateTwoWay_40_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_40(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_40_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 41's IsChecked changes go to UpdateTwoWay_41_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_41(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_41_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 42's IsChecked changes go to UpdateTwoWay_42_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_42(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_42_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 43's IsChecked changes go to UpdateTwoWay_43_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_43(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_43_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 51's IsChecked changes go to UpdateTwoWay_51_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_51(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_51_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 52's IsChecked changes go to UpdateTwoWay_52_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_52(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_52_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 53's IsChecked changes go to UpdateTwoWay_53_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_53(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_53_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// Element 54's IsChecked changes go to UpdateTwoWay_54_IsChecked.
                /// </summary>
                public void RegisterTwoWayListener_54(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_54_IsChecked();
                        }
                    });
                }
           
                /// <summary>
                /// This AppBarToggleButton is watched for Visibility, not IsChecked. It is
                /// registered through UIElement.VisibilityProperty, so any switch between Visible
                /// and Collapsed calls UpdateTwoWay_55_Visibility.
                /// </summary>
                public void RegisterTwoWayListener_55(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    // The callback fires for every Visibility change of the button, whether it
                    // comes from a binding, a style or code.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, (sender, prop) =>
                    {
                        if (TryGetBindingObject() is global::LanviTix.WinUI.Presentation.Controls.MRwBar.MRwBar_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_55_Visibility();
                        }
                    });
                }
            }

            /// <summary>
            /// Declares a callback shape that takes a single int phase and returns nothing.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
    }
}
