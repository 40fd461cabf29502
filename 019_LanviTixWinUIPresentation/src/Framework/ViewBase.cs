/*
 * Base page that gives each load its own set of disposables. The constructor hooks Loading and
 * Loaded. Each Loaded waits for IsLoaded, then swaps a new CompositeDisposable into the
 * SerialDisposable, disposing the last one. It passes the new set to HandleActivation, which every
 * page must implement. Dispose releases the long-lived set and, through it, the current
 * activation.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using System.Reactive.Disposables;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Presentation.Framework
{
    public abstract class ViewBase : Page, IDisposable
    {
        protected readonly CompositeDisposable _disposables;
        /// <summary>
        /// Abstract, so each derived page has to supply its activation logic, even if that logic is
        /// empty.
        /// </summary>
        protected abstract void HandleActivation(CompositeDisposable disposables);

        /// <summary>
        /// Replacing its Disposable disposes the previous page activation's set.
        /// </summary>
        private readonly SerialDisposable _activation = new();

        protected ViewBase()
        {
            _disposables = new();
            _disposables.Add(_activation);
            Loading += OnPageLoading;
            Loaded += OnPageLoaded;
        }

        /// <summary>
        /// Only runs at finalization; Dispose does not unhook these events.
        /// </summary>
        ~ViewBase()
        {
            Loading -= OnPageLoading;
            Loaded -= OnPageLoaded;
        }

        protected virtual void OnPageLoading(FrameworkElement sender, object args)
        {

        }

        protected virtual async void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // Checks IsLoaded every 100 ms before activating.
            while (!IsLoaded)
            {
                await Task.Delay(100);
            }

            // Called on each Loaded event; a page that is navigated back to activates again into a
            // fresh set that replaces the previous activation's set.
            var activation = new CompositeDisposable();
            _activation.Disposable = activation;
            HandleActivation(activation);

        }

        public void Dispose()
        {
            _disposables.Dispose();
        }
    }
}
