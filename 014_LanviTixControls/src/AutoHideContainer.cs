/*
 * Fades hidden content in and out. A single one-shot DispatcherTimer sets how long the content
 * stays visible. Loading, losing focus or the pointer leaving the layout root start the timer, but
 * only while IsAutoHiding is true. When it ticks, the hide storyboard runs. The pointer entering
 * stops the timer and shows the content, and so does turning IsAutoHiding off. Gaining focus also
 * runs the show storyboard.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;

namespace LanviTix.Controls;

public sealed partial class AutoHideContainer : UserControl
{
    #region DependencyProperties

    /// <summary>
    /// Whole seconds the content stays shown. The default of 5 raises no change callback, so at
    /// first the timer uses Interval's value.
    /// </summary>
    public static readonly DependencyProperty ShowingTimeProperty = DependencyProperty.Register(
        nameof(ShowingTime), typeof(int), typeof(AutoHideContainer),
        new PropertyMetadata(5, ShowingTimePropertyChangedCallback));

    public static readonly DependencyProperty HiddenContentProperty = DependencyProperty.Register(
        nameof(HiddenContent), typeof(object), typeof(AutoHideContainer),
        new PropertyMetadata(default));

    public static readonly DependencyProperty IsAutoHidingProperty = DependencyProperty.Register(
        nameof(IsAutoHiding), typeof(bool), typeof(AutoHideContainer),
        new PropertyMetadata(true, IsAutoHidingPropertyChangedCallback));

    public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
        nameof(Interval), typeof(TimeSpan), typeof(AutoHideContainer),
        new PropertyMetadata(TimeSpan.FromSeconds(5)));

    #endregion

    /// <summary>
    /// Created after InitializeComponent, so code that reaches it must not run before the
    /// constructor finishes.
    /// </summary>
    private DispatcherTimer _autoHideDispatcherTimer;

    public AutoHideContainer()
    {
        InitializeComponent();

        // Takes Interval's default of 5 seconds here. Later ShowingTime or Interval assignments
        // replace it, and the last one made wins.
        _autoHideDispatcherTimer = new DispatcherTimer { Interval = Interval };
        _autoHideDispatcherTimer.Tick += AutoHideDispatcherTimer_OnTick;
    }

    #region Properties

    public int ShowingTime
    {
        get => (int)GetValue(ShowingTimeProperty);
        set => SetValue(ShowingTimeProperty, value);
    }

    public object HiddenContent
    {
        get => GetValue(HiddenContentProperty);
        set => SetValue(HiddenContentProperty, value);
    }

    public bool IsAutoHiding
    {
        get => (bool)GetValue(IsAutoHidingProperty);
        set => SetValue(IsAutoHidingProperty, value);
    }

    public TimeSpan Interval
    {
        get => (TimeSpan)GetValue(IntervalProperty);
        set
        {
            SetValue(IntervalProperty, value);

            // Guards against a call made before the constructor has created the timer.
            if (_autoHideDispatcherTimer != null)
                _autoHideDispatcherTimer.Interval = value;
        }
    }

    #endregion

    #region Callbacks

    #region DependencyProperties callbacks

    private static void ShowingTimePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // For example, setting ShowingTime to 3 makes the next countdown last 3 seconds.
        if (e.NewValue is int intValue)
            if (d is AutoHideContainer autoHideContainer)
                autoHideContainer._autoHideDispatcherTimer.Interval = TimeSpan.FromSeconds(intValue);
    }

    private static void IsAutoHidingPropertyChangedCallback(DependencyObject d,
                                                            DependencyPropertyChangedEventArgs e)
    {
        // Turning auto-hiding off reveals the content and stops the countdown, so a pending tick
        // cannot hide it.
        if (e.NewValue is bool boolValue)
            if (d is AutoHideContainer autoHideContainer)
                if (boolValue)
                    autoHideContainer.TryToStartAutoHideDispatcherTimer();
                else
                    autoHideContainer.ShowHiddenContent();
    }

    #endregion

    #endregion

    private void ShowHiddenContent()
    {
        // Stopping first cancels any countdown in progress. The state check keeps a running show
        // animation from restarting.
        _autoHideDispatcherTimer.Stop();
        if (ShowZoomControlsStoryboard.GetCurrentState() != ClockState.Active)
            ShowZoomControlsStoryboard.Begin();
    }

    private void TryToStartAutoHideDispatcherTimer()
    {
        if (IsAutoHiding)
            _autoHideDispatcherTimer.Start();
    }

    #region Event handlers

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        TryToStartAutoHideDispatcherTimer();
    }

    private void OnLostFocus(object sender, RoutedEventArgs e)
    {
        TryToStartAutoHideDispatcherTimer();
    }

    private void LayoutRootOnPointerExited(object sender, PointerRoutedEventArgs pointerRoutedEventArgs)
    {
        TryToStartAutoHideDispatcherTimer();
    }

    private void AutoHideDispatcherTimer_OnTick(object sender, object e)
    {
        // Stopping makes each countdown fire once. Another exit, focus loss or load is needed to
        // schedule the next hide.
        _autoHideDispatcherTimer.Stop();
        if (IsAutoHiding)
            HideZoomControlsStoryboard.Begin();
    }

    private void LayoutRootOnPointerEntered(object sender, PointerRoutedEventArgs pointerRoutedEventArgs)
    {
        ShowHiddenContent();
    }

    private void OnGotFocus(object sender, RoutedEventArgs e)
    {
        // Unlike ShowHiddenContent, this begins the storyboard without checking its state.
        ShowZoomControlsStoryboard.Begin();
    }

    #endregion
}
