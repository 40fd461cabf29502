/*
 * Puts a typed navigation API over a single WinUI Frame, which holds all the content and
 * back-stack state. Every Navigate overload ends in Navigate(Type, object?), which returns the
 * frame's own result, and the clearing and when-different variants build on it. Back-stack
 * operations raise their own events around the frame call. Navigating and Navigated subscriptions
 * each keep a map and a lock, so a caller's plain EventHandler can be matched to the frame-side
 * wrapper when it is removed.
 */
using System;
using System.Collections.Generic;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Views;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Presentation.Classes.PageNavigation
{
    /// <summary>
    /// Wraps a frame, recording and exposing the back stack events
    /// </summary>
    public class FrameContainer : IFrameContainer
    {
        private readonly Frame frame;
        /// <summary>
        /// ClearBackStackEvent and PopBackStackEvent fire after the back stack has changed;
        /// GoingBackEvent fires before frame.GoBack and GoBackEvent after it, so subscribers can
        /// act on either side of a back navigation.
        /// </summary>
        public event EventHandler? ClearBackStackEvent;
        public event EventHandler? PopBackStackEvent;
        public event EventHandler? GoBackEvent;
        public event EventHandler? GoingBackEvent;

        public FrameContainer(Frame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack => frame.CanGoBack;
        public object Content => frame.Content;

        private readonly object navigatingLockObject = new object();
        /// <summary>
        /// Maps each caller's handler to the wrapper delegate actually attached to the frame,
        /// because removal has to detach that same wrapper; the lock keeps add and remove
        /// consistent.
        /// </summary>
        private readonly Dictionary<EventHandler, NavigatingCancelEventHandler> navigatingDict = new Dictionary<EventHandler, NavigatingCancelEventHandler>();

        public event EventHandler? Navigating
        {
            add
            {
                lock (navigatingLockObject)
                {
                    // A handler already in the map is not attached again, so adding it twice still
                    // gives one call per navigation, and one remove detaches it.
                    if (!this.navigatingDict.ContainsKey(value))
                    {
                        // The wrapper drops the frame's sender and cancel arguments and reports
                        // this container with EventArgs.Empty, so subscribers cannot cancel the
                        // navigation or see its target.
                        NavigatingCancelEventHandler eventHandler = (_, __) => { value.Invoke(this, EventArgs.Empty); };
                        navigatingDict[value] = eventHandler;
                        frame.Navigating += eventHandler;
                    }
                }
            }

            remove
            {
                lock (navigatingLockObject)
                {
                    // Removing a handler that was never added finds no entry and changes nothing.
                    if (navigatingDict.TryGetValue(value, out NavigatingCancelEventHandler eventHandler))
                    {
                        frame.Navigating -= eventHandler;
                        navigatingDict.Remove(value);
                    }
                }
            }
        }

        private readonly Dictionary<EventHandler, NavigatedEventHandler> navigatedDict = new Dictionary<EventHandler, NavigatedEventHandler>();
        private readonly object navigatedLockObject = new object();

        public event EventHandler? Navigated
        {
            add
            {
                lock (navigatedLockObject)
                {
                    if (!navigatedDict.ContainsKey(value))
                    {
                        NavigatedEventHandler eventHandler = (_, __) => { value.Invoke(this, EventArgs.Empty); };
                        navigatedDict[value] = eventHandler;
                        frame.Navigated += eventHandler;
                    }
                }
            }

            remove
            {
                lock (navigatedLockObject)
                {
                    if (navigatedDict.TryGetValue(value, out NavigatedEventHandler eventHandler))
                    {
                        frame.Navigated -= eventHandler;
                        navigatedDict.Remove(value);
                    }
                }
            }
        }

        public void ClearBackStack()
        {
            frame.BackStack.Clear();
            ClearBackStackEvent?.Invoke(this, EventArgs.Empty);
        }

        public Type PopBackStack()
        {
            // Takes the newest entry, the page GoBack would return to; the caller must make sure
            // the stack has entries, because zero entries give an index of -1.
            PageStackEntry pageStackEntry = frame.BackStack[frame.BackStack.Count - 1];
            frame.BackStack.RemoveAt(frame.BackStack.Count - 1);
            PopBackStackEvent?.Invoke(this, EventArgs.Empty);
            // Only the page type is returned; the entry's navigation parameter goes away with the
            // entry.
            return pageStackEntry.SourcePageType;
        }

        public void GoBack()
        {
            GoingBackEvent?.Invoke(this, EventArgs.Empty);
            frame.GoBack();
            GoBackEvent?.Invoke(this, EventArgs.Empty);
        }

        public bool Navigate(Type sourcePageType)
        {
            return this.Navigate(sourcePageType, null);
        }

        public bool Navigate(Type sourcePageType, object? parameter)
        {
            return frame.Navigate(sourcePageType, parameter);
        }

        public bool Navigate<T>()
        {
            return this.Navigate<T>(null);
        }

        public bool Navigate<T>(object? parameter)
        {
            return this.Navigate(typeof(T), parameter);
        }

        public bool NavigateClearBackStack<T>()
        {
            // The stack is cleared only after a successful navigation, so the page just left,
            // which the frame put on the back stack, is removed as well and the new page starts
            // the history.
            var result = this.Navigate<T>();
            if (result)
            {
                this.ClearBackStack();
            }

            return result;
        }

        public bool NavigateClearBackStack<T>(object? parameter)
        {
            var result = this.Navigate<T>(parameter);
            if (result)
            {
                this.ClearBackStack();
            }

            return result;
        }

        public bool NavigateClearBackStack(Type sourcePageType)
        {
            var result = this.Navigate(sourcePageType);
            if (result)
            {
                this.ClearBackStack();
            }

            return result;
        }

        public bool NavigateClearBackStack(Type sourcePageType, object? parameter)
        {
            var result = this.Navigate(sourcePageType, parameter);
            if (result)
            {
                this.ClearBackStack();
            }

            return result;
        }

        public bool NavigateWhenDifferent<T>()
        {
            return this.NavigateWhenDifferent<T>(null);
        }

        public bool NavigateWhenDifferent<T>(object? parameter)
        {
            return this.NavigateWhenDifferent(typeof(T), parameter);
        }

        public bool NavigateWhenDifferent(Type sourcePageType)
        {
            return this.NavigateWhenDifferent(sourcePageType, null);
        }

        public bool NavigateWhenDifferent(Type sourcePageType, object? parameter)
        {
            // Compares the runtime type of the current page; with no content this is null, so any
            // page type differs and navigation goes ahead.
            var currentPageType = frame.Content?.GetType();
            if (currentPageType != sourcePageType)
            {
                return Navigate(sourcePageType, parameter);
            }
            else
            {
                // For the same page type nothing navigates and false is returned, but the current
                // page still gets the parameter. For example, while a BladePageBase page of type X
                // is shown, NavigateWhenDifferent(typeof(X), p) sets its Parameter to p and
                // returns false.
                TryAddParameterToContent(parameter);
                return false;
            }
        }

        private void TryAddParameterToContent(object? parameter)
        {
            // Pages not derived from BladePageBase ignore the parameter.
            if (frame.Content is BladePageBase bladePageBase)
            {
                bladePageBase.Parameter = parameter;
            }
        }

        public void LoadSplash()
        {
            // Only load the splash if we haven't navigated before.
            if (frame.Content != null) return;
            // This instance is separate from the one the frame creates for the Navigate call
            // below, and it becomes the content only when its own Loaded event fires.
            var splashPage = new SplashScreen();

            frame.Navigate(typeof(SplashScreen));
            splashPage.Loaded += (_, _) =>
            {
                frame.Content = splashPage;
            };
            splashPage.Unloaded += (_, _) =>
            {
                // Breaks into an attached debugger when the splash page is unloaded; with no
                // debugger attached, nothing happens.
                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
            };
        }

    }
}
