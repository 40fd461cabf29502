/*
 * Shows the message banner held by a view model that must be handed in, and keeps the view model
 * informed of the layout. The control takes its visibility from the view model, passes on its
 * MessageBannerChanged event, and runs the dismiss sequence: fade out, ask the view model to drop
 * the top message, then fade in the next one if there is one. It also records its own size and the
 * canvas size on the view model, and reports the rect of the current focus target from an attached
 * focus localizer. That report is sent again whenever a size, the focus type, the localizer, or
 * the localizer's change signal moves. Until ViewModel is set, every handler that reads it does
 * nothing.
 */
using System.ComponentModel;
using Acme.Core;
using CommunityToolkit.WinUI.Animations;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using LanviTix.WinUI.Presentation.Interfaces.MessageBannerV3;
using LanviTix.WinUI.Presentation.ViewModels.MessageBanner;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Controls.MessageBanner;

/// <summary>
///     Control to support WIN-1840 ListMessageBanner
/// </summary>
public sealed partial class MessageBanner : LanviTixUserControl
{
    public const double FocusArrowWidth = 22;


    /// <summary>
    /// True for the whole dismiss sequence. While set, repeat clicks return at once, and a
    /// visibility change cannot snap Root back to full opacity in the middle of a fade.
    /// </summary>
    private bool isDismissAnimationRunning;

    public MessageBannerVM
        ViewModel => (MessageBannerVM)ControlViewModel;

    public MessageBanner()
    {
        InitializeComponent();
        // Stays collapsed until CreateVM applies the view model's visibility.
        Visibility = Visibility.Collapsed;

        Root.SizeChanged += MessageBanner_SizeChanged;
        MessageBannerCanvas.SizeChanged += MessageBannerCanvas_SizeChanged;
    }

    /// <summary>
    /// A new canvas size can move the focus target, so after storing the size the target rect is
    /// reported again.
    /// </summary>
    private void MessageBannerCanvas_SizeChanged(object
        sender, SizeChangedEventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.CurrentMessageBannerCanvasSize = e.NewSize;
            ReportFocusTarget(ViewModel);
        }
    }

    private void MessageBanner_SizeChanged(object sender,
        SizeChangedEventArgs e)
    {
        if (ViewModel != null)
        {
            ViewModel.CurrentMessageBannerSize = e.NewSize;
            ReportFocusTarget(ViewModel);
        }
    }

    /// <summary>
    /// Throws unless a MessageBannerVM was handed in. The view model is wired before it is
    /// returned.
    /// </summary>
    public override MessageBannerVM CreateVM()
    {
        var viewModel = HandedViewModel as MessageBannerVM
            ?? throw new InvalidOperationException("MessageBanner must be handed its ViewModel ( WIN-1956 )");

        viewModel.PropertyChanged += Result_PropertyChanged;
        // Applies the current visibility now, because PropertyChanged only fires on later changes.
        OnMessageBannerVisibilityChanged(viewModel);
        // Removing the handler before adding it keeps one subscription if the same view model is
        // wired again, so each change is forwarded once.
        viewModel.MessageBannerChanged -= Result_MessageBannerChanged;
        viewModel.MessageBannerChanged += Result_MessageBannerChanged;

        ReportFocusTarget(viewModel);

        return viewModel;
    }

    private void Result_PropertyChanged(object sender,
        PropertyChangedEventArgs e)
    {
        // Only visibility and focus type changes are acted on; other properties are ignored.
        if (e.PropertyName ==
            nameof(MessageBannerVM.MessageBannerVisibility))
        {
            OnMessageBannerVisibilityChanged(ViewModel);
        }
        else if (e.PropertyName == nameof(MessageBannerVM.FocusType))
        {
            // The streamed focus bypasses OnFocusLocalizerChanged ; reportfocustarget it (it may localize null)
            if (sender is MessageBannerVM vm)
            {
                ReportFocusTarget(vm);
            }
        }
    }

    /// <summary>
    ///     Push the rect of the streamed focustype to the viewmodel ( the blade panner ). No-op without both.
    /// </summary>
    private void ReportFocusTarget(MessageBannerVM viewModel)
    {
        // Returns without reporting if either the view model or the localizer is missing. Whatever
        // rect the localizer returns is passed on as it is.
        if (viewModel is null || FocusLocalizer is not { } localizer)
        {
            return;
        }

        viewModel.FocusTargetMoved(localizer.GetRectByAcmeFocusType(viewModel.FocusType));
    }

    private void FocusLocalizer_FocusMightHaveChanged(object sender,
        EventArgs e)
    {
        ReportFocusTarget(ViewModel);
    }

    private void OnMessageBannerVisibilityChanged(MessageBannerVM
        viewModel)
    {
        Visibility = viewModel.MessageBannerVisibility;

        // If we are currently in a fade out sequence we want to wait for that to finish before showing the next
        if (!isDismissAnimationRunning && Visibility == Visibility.Visible)
        {
            Root.Opacity = 1;
        }
    }

    private void DismissButton_Click(object sender,
        RoutedEventArgs e)
    {
        // Click handlers return void, so the async sequence is handed to FireAndForget with a
        // source tag and the stack trace instead of being awaited.
        DismissButton_ClickAsync(sender, e).FireAndForget("MessageBanner", Environment.StackTrace);
    }

    private async Task DismissButton_ClickAsync(object sender,
        RoutedEventArgs e)
    {
        if (isDismissAnimationRunning || ViewModel == null)
        {
            return;
        }

        // Input is locked here so the same message cannot be dismissed twice during the
        // animations.
        isDismissAnimationRunning = true;
        DismissButton.IsEnabled = false;
        Root.IsHitTestVisible = false;

        // Set once the dismissal has succeeded, so the catch block never drops a second message.
        bool replaced = false;
        try
        {
            // Fade out the current message
            MessageBannerFadeInStoryboard.Stop();
            // Stopping the fade-in and resetting opacity lets the fade-out start from fully
            // visible, even if the click came partway through a fade-in.
            Root.Opacity = 1;
            await MessageBannerFadeOutStoryboard.BeginAsync();

            // Remove the current message from the queue
            await ViewModel.DismissTopMessageBannerAsync();
            replaced = true;

            // Visibility after the dismissal tells whether another message is waiting.
            if (ViewModel.MessageBannerVisibility == Visibility.Visible)
            {
                // There is another message to show, so fade it in

                // This whole code block is to get the FadeIn animation to play properly
                Root.Opacity = 0;

                // Yield
                await Task.Yield();

                // Update the layout so the feather actualwidth can calculate properly ( WIN-1466 )
                UpdateLayout();
                Root.UpdateLayout();

                await MessageBannerFadeInStoryboard.BeginAsync();
            }
            else
            {
                Root.Opacity = 1;
            }
        }
        catch (Exception ex)
        {
            ViewModel?.Logger?.LogException(ex);

            // If the failure came before the dismissal, the message is still removed, so the click
            // still takes the banner off its current message.
            if (!replaced)
            {
                try
                {
                    await ViewModel.DismissTopMessageBannerAsync();
                }
                catch (Exception dismissEx)
                {
                    ViewModel?.Logger?.LogException(dismissEx);
                }
            }
        }
        finally
        {
            // Runs on success and on failure, restoring opacity, hit testing, the button and the
            // flag.
            Root.Opacity = 1;
            Root.IsHitTestVisible = true;
            DismissButton.IsEnabled = true;
            isDismissAnimationRunning = false;
        }
    }

    /// <summary>
    ///     ( WIN-1940 ) Get the MessageBanner UI rect relative to this control
    /// </summary>
    public Rect? GetCurrentMessageRect()
    {
        // Returns null when Root is not visible, has no width yet, or the transform throws. For
        // example, Root drawn at offset (10,5) with size 200x40 gives the rect (10,5,200,40).
        try
        {
            var target = Root;
            if (target == null || target.Visibility != Visibility.Visible ||
                target.ActualWidth <= 0)
            {
                return null;
            }

            var grid = this;

            GeneralTransform transform =
                target.TransformToVisual(grid);

            return transform.TransformBounds(new Rect(0, 0,
                target.ActualWidth, target.ActualHeight));
        }
        catch (Exception ex)
        {
            ViewModel?.Logger?.LogException(ex);
            return null;
        }
    }

    public IFocusLocalizer FocusLocalizer
    {
        get => (IFocusLocalizer)
            GetValue(FocusLocalizerProperty);
        set => SetValue(FocusLocalizerProperty, value);
    }

    /// <summary>
    /// Moves the FocusMightHaveChanged subscription from the old localizer to the new one and then
    /// reports at once. Setting null only unsubscribes, and ReportFocusTarget then returns without
    /// reporting.
    /// </summary>
    private static void OnFocusLocalizerChanged(DependencyObject
        d,
        DependencyPropertyChangedEventArgs e)
    {
        var banner =
            (Controls.MessageBanner.MessageBanner)d;
        if (e.OldValue is IFocusLocalizer oldLocalizer)
        {
            oldLocalizer.FocusMightHaveChanged -=
                banner.FocusLocalizer_FocusMightHaveChanged;
        }

        if (e.NewValue is IFocusLocalizer newLocalizer)
        {
            newLocalizer.FocusMightHaveChanged +=
                banner.FocusLocalizer_FocusMightHaveChanged;
        }

        banner.ReportFocusTarget(banner.ViewModel);
    }

    /// <summary>
    /// Raised with this control as sender each time the view model raises MessageBannerChanged, so
    /// listeners do not need the view model.
    /// </summary>
    public event EventHandler MessageBannerChanged;

    private void Result_MessageBannerChanged(object sender,
        EventArgs e)
    {
        MessageBannerChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Defaults to null, so no focus target is reported until a localizer is set.
    /// </summary>
    public static readonly DependencyProperty FocusLocalizerProperty =
        DependencyProperty.Register(
            nameof(FocusLocalizer), typeof(IFocusLocalizer),
            typeof(
                Controls.MessageBanner.MessageBanner
            ), new PropertyMetadata(
                null, OnFocusLocalizerChanged));
}
