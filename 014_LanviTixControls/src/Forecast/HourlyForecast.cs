/*
 * Tracks whether the hourly forecast section has finished drawing and exposes the result as the
 * read-only IsDrawn dependency property. On load it subscribes to the view model's Next24 value,
 * and each new value clears the pending hour icons and calls Begin on the drawn signal, or calls
 * Done at once when the list is null or empty. Hour icons that load while the signal is waiting
 * join a pending set and leave it when they open, fail or unload. When the set empties after at
 * least one icon joined, Done is called.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using LanviTix.Controls.Forecast.ViewModels;
using LanviTix.Languages;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using ReactiveUI.Binding;

namespace LanviTix.Controls.Forecast
{
    public sealed partial class HourlyForecast
    {
        public static readonly DependencyProperty IsDrawnProperty =
            DependencyProperty.Register(nameof(IsDrawn), typeof(bool), typeof(HourlyForecast),
                new PropertyMetadata(true));

        public ForecastViewModel? ViewModel { get; set; }

        public bool IsDrawn
        {
            get => (bool)GetValue(IsDrawnProperty);
            private set => SetValue(IsDrawnProperty, value);
        }

        private readonly SectionDrawnSignal _drawnSignal;
        private readonly CompositeDisposable _disposables = new();
        /// <summary>
        /// Assigning a new subscription disposes the previous one, so a repeated Loaded event does
        /// not stack Next24 subscriptions.
        /// </summary>
        private readonly SerialDisposable _next24Subscription = new();
        private readonly HashSet<Image> _pendingIcons = new();
        /// <summary>
        /// Stops Done from firing just because the pending set is still empty when no icon has
        /// loaded yet after Begin.
        /// </summary>
        private bool _iconLoadedSinceBegin;

        public HourlyForecast()
        {
            this.InitializeComponent();
            _drawnSignal = new SectionDrawnSignal(this.DispatcherQueue, value => IsDrawn = value, TimeSpan.FromSeconds(3));
            _disposables.Add(_drawnSignal);

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // With no view model at load time, nothing is subscribed until Loaded fires again.
            if (ViewModel == null) return;

            _next24Subscription.Disposable = ViewModel.WhenAnyValueUnsafe(vm => vm.Next24)
                .Subscribe(next24 =>
                {
                    _pendingIcons.Clear();
                    _iconLoadedSinceBegin = false;
                    _drawnSignal.Begin();
                    if (next24 == null || next24.Count == 0)
                    {
                        _drawnSignal.Done();
                    }
                });
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Setting null disposes the Next24 subscription.
            _next24Subscription.Disposable = null;
            _drawnSignal.Done();
        }

        private void HourIcon_Loaded(object sender, RoutedEventArgs e)
        {
            // Icons that load outside a waiting period are not tracked.
            if (!_drawnSignal.IsWaiting) return;
            if (sender is Image image)
            {
                _iconLoadedSinceBegin = true;
                _pendingIcons.Add(image);
            }
        }

        private void HourIcon_Unloaded(object sender, RoutedEventArgs e)
        {
            // Remove returns false for untracked images, so only tracked icons trigger a check.
            if (sender is Image image && _pendingIcons.Remove(image))
            {
                CheckIconsDrawn();
            }
        }

        private void HourIcon_OpenedOrFailed(object sender, RoutedEventArgs e)
        {
            if (sender is Image image && _pendingIcons.Remove(image))
            {
                CheckIconsDrawn();
            }
        }

        private void CheckIconsDrawn()
        {
            // Low priority lets higher-priority queued work run before the set is judged empty.
            DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
            {
                if (_drawnSignal.IsWaiting && _iconLoadedSinceBegin && _pendingIcons.Count == 0)
                {
                    _drawnSignal.Done();
                }
            });
        }
    }
}
