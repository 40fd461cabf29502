/*
 * Hosts a live chat panel. When the control is loaded and its connection properties are complete,
 * it builds a chat room manager and a view model, starts them, and keeps the message list pinned
 * to the newest message unless the user has scrolled away. A change to any connection property
 * runs the same start routine again, which first tears down the previous view model. A single-slot
 * semaphore keeps start and teardown from overlapping. Scrolling relies on one-shot LayoutUpdated
 * handlers: they locate the list's inner ScrollViewer, scroll to the bottom once layout has run,
 * bring reaction pickers into view once they have been measured, and offset the view after older
 * pages are prepended so the visible messages stay in place.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.Chat.WinUI.Services;
using LanviTix.Chat.WinUI.ViewModels.Controls;
using LanviTix.Controls.Controls;
using LanviTix.Languages;
using LanviTix.WinUI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.Classes;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.System;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.Chat.WinUI.Controls
{
    [INotifyPropertyChanged]
    public sealed partial class LiveVideoChat
    {
        /// <summary>
        /// Width in device-independent pixels below which reaction pickers get a negative left
        /// margin (see ReactionPickerMargin).
        /// </summary>
        const double MinimumWidthForAlignedReactionPicker = 330;
        /// <summary>
        /// Held for the whole of TryStartChat and TryUnsubscribeViewModelAsync, so a restart
        /// triggered by a property change waits for an in-flight start or stop to finish first.
        /// </summary>
        readonly SemaphoreSlim chatLifecycleLock = new(1, 1);
        /// <summary>
        /// Maps each loaded reaction picker to its Visibility callback token, which is needed to
        /// unregister on unload. The keys also serve as the set of pickers whose margin is updated
        /// on resize.
        /// </summary>
        readonly Dictionary<FrameworkElement, long> reactionPickerVisibilityCallbacks = new();
        /// <summary>
        /// The single picker waiting for a layout pass before being scrolled into view; scheduling
        /// another picker replaces it.
        /// </summary>
        FrameworkElement? reactionPickerToBringIntoView;
        /// <summary>
        /// Set while a scroll-to-bottom is pending, so repeated requests before the next layout
        /// attach the handler only once.
        /// </summary>
        bool scrollToLatestAfterLayout;

        /// <summary>
        /// True while an older page is being fetched, so ViewChanged events raised during the fetch
        /// do not start a second fetch.
        /// </summary>
        bool isLoadingOlderMessages;
        /// <summary>
        /// Last observed VerticalOffset; comparing it with the current offset is how upward
        /// scrolling is detected.
        /// </summary>
        double previousVerticalOffset;
        /// <summary>
        /// ScrollableHeight captured by ViewModel_OlderMessagesPrepending just before older items
        /// are inserted; null means no prepend happened, so no offset correction is applied.
        /// </summary>
        double? scrollableHeightBeforePrepend;
        double verticalOffsetBeforePrepend;

        /// <summary>
        /// Tracks the control's Loaded/Unloaded state; the typing storyboard may only begin while
        /// this is true.
        /// </summary>
        bool typingAnimationLoaded;
        /// <summary>
        /// The ListView's templated ScrollViewer, cached once found; null before the template
        /// exists and after MessagesList unloads.
        /// </summary>
        ScrollViewer? messagesScrollViewer;

        /// <summary>
        /// Example: at ActualWidth 300 the margin is (-30,0,0,0); at 330 or wider it is zero.
        /// </summary>
        Thickness ReactionPickerMargin => new(ActualWidth < MinimumWidthForAlignedReactionPicker ? -30 : 0, 0, 0, 0);

        public LiveVideoChat()
        {
            Loaded += LiveVideoChat_Loaded;

            // The typing animation has its own Loaded/Unloaded pair, separate from the chat start
            // handler.
            Loaded += LiveVideoChat_TypingAnimationLoaded;
            Unloaded += LiveVideoChat_TypingAnimationUnloaded;
            
            InitializeComponent();

            SizeChanged += LiveVideoChat_SizeChanged;

            // Registered with handledEventsToo because TextBox marks pointer presses as handled
            // itself, so an ordinary PointerPressed handler would not run.
            SendingTextBox.AddHandler(
                UIElement.PointerPressedEvent,
                new PointerEventHandler(SendingTextBox_PointerPressed),
                handledEventsToo: true);

            // Starts or stops the dots whenever the typing indicator's Visibility changes.
            TypingIndicator.RegisterPropertyChangedCallback(UIElement.VisibilityProperty, (_, _) =>
            {
                UpdateTypingAnimation();
            });

            this.RegisterPropertyChangedCallback(AreReactionsAvailableProperty, (_, _) => { OnAreReactionsAvailable(); });
        }

        [ObservableProperty]
        public partial LiveVideoChatVM? ViewModel { get; set; }

        void LiveVideoChat_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only a crossing of the threshold changes the margin: a resize from 400 to 350
            // returns early, while one from 340 to 320 reassigns every picker.
            var wasNarrow = e.PreviousSize.Width < MinimumWidthForAlignedReactionPicker;
            var isNarrow = e.NewSize.Width < MinimumWidthForAlignedReactionPicker;

            if (wasNarrow == isNarrow)
                return;

            var thickness = ReactionPickerMargin;

            foreach (var picker in reactionPickerVisibilityCallbacks.Keys)
            {
                picker.Margin = thickness;
            }
        }

        void ShortReactionPicker_Loaded(object sender, RoutedEventArgs e)
        {
            var picker = (FrameworkElement)sender;

            // Apply the same narrow-width calculation before the first layout pass to avoid start-of-load jumping.
            picker.Margin = ReactionPickerMargin;

            // A picker that raises Loaded again while still registered keeps its existing callback
            // rather than getting a second one.
            if (!reactionPickerVisibilityCallbacks.ContainsKey(picker))
            {
                var callbackToken = picker.RegisterPropertyChangedCallback(
                    UIElement.VisibilityProperty,
                    (_, _) => ScheduleReactionPickerIntoView(picker));

                reactionPickerVisibilityCallbacks.Add(picker, callbackToken);
            }

            // Also scheduled immediately, because a picker that is already visible when loaded
            // raises no Visibility change.
            ScheduleReactionPickerIntoView(picker);
        }

        void ShortReactionPicker_Unloaded(object sender, RoutedEventArgs e)
        {
            var picker = (FrameworkElement)sender;

            // Cancels the pending bring-into-view if it belongs to the picker leaving the tree.
            if (reactionPickerToBringIntoView == picker)
            {
                MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
                reactionPickerToBringIntoView = null;
            }

            // Remove hands back the token, which is required to unregister the exact callback
            // added on load.
            if (reactionPickerVisibilityCallbacks.Remove(picker, out var callbackToken))
            {
                picker.UnregisterPropertyChangedCallback(UIElement.VisibilityProperty, callbackToken);
            }
        }

        void ScheduleReactionPickerIntoView(FrameworkElement picker)
        {
            // Detaching before attaching keeps exactly one LayoutUpdated subscription, even when
            // scheduled repeatedly.
            if (picker.IsLoaded && picker.Visibility == Visibility.Visible)
            {
                reactionPickerToBringIntoView = picker;
                MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
                MessagesList.LayoutUpdated += ReactionPicker_LayoutUpdated;
                return;
            }

            // A hidden or unloaded picker cancels only its own pending request and leaves another
            // picker's request alone.
            if (reactionPickerToBringIntoView == picker)
            {
                MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
                reactionPickerToBringIntoView = null;
            }
        }

        /// <summary>
        /// One-shot handler: waits until the tracked picker has a height, then scrolls only as far
        /// as needed to show it whole.
        /// </summary>
        void ReactionPicker_LayoutUpdated(object? sender, object e)
        {
            var picker = reactionPickerToBringIntoView;

            if (picker is null || !picker.IsLoaded || picker.Visibility != Visibility.Visible)
            {
                MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
                reactionPickerToBringIntoView = null;
                return;
            }

            // Not measured yet: stays subscribed and tries again on the next layout pass.
            if (picker.ActualHeight <= 0)
            {
                return;
            }

            // Unsubscribes before the remaining checks, so the handler finishes after this pass
            // even if no usable scroll viewer exists.
            MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
            reactionPickerToBringIntoView = null;

            var scrollViewer = messagesScrollViewer ?? FindScrollViewer(MessagesList);
            if (scrollViewer is null || scrollViewer.ViewportHeight <= 0)
            {
                return;
            }

            // Picker bounds in scroll viewer coordinates; a negative Top means it is clipped above
            // the viewport.
            var pickerBounds = picker.TransformToVisual(scrollViewer).TransformBounds(
                new Rect(0, 0, picker.ActualWidth, picker.ActualHeight));

            if (pickerBounds.Top >= 0 && pickerBounds.Bottom <= scrollViewer.ViewportHeight)
            {
                return;
            }

            // Ratio 0 aligns the top edge with the viewport top, and 1 aligns the bottom edge with
            // the viewport bottom. Example: Top -20 gives 0; Bottom at ViewportHeight+15 gives 1.
            picker.StartBringIntoView(new BringIntoViewOptions
            {
                AnimationDesired = true,
                VerticalAlignmentRatio = pickerBounds.Top < 0 ? 0 : 1
            });
        }

        /// <summary>
        /// While no view model exists this does nothing; the value is copied when the next view
        /// model is created.
        /// </summary>
        void OnAreReactionsAvailable()
        {
            if (ViewModel is not null)
                ViewModel.AreReactionsAvailable = AreReactionsAvailable;
        }

        /// <summary>
        /// Fires for every press on the text box, including presses the TextBox itself handled.
        /// </summary>
        void SendingTextBox_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            SendMessageTextboxTapped?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler? SendMessageTextboxTapped;



        void LiveVideoChat_TypingAnimationLoaded(object sender, RoutedEventArgs e)
        {
            typingAnimationLoaded = true;
            UpdateTypingAnimation();
        }

        void LiveVideoChat_TypingAnimationUnloaded(object sender, RoutedEventArgs e)
        {
            typingAnimationLoaded = false;
            // Stopping here keeps the storyboard from running while the control is out of the
            // tree.
            TypingDotsStoryboard.Stop();
        }

        void UpdateTypingAnimation()
        {
            // The dots run only when both conditions hold; any other combination stops them.
            if (typingAnimationLoaded && TypingIndicator.Visibility == Visibility.Visible)
            {
                TypingDotsStoryboard.Begin();
            }
            else
            {
                TypingDotsStoryboard.Stop();
            }
        }

        void LiveVideoChat_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded is synchronous, so the async work is handed to FireAndForget with a source
            // tag and the current stack trace.
            LiveVideoChat_LoadedAsync(sender, e).FireAndForget("LiveVideoChat", Environment.StackTrace);
        }

        async Task LiveVideoChat_LoadedAsync(object sender, RoutedEventArgs e)
        {
            // TryStartChat returns void, so this task completes once TryStartChat reaches its
            // first await.
            TryStartChat();
        }

        /// <summary>
        /// Start and restart routine. Under the lock it tears down the old view model, validates
        /// inputs, builds the bridge, manager, timer and view model, subscribes to events, starts
        /// the view model and jumps to the last message. Any exception is logged and whatever was
        /// built is torn down.
        /// </summary>
        async void TryStartChat()
        {
            await chatLifecycleLock.WaitAsync();
            try
            {
                // Rechecked after acquiring the lock, because the control may have unloaded while
                // waiting.
                if (!IsLoaded)
                    return;

                // The old view model is stopped before validation, so a restart with incomplete
                // parameters leaves no chat running.
                await TryUnsubscribeViewModelCoreAsync();

                // Snapshots the credential function and client ID; the delegate passed to the view
                // model compares these snapshots with the current property values.
                var autocallbackCredentialProviderFunc = AutocallbackCredentialProviderFunc;
                var clientId = ClientID;

                var chatRoomManagerProvider = ChatRoomManagerProvider;
                // Required inputs are a loaded control, a credential function, a non-blank client
                // ID and room name, a positive page size, and a provider. ApiKey and SocialHandle
                // are not checked, and a null ApiKey is passed as an empty string.
                if (!IsLoaded ||
                    autocallbackCredentialProviderFunc is null ||
                    string.IsNullOrWhiteSpace(clientId) ||
                    string.IsNullOrWhiteSpace(RoomName) ||
                    PageSize <= 0 ||
                    chatRoomManagerProvider is null)
                    return;

                var bridge = new Tester.Services.ChatBridge(webView, autocallbackCredentialProviderFunc, Logger);
                var chatRoomManager = chatRoomManagerProvider.CreateChatRoomManager(
                    bridge,
                    ApiKey ?? string.Empty,
                    clientId,
                    SocialHandle,
                    RoomName,
                    PageSize);

                var timer = CreateTimer();

                // The last argument returns true only while the credential function is the same
                // reference, the client ID is ordinally equal to the values this view model was
                // built with, and the text box is not read-only.
                ViewModel = new LiveVideoChatVM(
                    chatRoomManager,
                    Logger,
                    clientId,
                    timer,
                    () => ReferenceEquals(autocallbackCredentialProviderFunc, AutocallbackCredentialProviderFunc) &&
                        string.Equals(clientId, ClientID, StringComparison.Ordinal) &&
                        !IsMessageTextBoxReadOnly);

                // These three subscriptions are removed in TryUnsubscribeViewModelCoreAsync.
                ViewModel.MessageAppending += ViewModel_MessageAppending;
                ViewModel.ScrollToLatestRequested += ViewModel_ScrollToLatestRequested;

                ViewModel.OlderMessagesPrepending += ViewModel_OlderMessagesPrepending;
                ViewModel.AreReactionsAvailable = AreReactionsAvailable;

                await ViewModel.StartAsync();

                // ScrollIntoView brings the last item near the viewport, and
                // ScheduleScrollToLatest then pins the view to the bottom after the next layout,
                // once item heights are known.
                if (ViewModel.Messages?.Count > 0)
                {
                    MessagesList.ScrollIntoView(ViewModel.Messages[^1]);
                    ScheduleScrollToLatest();
                }
            }
            catch (Exception exception)
            {
                // Logger may be null, in which case the exception is not recorded.
                Logger?.LogException(exception);
                await TryUnsubscribeViewModelCoreAsync();
            }
            finally
            {
                // Released in finally, so a later start or stop can proceed even after an
                // exception.
                chatLifecycleLock.Release();
            }
        }

        ITimer CreateTimer()
        {
            // The timer is created through a DispatcherQueue wrapper and is given a 30-second
            // interval; it is stopped before the interval is set and then restarted.
            var dispatcherQueue = new DispatcherQueueExecuter(DispatcherQueue);
            var timer = dispatcherQueue.CreateTimer();

            timer.Stop();
            timer.Interval = TimeSpan.FromSeconds(30);
            timer.Start();

            return timer;
        }

        void MessagesList_Loaded(object sender, RoutedEventArgs e)
        {
            // The template may not have produced a ScrollViewer at this point;
            // TryAttachMessagesScrollViewer then waits for layout.
            TryAttachMessagesScrollViewer();
        }

        void MessagesList_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches everything tied to the list's ScrollViewer, so the next load attaches from
            // scratch.
            MessagesList.LayoutUpdated -= MessagesList_WaitForScrollViewer;
            MessagesList.LayoutUpdated -= ReactionPicker_LayoutUpdated;
            reactionPickerToBringIntoView = null;

            if (messagesScrollViewer != null)
            {
                messagesScrollViewer.ViewChanged -= MessagesScrollViewer_ViewChanged;
                messagesScrollViewer = null;
            }
        }

        void MessagesList_WaitForScrollViewer(object? sender, object e)
        {
            TryAttachMessagesScrollViewer();
        }

        /// <summary>
        /// Idempotent. If no ScrollViewer exists yet, it subscribes to LayoutUpdated and retries on
        /// every pass until one is found. It then unsubscribes and seeds previousVerticalOffset, so
        /// the first ViewChanged is not mistaken for an upward scroll.
        /// </summary>
        void TryAttachMessagesScrollViewer()
        {
            if (messagesScrollViewer != null)
                return;

            var scrollViewer = FindScrollViewer(MessagesList);
            if (scrollViewer == null)
            {
                MessagesList.LayoutUpdated -= MessagesList_WaitForScrollViewer;
                MessagesList.LayoutUpdated += MessagesList_WaitForScrollViewer;
                return;
            }

            MessagesList.LayoutUpdated -= MessagesList_WaitForScrollViewer;
            messagesScrollViewer = scrollViewer;
            previousVerticalOffset = scrollViewer.VerticalOffset;
            scrollViewer.ViewChanged += MessagesScrollViewer_ViewChanged;
        }

        /// <summary>
        /// Public teardown; waiting on the same lock prevents it from overlapping a start in
        /// progress.
        /// </summary>
        public async Task TryUnsubscribeViewModelAsync()
        {
            await chatLifecycleLock.WaitAsync();
            try
            {
                await TryUnsubscribeViewModelCoreAsync();
            }
            finally
            {
                chatLifecycleLock.Release();
            }
        }

        /// <summary>
        /// Does not take the lock itself, so callers must hold it. ViewModel is cleared first, then
        /// events are detached, the notification is hidden, any pending scroll is cancelled, the
        /// timer is stopped and StopAsync is awaited. Exceptions are logged and swallowed so the
        /// caller continues.
        /// </summary>
        async Task TryUnsubscribeViewModelCoreAsync()
        {
            try
            {
                if (ViewModel is LiveVideoChatVM viewModel)
                {
                    ViewModel = null;

                    viewModel.MessageAppending -= ViewModel_MessageAppending;
                    viewModel.ScrollToLatestRequested -= ViewModel_ScrollToLatestRequested;

                    NewMessageNotification.Visibility = Visibility.Collapsed;
                    MessagesList.LayoutUpdated -= MessagesList_LayoutUpdated;
                    scrollToLatestAfterLayout = false;
                    viewModel.OlderMessagesPrepending -= ViewModel_OlderMessagesPrepending;

                    viewModel.Timer?.Stop();

                    await viewModel.StopAsync();
                }
            }
            catch (Exception exception)
            {
                Logger?.LogException(exception);
            }
        }

        /// <summary>
        /// Changing the provider restarts the chat through OnChatParameterChanged.
        /// </summary>
        public IChatRoomManagerProvider ChatRoomManagerProvider
        {
            get => (IChatRoomManagerProvider)GetValue(ChatRoomManagerProviderProperty);
            set => SetValue(ChatRoomManagerProviderProperty, value);
        }

        public static readonly DependencyProperty ChatRoomManagerProviderProperty =
            DependencyProperty.Register(
                nameof(ChatRoomManagerProvider),
                typeof(IChatRoomManagerProvider),
                typeof(LiveVideoChat),
                new PropertyMetadata(new ChatRoomManagerProvider(), OnChatParameterChanged));

        void ViewModel_MessageAppending(object? sender, EventArgs e)
        {
            // When the user has scrolled away from the bottom, the new-message notification is
            // shown instead of moving the view.
            if (!IsAtLatest())
            {
                NewMessageNotification.Visibility = Visibility.Visible;
                return;
            }

            NewMessageNotification.Visibility = Visibility.Collapsed;
            ScheduleScrollToLatest();
        }

        void ViewModel_ScrollToLatestRequested(object? sender, EventArgs e)
        {
            ScrollToLatest();
        }

        void MessagesScrollViewer_ViewChanged(object? sender, ScrollViewerViewChangedEventArgs e)
        {
            MessagesScrollViewer_ViewChangedAsync(sender, e).FireAndForget("LiveVideoChat", Environment.StackTrace);
        }
        /// <summary>
        /// When false, scrolling up never requests older pages; the default is true.
        /// </summary>
        public static readonly DependencyProperty IsGettingOlderMessageAvailableProperty =
            DependencyProperty.Register(
                nameof(IsGettingOlderMessageAvailable),
                typeof(bool),
                typeof(LiveVideoChat),
                new PropertyMetadata(true));

        public bool IsGettingOlderMessageAvailable
        {
            get => (bool)GetValue(IsGettingOlderMessageAvailableProperty);
            set => SetValue(IsGettingOlderMessageAvailableProperty, value);
        }

        async Task MessagesScrollViewer_ViewChangedAsync(object? sender, ScrollViewerViewChangedEventArgs e)
        {
            // Reaching the bottom by scrolling hides the new-message notification.
            if (NewMessageNotification.Visibility == Visibility.Visible && IsAtLatest())
            {
                NewMessageNotification.Visibility = Visibility.Collapsed;
            }

            if (IsGettingOlderMessageAvailable)
            {
                var scrollViewer = (ScrollViewer)sender!;
                // The 0.5 tolerance ignores sub-pixel jitter: an offset moving from 200 to 199.7
                // is not counted as scrolling up, but from 200 to 199 is.
                var isScrollingUp = scrollViewer.VerticalOffset < previousVerticalOffset - 0.5;
                previousVerticalOffset = scrollViewer.VerticalOffset;

                // A fetch needs an upward scroll, no fetch in progress, a view model reporting
                // older messages, and the first item at least partly visible.
                if (!isScrollingUp || isLoadingOlderMessages || ViewModel?.HasOlderMessages != true || !IsFirstMessageVisible())
                    return;

                isLoadingOlderMessages = true;
                // Reset before fetching, so only a prepend that happens during this fetch sets it.
                scrollableHeightBeforePrepend = null;

                try
                {
                    await ViewModel.GetOlderMessagePageAsync();

                    // UpdateLayout measures the inserted items so ScrollableHeight includes them.
                    // Example: before the prepend ScrollableHeight is 1000 and the offset is 10;
                    // afterwards ScrollableHeight is 1600, so the view moves to 10+600=610 and the
                    // same messages stay on screen.
                    if (scrollableHeightBeforePrepend is double heightBeforePrepend)
                    {
                        MessagesList.UpdateLayout();
                        var heightIncrease = scrollViewer.ScrollableHeight - heightBeforePrepend;
                        scrollViewer.ChangeView(null, verticalOffsetBeforePrepend + heightIncrease, null, disableAnimation: true);
                        // Re-seeded so the programmatic jump is not read as user scrolling.
                        previousVerticalOffset = scrollViewer.VerticalOffset;
                    }
                }
                finally
                {
                    isLoadingOlderMessages = false;
                    scrollableHeightBeforePrepend = null;
                }
            }
        }

        /// <summary>
        /// Raised by the view model before older items are inserted. Without a ScrollViewer nothing
        /// is captured, and the fetch then applies no correction.
        /// </summary>
        void ViewModel_OlderMessagesPrepending(object? sender, EventArgs e)
        {
            var scrollViewer = FindScrollViewer(MessagesList);
            if (scrollViewer is null)
                return;

            scrollableHeightBeforePrepend = scrollViewer.ScrollableHeight;
            verticalOffsetBeforePrepend = scrollViewer.VerticalOffset;
        }

        /// <summary>
        /// Returns false when there is no ScrollViewer, the viewport height is zero, the list is
        /// empty, or the first container is not realized.
        /// </summary>
        bool IsFirstMessageVisible()
        {
            var scrollViewer = FindScrollViewer(MessagesList);
            if (scrollViewer is null ||
                scrollViewer.ViewportHeight == 0 ||
                MessagesList.Items.Count == 0 ||
                MessagesList.ContainerFromIndex(0) is not FrameworkElement firstItem)
                return false;

            var bounds = firstItem.TransformToVisual(scrollViewer).TransformBounds(
                new Rect(0, 0, firstItem.ActualWidth, firstItem.ActualHeight));

            // Any vertical overlap counts. With a viewport of 500, bounds of Top -40 and Bottom 10
            // are visible, while Bottom 0 is not.
            return bounds.Bottom > 0 && bounds.Top < scrollViewer.ViewportHeight;
        }

        void GoToLatestMessageButton_Click(object sender, RoutedEventArgs e)
        {
            ScrollToLatest();
        }

        void ScrollToLatest()
        {
            // Explicit requests always hide the notification, even when there are no messages to
            // scroll to.
            NewMessageNotification.Visibility = Visibility.Collapsed;

            if (ViewModel?.Messages?.Count > 0)
            {
                MessagesList.ScrollIntoView(ViewModel.Messages[^1]);
                ScheduleScrollToLatest();
            }
        }

        void ScheduleScrollToLatest()
        {
            // A scroll is already pending for the next layout, so nothing more is needed.
            if (scrollToLatestAfterLayout)
                return;

            scrollToLatestAfterLayout = true;
            MessagesList.LayoutUpdated -= MessagesList_LayoutUpdated;
            MessagesList.LayoutUpdated += MessagesList_LayoutUpdated;
        }

        bool IsAtLatest()
        {
            // An empty list counts as being at the latest message, so the first appended message
            // scrolls instead of showing the notification.
            if (MessagesList.Items.Count == 0)
            {
                return true;
            }

            var scrollViewer = messagesScrollViewer ?? FindScrollViewer(MessagesList);

            // Within one pixel of the bottom: with ScrollableHeight 800, an offset of 799.5 is
            // true and 790 is false. A missing ScrollViewer or a zero viewport gives false.
            return scrollViewer != null &&
                scrollViewer.ViewportHeight > 0 &&
                scrollViewer.ScrollableHeight - scrollViewer.VerticalOffset <= 1;
        }

        void MessagesList_LayoutUpdated(object? sender, object e)
        {
            // Detaches itself and clears the flag before scrolling, so the layout caused by
            // ChangeView does not run it again.
            MessagesList.LayoutUpdated -= MessagesList_LayoutUpdated;
            scrollToLatestAfterLayout = false;

            var scrollViewer = FindScrollViewer(MessagesList);
            scrollViewer?.ChangeView(null, scrollViewer.ScrollableHeight, null, disableAnimation: true);
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first ScrollViewer found in child
        /// order, or null if there is none.
        /// </summary>
        static ScrollViewer? FindScrollViewer(DependencyObject parent)
        {
            for (var i = 0; i < Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(parent, i);

                if (child is ScrollViewer scrollViewer)
                {
                    return scrollViewer;
                }

                var result = FindScrollViewer(child);

                if (result is not null)
                {
                    return result;
                }
            }

            return null;
        }

        void SendMessageButton_Click(object sender, RoutedEventArgs e)
        {
            SendMessageStoryboard.Begin();
        }

        void SendingTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Enter sends only when the user is signed in, the box is editable, and the view model
            // allows and can execute the send; otherwise the key reaches the TextBox as usual.
            if (e.Key != VirtualKey.Enter ||
                !IsUserSignedIn ||
                IsMessageTextBoxReadOnly ||
                ViewModel is not { CanExecuteSendMessage: true } viewModel ||
                !viewModel.SendMessageCommand.CanExecute(null))
            {
                return;
            }

            // Marked handled so the TextBox does not process this Enter as input.
            e.Handled = true;
            SendMessageStoryboard.Begin();
            viewModel.SendMessageCommand.Execute(null);
        }

        public ILanviTixLogger? Logger
        {
            get => (ILanviTixLogger?)GetValue(LoggerProperty);
            set => SetValue(LoggerProperty, value);
        }

        public static readonly DependencyProperty LoggerProperty =
            DependencyProperty.Register(
                nameof(Logger),
                typeof(ILanviTixLogger),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnLoggerChanged));

        /// <summary>
        /// Forwards a new logger to the live view model; view models created later receive the
        /// Logger at construction.
        /// </summary>
        static void OnLoggerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var liveVideoChat = (LiveVideoChat)sender;
            if (liveVideoChat.ViewModel is not null)
                liveVideoChat.ViewModel.Logger = (ILanviTixLogger?)args.NewValue;
        }


        public string? ApiKey
        {
            get => (string?)GetValue(ApiKeyProperty);
            set => SetValue(ApiKeyProperty, value);
        }

        public static readonly DependencyProperty ApiKeyProperty =
            DependencyProperty.Register(
                nameof(ApiKey),
                typeof(string),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnChatParameterChanged));

        /// <summary>
        /// Used by ApiKey, ClientID, SocialHandle, RoomName, the credential function and the
        /// provider. Each change runs a full TryStartChat, which only waits for the lock and
        /// returns while the control is unloaded.
        /// </summary>
        static void OnChatParameterChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var liveVideoChat = (LiveVideoChat)sender;
            liveVideoChat.TryStartChat();  //restart
        }


        public string? ClientID
        {
            get => (string?)GetValue(ClientIDProperty);
            set => SetValue(ClientIDProperty, value);
        }

        public static readonly DependencyProperty ClientIDProperty =
            DependencyProperty.Register(
                nameof(ClientID),
                typeof(string),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnChatParameterChanged));

        public string? SocialHandle
        {
            get => (string?)GetValue(SocialHandleProperty);
            set => SetValue(SocialHandleProperty, value);
        }

        public static readonly DependencyProperty SocialHandleProperty =
            DependencyProperty.Register(
                nameof(SocialHandle),
                typeof(string),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnChatParameterChanged));

        public string? RoomName
        {
            get => (string?)GetValue(RoomNameProperty);
            set => SetValue(RoomNameProperty, value);
        }

        public static readonly DependencyProperty RoomNameProperty =
            DependencyProperty.Register(
                nameof(RoomName),
                typeof(string),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnChatParameterChanged));

        public int PageSize
        {
            get => (int)GetValue(PageSizeProperty);
            set => SetValue(PageSizeProperty, value);
        }

        /// <summary>
        /// Must be positive for the chat to start; it has no change callback, so a new value only
        /// takes effect at the next start.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty =
            DependencyProperty.Register(
                nameof(PageSize),
                typeof(int),
                typeof(LiveVideoChat),
                new PropertyMetadata(50));

        public Visibility ComposerVisibility
        {
            get => (Visibility)GetValue(ComposerVisibilityProperty);
            set => SetValue(ComposerVisibilityProperty, value);
        }

        public static readonly DependencyProperty ComposerVisibilityProperty =
            DependencyProperty.Register(
                nameof(ComposerVisibility),
                typeof(Visibility),
                typeof(LiveVideoChat),
                new PropertyMetadata(Visibility.Visible));

        public bool IsUserSignedIn
        {
            get => (bool)GetValue(IsUserSignedInProperty);
            set => SetValue(IsUserSignedInProperty, value);
        }

        public static readonly DependencyProperty IsUserSignedInProperty =
            DependencyProperty.Register(
                nameof(IsUserSignedIn),
                typeof(bool),
                typeof(LiveVideoChat),
                new PropertyMetadata(true));

        public System.Windows.Input.ICommand? JoinChatCommand
        {
            get => (System.Windows.Input.ICommand?)GetValue(JoinChatCommandProperty);
            set => SetValue(JoinChatCommandProperty, value);
        }

        public static readonly DependencyProperty JoinChatCommandProperty =
            DependencyProperty.Register(
                nameof(JoinChatCommand),
                typeof(System.Windows.Input.ICommand),
                typeof(LiveVideoChat),
                new PropertyMetadata(null));

        public bool ShowJoinPrompt
        {
            get => (bool)GetValue(ShowJoinPromptProperty);
            set => SetValue(ShowJoinPromptProperty, value);
        }

        public static readonly DependencyProperty ShowJoinPromptProperty =
            DependencyProperty.Register(
                nameof(ShowJoinPrompt),
                typeof(bool),
                typeof(LiveVideoChat),
                new PropertyMetadata(false));

        /// <summary>
        /// Complements JoinPromptVisibility: for any pair of inputs, exactly one of the two returns
        /// Visible.
        /// </summary>
        Visibility MessageInputVisibility(bool isSignedIn, bool showJoinPrompt)
            => isSignedIn && !showJoinPrompt ? Visibility.Visible : Visibility.Collapsed;

        Visibility JoinPromptVisibility(bool isSignedIn, bool showJoinPrompt)
            => !isSignedIn || showJoinPrompt ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Both conditions are required: a read-only box or an empty message disables sending.
        /// </summary>
        bool CanSendMessage(bool isReadOnly, bool hasMessage)
            => !isReadOnly && hasMessage;

        /// <summary>
        /// Blocks Enter-to-send and is read by the view model's check delegate; it does not restart
        /// the chat.
        /// </summary>
        public bool IsMessageTextBoxReadOnly
        {
            get => (bool)GetValue(IsMessageTextBoxReadOnlyProperty);
            set => SetValue(IsMessageTextBoxReadOnlyProperty, value);
        }

        public static readonly DependencyProperty IsMessageTextBoxReadOnlyProperty =
            DependencyProperty.Register(
                nameof(IsMessageTextBoxReadOnly),
                typeof(bool),
                typeof(LiveVideoChat),
                new PropertyMetadata(defaultValue: false));

        public int SendMessageMaxLegth
        {
            get => (int)GetValue(SendMessageMaxLegthProperty);
            set => SetValue(SendMessageMaxLegthProperty, value);
        }

        public static readonly DependencyProperty SendMessageMaxLegthProperty =
            DependencyProperty.Register(
                nameof(SendMessageMaxLegth),
                typeof(int),
                typeof(LiveVideoChat),
                new PropertyMetadata(500));

        /// <summary>
        /// Compared by reference in the view model's check delegate, so assigning a new delegate
        /// instance restarts the chat even if its behavior is unchanged.
        /// </summary>
        public Func<Task<string?>>? AutocallbackCredentialProviderFunc
        {
            get => (Func<Task<string?>>?)GetValue(AutocallbackCredentialProviderFuncProperty);
            set => SetValue(AutocallbackCredentialProviderFuncProperty, value);
        }

        public static readonly DependencyProperty AutocallbackCredentialProviderFuncProperty =
            DependencyProperty.Register(
                nameof(AutocallbackCredentialProviderFunc),
                typeof(Func<Task<string?>>),
                typeof(LiveVideoChat),
                new PropertyMetadata(null, OnChatParameterChanged));


        /// <summary>
        /// Copied into the view model when it is created and again on every change through the
        /// callback registered in the constructor.
        /// </summary>
        public bool AreReactionsAvailable
        {
            get => (bool)GetValue(AreReactionsAvailableProperty);
            set => SetValue(AreReactionsAvailableProperty, value);
        }

        public static readonly DependencyProperty AreReactionsAvailableProperty =
            DependencyProperty.Register(
                nameof(AreReactionsAvailable),
                typeof(bool),
                typeof(LiveVideoChat),
                new PropertyMetadata(true));
    }
}
