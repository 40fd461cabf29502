/*
 * Base control that ties per-load activation work to disposables. The constructor hooks Loading
 * and Loaded. Each Loaded waits until IsLoaded is true, then builds a new CompositeDisposable and
 * places it in the SerialDisposable, which disposes the set before it. The new set goes to
 * HandleActivation so subclasses can register work. Dispose tears down the long-lived set, and
 * with it the current activation set.
 */
using System.Reactive.Disposables;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.Framework
{
    public abstract class UserControlBase : UserControl, IDisposable
    {
        /// <summary>
        /// Long-lived set, owned by this control and disposed only by Dispose; it contains
        /// _activation.
        /// </summary>
        protected readonly CompositeDisposable _disposables;

        /// <summary>
        /// Holds only the newest activation set; giving it a new set disposes the old one.
        /// </summary>
        private readonly SerialDisposable _activation = new();

        protected UserControlBase()
        {
            _disposables = [];
            _disposables.Add(_activation);
            Loading += OnControlLoading;
            Loaded += OnControlLoaded;

        }

        /// <summary>
        /// Runs only at finalization; Dispose leaves these handlers attached.
        /// </summary>
        ~UserControlBase()
        {
            Loading -= OnControlLoading;
            Loaded -= OnControlLoaded;
        }

        protected virtual void OnControlLoading(FrameworkElement sender, object args)
        {

        }

        protected virtual async void OnControlLoaded(object sender, RoutedEventArgs e)
        {
            // Polls every 100 ms until the element reports loaded, so HandleActivation never sees
            // a half-loaded control.
            while (!IsLoaded)
            {
                await Task.Delay(100);
            }

            // Runs on every Loaded event, so a control that is unloaded and loaded again activates
            // again into a fresh set that replaces the previous activation's set.
            var activation = new CompositeDisposable();
            _activation.Disposable = activation;
            HandleActivation(activation);

        }

        protected virtual void HandleActivation(CompositeDisposable disposables)
        {

        }

        public void Dispose()
        {
            _disposables.Dispose();
        }
    }
}
