/*
 * Sends each toggle's IsOn changes back through the owning bindings object of
 * NotificationPreferencesContent, which makes those toggle bindings two-way. Each
 * RegisterTwoWayListener_N method subscribes to IsOnProperty on one LanviTixToggleButton. When
 * that value changes, the callback asks this tracking object's TryGetBindingObject for the
 * bindings instance and, if it gets one, calls the UpdateTwoWay_N_IsOn with the same suffix. The
 * suffix is the only link between a listener and its update method. The only state the callbacks
 * share is whatever TryGetBindingObject returns. A toggle's changes are forwarded only after its
 * listener has been registered, so registration must happen before the user can flip it.
 */
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using WinRT;
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages {
    public sealed partial class NotificationPreferencesContent : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::LanviTix.WinUI.Core.Interfaces.Blade.IBladeContent<global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.NotificationPreferencesPageVM>, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        private partial class NotificationPreferencesContent_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INotificationPreferencesContent_Bindings
        {
            private partial class NotificationPreferencesContent_obj1_BindingsTracking
            {
                /// <summary>
                /// Subscribes to IsOnProperty on sourceObject so that every later change of that
                /// toggle's IsOn value ends in UpdateTwoWay_50_IsOn. The number 50 pairs this
                /// listener with that update method, and every listener below follows the same
                /// pattern under its own number.
                /// </summary>
                public void RegisterTwoWayListener_50(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     // The bindings object is looked up inside the callback rather than captured
                     // at registration, so each change acts on whatever TryGetBindingObject
                     // returns at the moment it fires.
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // When TryGetBindingObject returns null, the change is dropped without an
                     // exception: the toggle keeps its new IsOn value, but nothing is forwarded.
                     if (bindings != null)
                     {
                        // Trace: the user switches this toggle from off to on, so IsOn goes from
                        // false to true. The callback runs, a bindings object comes back, and
                        // UpdateTwoWay_50_IsOn is called once for that change.
                        bindings.UpdateTwoWay_50_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Same wiring as listener 50, but ending in UpdateTwoWay_51_IsOn. The callback
                /// ignores its sender and prop arguments, so the update it reaches is fixed by
                /// which Register method was called, not by which control raised the change.
                /// </summary>
                public void RegisterTwoWayListener_51(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Without this null test, a change arriving while TryGetBindingObject yields
                     // nothing would throw a NullReferenceException inside the property system's
                     // callback.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_51_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 52. The cast to DependencyObject only selects the
                /// RegisterPropertyChangedCallback member the framework defines on that base type.
                /// A null sourceObject passes the cast and then throws NullReferenceException
                /// before anything is registered.
                /// </summary>
                public void RegisterTwoWayListener_52(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // If no bindings object is available, UpdateTwoWay_52_IsOn is skipped for
                     // this change only; the next IsOn change tries the lookup again.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_52_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Each call adds a new callback rather than replacing an old one. Registering the
                /// same toggle twice here makes UpdateTwoWay_53_IsOn run twice for every IsOn
                /// change.
                /// </summary>
                public void RegisterTwoWayListener_53(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Reached only after a non-null bindings object was returned, so the
                        // update method never sees a missing bindings instance from this path.
                        bindings.UpdateTwoWay_53_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Only IsOnProperty is watched for listener 54, so changes to any other property
                /// of the toggle never reach UpdateTwoWay_54_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_54(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // The null check makes the callback a no-op when the lookup fails, which
                     // keeps a toggle usable even when nothing is listening on the bindings side.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_54_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// The callback fires for any change of IsOn, including a value written into the
                /// toggle from the bindings side. UpdateTwoWay_55_IsOn therefore also runs in that
                /// case, not only after user input.
                /// </summary>
                public void RegisterTwoWayListener_55(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     // The local is declared without a value and assigned on the next line. Its
                     // lifetime is one callback invocation, so no reference to the bindings object
                     // outlives the call.
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_55_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// For listener 56, assigning IsOn the value it already holds raises no callback,
                /// because the dependency property system reports only changes of the effective
                /// value; false to false calls nothing.
                /// </summary>
                public void RegisterTwoWayListener_56(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Called synchronously from within the property change notification, so
                        // UpdateTwoWay_56_IsOn runs before the code that set IsOn continues.
                        bindings.UpdateTwoWay_56_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 58. The token returned by RegisterPropertyChangedCallback is
                /// not stored, so nothing in this class can later remove the callback; it stays
                /// attached as long as the toggle holds it.
                /// </summary>
                public void RegisterTwoWayListener_58(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A null result here means the change to this toggle is lost rather than
                     // queued; there is no retry once a bindings object becomes available again.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_58_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// The lambda for listener 60 captures this tracking object, not sourceObject, so
                /// TryGetBindingObject is always called on the instance that performed the
                /// registration.
                /// </summary>
                public void RegisterTwoWayListener_60(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // With a bindings object in hand, the new IsOn state is handed on by
                        // calling UpdateTwoWay_60_IsOn, which takes no arguments and so reads the
                        // value itself.
                        bindings.UpdateTwoWay_60_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 61 follows the same sequence: register on IsOnProperty, look up the
                /// bindings object on each change, and call UpdateTwoWay_61_IsOn when the lookup
                /// succeeds.
                /// </summary>
                public void RegisterTwoWayListener_61(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A failed lookup simply ends the callback; no state in this tracking object
                     // is changed on either branch.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_61_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 62. The callback is attached to the one control passed in, so
                /// two different toggles need two registrations even when they share this same
                /// method.
                /// </summary>
                public void RegisterTwoWayListener_62(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Toggling on then off produces two separate callbacks, so
                        // UpdateTwoWay_62_IsOn is called twice, once after each change, if the
                        // bindings object is present both times.
                        bindings.UpdateTwoWay_62_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Hooks listener 63 to IsOnProperty. Passing a control whose IsOn never changes
                /// means this callback is never invoked and UpdateTwoWay_63_IsOn is never reached.
                /// </summary>
                public void RegisterTwoWayListener_63(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // The lookup result decides the whole outcome: null means no effect, non-null
                     // means exactly one call to UpdateTwoWay_63_IsOn.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_63_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 65. The number must match an UpdateTwoWay method of the same
                /// suffix on the bindings class, and renaming one side without the other breaks the
                /// pairing.
                /// </summary>
                public void RegisterTwoWayListener_65(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Checked on every change because TryGetBindingObject may return different
                     // results over the life of the control.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_65_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// For listener 66, the sender and prop parameters of the callback are unused, so
                /// the callback's behaviour does not depend on which dependency property object the
                /// framework reports.
                /// </summary>
                public void RegisterTwoWayListener_66(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Forwarding happens only from here, so a change that arrives while the
                        // lookup fails never reaches UpdateTwoWay_66_IsOn later.
                        bindings.UpdateTwoWay_66_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 69 on IsOnProperty. Multiple toggles registered through this
                /// same method would all feed the single UpdateTwoWay_69_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_69(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // The guard keeps the callback from dereferencing a null bindings object,
                     // which matters because exceptions raised here would surface from the
                     // framework's change notification.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_69_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 71 is wired the same way; its changes go to UpdateTwoWay_71_IsOn and to
                /// no other update method.
                /// </summary>
                public void RegisterTwoWayListener_71(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Trace: IsOn changes from true to false, the lookup succeeds, and
                        // UpdateTwoWay_71_IsOn runs once; with a null lookup, the same change
                        // leaves no trace beyond the toggle itself.
                        bindings.UpdateTwoWay_71_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 72. Registration has an effect only for changes that happen
                /// after this call; the toggle's current IsOn value at registration time is not
                /// forwarded here.
                /// </summary>
                public void RegisterTwoWayListener_72(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // If the lookup fails, the update for 72 is skipped without raising an error.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_72_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 73 attaches one callback per call; repeated calls with the same toggle
                /// stack callbacks and repeat the update for each change.
                /// </summary>
                public void RegisterTwoWayListener_73(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Reached only when the bindings object exists, so UpdateTwoWay_73_IsOn
                        // can rely on being called from a live bindings instance.
                        bindings.UpdateTwoWay_73_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 74. A null control throws at the
                /// RegisterPropertyChangedCallback call, so no partial registration is left behind.
                /// </summary>
                public void RegisterTwoWayListener_74(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Null here skips the update; there is no fallback path that forwards the
                     // value another way.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_74_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 75 watches only IsOn; the toggle's other state never triggers
                /// UpdateTwoWay_75_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_75(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Called on each effective change of IsOn while a bindings object is
                        // available, never for a write that leaves the value the same.
                        bindings.UpdateTwoWay_75_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 76. Each registration captures this tracking object, so the
                /// callback keeps a reference to it for as long as the toggle keeps the callback.
                /// </summary>
                public void RegisterTwoWayListener_76(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Missing bindings object: the change is ignored for listener 76.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_76_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 77 sends its toggle's IsOn changes to UpdateTwoWay_77_IsOn through the
                /// same lookup-then-call sequence as the others.
                /// </summary>
                public void RegisterTwoWayListener_77(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // One change, one lookup, at most one call to UpdateTwoWay_77_IsOn.
                        bindings.UpdateTwoWay_77_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 78. Changes set from code, not only from user clicks, trigger
                /// this callback, because it listens at the dependency property level.
                /// </summary>
                public void RegisterTwoWayListener_78(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A failed lookup drops the change for 78 silently.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_78_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 80 follows the same registration. The callback runs on whichever code
                /// path changed IsOn, before that path continues.
                /// </summary>
                public void RegisterTwoWayListener_80(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Worked case: two quick flips, false to true then true to false, give two
                        // calls to UpdateTwoWay_80_IsOn in the order the changes happened.
                        bindings.UpdateTwoWay_80_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 82 on IsOnProperty. Its update method is
                /// UpdateTwoWay_82_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_82(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // With no bindings object, listener 82 does nothing for this change.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_82_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 83 uses the same callback shape. Sharing one method between several
                /// toggles would merge their changes into one update target.
                /// </summary>
                public void RegisterTwoWayListener_83(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Runs once per effective IsOn change when the lookup returns an object.
                        bindings.UpdateTwoWay_83_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 84. Calling this more than once for one toggle multiplies the
                /// calls to UpdateTwoWay_84_IsOn accordingly.
                /// </summary>
                public void RegisterTwoWayListener_84(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // The null check decides, per change, whether listener 84 forwards anything.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_84_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 85 subscribes to IsOn only; the callback reaches UpdateTwoWay_85_IsOn
                /// and no other method.
                /// </summary>
                public void RegisterTwoWayListener_85(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A null bindings result ends the callback for 85 with no side effect.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_85_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 87. A toggle whose IsOn is set from the bindings side also
                /// fires this callback, so UpdateTwoWay_87_IsOn sees those changes too.
                /// </summary>
                public void RegisterTwoWayListener_87(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Forwarded only when the lookup succeeds at the moment of the change.
                        bindings.UpdateTwoWay_87_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 89 is attached to the given toggle and to IsOnProperty alone.
                /// </summary>
                public void RegisterTwoWayListener_89(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Without a bindings object, the change for listener 89 is not sent anywhere.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_89_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 90. Its callback routes to UpdateTwoWay_90_IsOn regardless of
                /// the sender argument.
                /// </summary>
                public void RegisterTwoWayListener_90(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // At most one call per change, and none when the lookup returns null.
                        bindings.UpdateTwoWay_90_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 91 keeps the same rules: IsOn only, lookup on each change, update only
                /// on success.
                /// </summary>
                public void RegisterTwoWayListener_91(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Checking for null keeps listener 91 from throwing while no bindings object
                     // is available.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_91_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 92; a null control makes this throw immediately.
                /// </summary>
                public void RegisterTwoWayListener_92(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Called after every effective IsOn change of the registered toggle while
                        // bindings are present.
                        bindings.UpdateTwoWay_92_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 93 pairs with UpdateTwoWay_93_IsOn through the shared suffix.
                /// </summary>
                public void RegisterTwoWayListener_93(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Lookup failure means this change is skipped for 93.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_93_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 94. Setting IsOn to its current value produces no call.
                /// </summary>
                public void RegisterTwoWayListener_94(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // One successful lookup per change leads to exactly one update for 94.
                        bindings.UpdateTwoWay_94_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 95 is wired like the rest and reaches UpdateTwoWay_95_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_95(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // The guard skips 95's update when there is no bindings object.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_95_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 96. The stored callback holds this tracking object until the
                /// toggle drops it.
                /// </summary>
                public void RegisterTwoWayListener_96(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Forwards the change for 96 only after a non-null lookup.
                        bindings.UpdateTwoWay_96_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 97 watches IsOnProperty on its toggle and nothing else.
                /// </summary>
                public void RegisterTwoWayListener_97(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A null lookup leaves listener 97 without effect for this change.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_97_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 98; duplicate registrations repeat UpdateTwoWay_98_IsOn per
                /// change.
                /// </summary>
                public void RegisterTwoWayListener_98(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Reached once per effective change when bindings exist.
                        bindings.UpdateTwoWay_98_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 99 routes its toggle's changes to UpdateTwoWay_99_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_99(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Skipped when TryGetBindingObject returns null.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_99_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 100 with the same single-property subscription.
                /// </summary>
                public void RegisterTwoWayListener_100(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Forwards each effective IsOn change for 100 while a bindings object is
                        // returned.
                        bindings.UpdateTwoWay_100_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 101 pairs with UpdateTwoWay_101_IsOn; changes from code and from the
                /// user both arrive here.
                /// </summary>
                public void RegisterTwoWayListener_101(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // Null bindings: no update for 101.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_101_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 103 on IsOnProperty; the callback cannot be removed through
                /// this class.
                /// </summary>
                public void RegisterTwoWayListener_103(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Runs only after a successful lookup, once per change.
                        bindings.UpdateTwoWay_103_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Listener 105 follows the shared pattern and ends in UpdateTwoWay_105_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_105(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     // A failed lookup drops 105's change without an error.
                     if (bindings != null)
                     {
                        bindings.UpdateTwoWay_105_IsOn();
                     }
                    }));
                }
                /// <summary>
                /// Registers listener 106, the last in this set; its toggle's changes go to
                /// UpdateTwoWay_106_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_106(global::LanviTixToggleButton sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::LanviTixToggleButton.IsOnProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback((sender, prop) =>
                    {
                     NotificationPreferencesContent.NotificationPreferencesContent_obj1_Bindings bindings;
                     bindings = this.TryGetBindingObject();
                     if (bindings != null)
                     {
                        // Called once per effective IsOn change while TryGetBindingObject returns
                        // an object, and never otherwise.
                        bindings.UpdateTwoWay_106_IsOn();
                     }
                    }));
                }
            }
        }
    }
}
