/*
 * Shows a crosshair overlay through a show storyboard and hides it with a hide storyboard after
 * three seconds without activity. One DispatcherTimer drives the hiding and is started in the
 * constructor. Its tick calls HidePointer, which stops the timer, so each start leads to at most
 * one hide. ShowPointer stops the timer while the pointer is in use, PointerRelease restarts it,
 * and switching IsCrossHairMode on shows the overlay and restarts the countdown.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace TectonicWinUI.Controls
{
    public sealed partial class CrossHairPointer : UserControl
    {
        private readonly DispatcherTimer _autoHideDispatcherTimer;

        public CrossHairPointer()
        {
            this.InitializeComponent();
            // Started right away, so the hide animation runs three seconds after creation unless
            // ShowPointer stops the timer first.
            _autoHideDispatcherTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
            _autoHideDispatcherTimer.Tick += AutoHideDispatcherTimer_OnTick;
            _autoHideDispatcherTimer.Start();
        }


        private void AutoHideDispatcherTimer_OnTick(object sender, object e)
        {
            HidePointer();
        }

        public bool IsCrossHairMode
        {
            get => (bool)GetValue(IsCrossHairModeProperty);
            set => SetValue(IsCrossHairModeProperty, value);
        }
        public static readonly DependencyProperty IsCrossHairModeProperty =
            DependencyProperty.Register(
                nameof(IsCrossHairMode),
                typeof(bool),
                typeof(CrossHairPointer),
                new PropertyMetadata(default(bool), IsCrossHairModePropertyChangedCallback)
            );

        private static void IsCrossHairModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to true acts; setting the property to false leaves the timer and any
            // running animation as they are.
            if (d is CrossHairPointer crossHairPointer && e.NewValue is bool isCrossHairMode && isCrossHairMode)
            {
                crossHairPointer.ShowPointer();
                // Restarted after ShowPointer, which stops the timer, so entering crosshair mode
                // still hides the overlay three seconds later.
                crossHairPointer._autoHideDispatcherTimer.Start();
            }
        }

        /// <summary>
        /// RelayCommand generates a ShowPointerCommand property for this method; stopping the timer
        /// keeps the overlay visible while the pointer is held.
        /// </summary>
        [RelayCommand]
        private void ShowPointer()
        {
            _autoHideDispatcherTimer.Stop();
            // Begin is skipped while the show animation is active, so repeated calls don't restart
            // it from its first frame.
            if (!(ShowStoryboard.GetCurrentState() == Microsoft.UI.Xaml.Media.Animation.ClockState.Active))
            {
                ShowStoryboard.Begin();
            }
        }

        [RelayCommand]
        private void PointerRelease()
        {
            // Each call starts a fresh three-second countdown to HidePointer.
            _autoHideDispatcherTimer.Start();
        }

        private void HidePointer()
        {
            // Stopping here makes the timer fire once per start, and nothing hides again until
            // something restarts it.
            _autoHideDispatcherTimer.Stop();
            if (!(HideStoryboard.GetCurrentState() == Microsoft.UI.Xaml.Media.Animation.ClockState.Active))
            {
                HideStoryboard.Begin();
            }
        }

        public object TargetContent
        {
            get => GetValue(TargetContentProperty);
            set => SetValue(TargetContentProperty, value);
        }

        public static readonly DependencyProperty TargetContentProperty =
            DependencyProperty.Register(
                nameof(TargetContent), 
                typeof(object),
                typeof(CrossHairPointer),
                new PropertyMetadata(null)
            );

        public double CrossHairSymbolMinOpacity
        {
            get => (double)GetValue(CrossHairSymbolMinOpacityProperty);
            set => SetValue(CrossHairSymbolMinOpacityProperty, value);
        }
        public static readonly DependencyProperty CrossHairSymbolMinOpacityProperty =
            DependencyProperty.Register(
                nameof(CrossHairSymbolMinOpacity),
                typeof(double),
                typeof(CrossHairPointer),
                new PropertyMetadata(0.2)
            );
    }
}
