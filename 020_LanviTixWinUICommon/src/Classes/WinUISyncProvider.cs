/*
 * Gives the rest of the app one object through which to reach a WinUI window and its dispatcher
 * queue. It exposes the window handle and XamlRoot, forwards the window's Closed event, builds
 * queue timers and enqueues work onto the UI thread. It also shows MessageDialog and ContentDialog
 * modals against this window. For code that runs before the window content exists, it polls until
 * a XamlRoot can be read, and it reads the root on the queue's thread when called from elsewhere.
 */
using Acme.Core;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.VisualStudio.Threading;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI.Primitives.Reactive.Concurrency;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using WinRT.Interop;

namespace LanviTix.WinUI.Common.Classes;

public class WinUISyncProvider(DispatcherQueue dispatcherQueue, Window window, JoinableTaskContext joinableTaskContext, ILanviTixLogger logger) : IWinUISyncProvider
{
    private readonly Window _window = window;
    private readonly ILanviTixLogger _logger = logger;

    /// <summary>
    /// Subscribers are attached directly to the window's event, so removing a handler here removes
    /// it from the window.
    /// </summary>
    public event TypedEventHandler<object, WindowEventArgs> Closed
    {
        add { _window.Closed += value; }
        remove { _window.Closed -= value; }
    }

    public DispatcherQueue Queue { get; } = dispatcherQueue;

    /// <summary>
    /// Each read builds a new sequencer around the same queue; no instance is cached.
    /// </summary>
    public DispatcherQueueSequencer QueueScheduler => new(Queue);

    public IntPtr GetHwnd()
    {
        return WindowNative.GetWindowHandle(_window);
    }

    /// <summary>
    /// Gets the <see cref="Window"/> to be used as the app's main/active window.
    /// </summary>
    public Window Window => _window;

    public XamlRoot GetXamlRoot()
    {
        return _window.Content.XamlRoot;
    }

    /// <summary>
    /// Built once at construction from the injected context, so every caller shares one factory.
    /// </summary>
    public JoinableTaskFactory JoinableTaskFactory { get; } = new JoinableTaskFactory(joinableTaskContext);

    /// <summary>
    /// The callback is attached before the timer is returned, and the timer is not started here;
    /// the caller must call Start.
    /// </summary>
    public DispatcherQueueTimer CreateTimer(TimeSpan interval, TypedEventHandler<DispatcherQueueTimer, object> callBack, bool isRepeating = true)
    {
        var timer = Queue.CreateTimer();
        timer.Interval = interval;
        timer.Tick += callBack;
        timer.IsRepeating = isRepeating;
        return timer;
    }

    /// <summary>
    /// Creates a timer that invokes a plain action on each tick, without the sender/args event signature.
    /// </summary>
    public DispatcherQueueTimer CreateTimer(TimeSpan interval, Action callBack)
    {
        var timer = Queue.CreateTimer();
        timer.Interval = interval;
        // Adapts the typed Tick signature to a parameterless action; IsRepeating is not set here,
        // so the timer keeps its default.
        timer.Tick += (DispatcherQueueTimer sender, object args) => { callBack.Invoke(); };
        return timer;
    }

    public virtual Task EnqueueAsync(Action function, DispatcherQueuePriority priority = default)
    {
        return Queue.EnqueueAsync(function, priority, null);
    }

    public virtual Task EnqueueAsync(Func<Task> function, DispatcherQueuePriority priority = default)
    {
        return Queue.EnqueueAsync(function, priority, null);
    }

    public virtual Task<T> EnqueueAsync<T>(Func<Task<T>> function, DispatcherQueuePriority priority = default)
    {
        return Queue.EnqueueAsync(function, priority, null);
    }

    public virtual bool TryEnqueue(DispatcherQueueHandler callback)
    {
        return Queue.TryEnqueue(callback);
    }

    public virtual IAsyncOperation<IUICommand> ShowModalAsync(MessageDialog messageDialog)
    {
        // A MessageDialog in a desktop app must be tied to a window handle before ShowAsync, so
        // the handle of this window is assigned first.
        SetToDisplayOnUIThread(messageDialog);

        return messageDialog.ShowAsync();
    }

    public IAsyncOperation<ContentDialogResult> ShowModalAsync(ContentDialog contentDialog)
    {
        try
        {
            // A ContentDialog cannot show without a XamlRoot; one already set by the caller is
            // kept, otherwise this window's root is used.
            if (contentDialog.XamlRoot is null)
            {
                contentDialog.XamlRoot = GetXamlRoot();
            }

            return contentDialog.ShowAsync();
        }
        catch (Exception ex)
        {
            // Failures are not rethrown: the error is logged through the static logger, not
            // _logger, and the debugger breaks if one is attached.
            LoggingExtensions._logger?.Log(ex);
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        // Reached only after an exception, so callers see an already completed result of None
        // instead of a fault.
        return Task.FromResult(ContentDialogResult.None).AsAsyncOperation();
    }

    public IAsyncOperation<ContentDialogResult> ShowModalAsync(Microsoft.UI.Xaml.UIElement uIElement)
    {
        // Wraps any element in a dialog with just a close button, then shows it through the
        // ContentDialog overload.
        var contentDialog = new ContentDialog()
        {
            Content = uIElement,
            CloseButtonText = "Let's Get Started"
        };
        return ShowModalAsync(contentDialog);
    }

    public void SetToDisplayOnUIThread(object targetUiElement)
    {
        InitializeWithWindow.Initialize(targetUiElement, GetHwnd());
    }

    public Task WaitXamlRootAvailableAsync(TimeSpan? maximimTime = null)
    {
        // A null limit means five seconds; a zero or negative limit gives a single check with no
        // waiting.
        maximimTime ??= TimeSpan.FromSeconds(5);
        return WaitXamlRootAvailableCoreAsync(maximimTime.Value);
    }

    /// <summary>
    /// Checks once at once, then polls every 50 ms until the root appears or the time runs out. The
    /// last delay is cut to the time left: with 120 ms, the delays are 50, 50 and 20. On timeout it
    /// just returns, without throwing, so callers must still allow for a missing root.
    /// </summary>
    private async Task WaitXamlRootAvailableCoreAsync(TimeSpan maximumTime)
    {
        var xamlRoot = await TryGetXamlRootAsync();
        if (xamlRoot is not null || maximumTime <= TimeSpan.Zero)
        {
            return;
        }

        var startTime = DateTimeOffset.UtcNow;
        var pollInterval = TimeSpan.FromMilliseconds(50);
        while (DateTimeOffset.UtcNow - startTime < maximumTime)
        {
            var remaining = maximumTime - (DateTimeOffset.UtcNow - startTime);
            var delay = remaining < pollInterval ? remaining : pollInterval;
            if (delay > TimeSpan.Zero)
            {
                await Task.Delay(delay);
            }

            xamlRoot = await TryGetXamlRootAsync();
            if (xamlRoot is not null)
            {
                return;
            }
        }
    }

    private Task<XamlRoot?> TryGetXamlRootAsync()
    {
        // True when there is no queue or the caller is already on its thread; the root is then
        // read directly.
        if (Queue?.HasThreadAccess != false)
        {
            return Task.FromResult(TryGetXamlRoot());
        }

        var taskCompletionSource = new TaskCompletionSource<XamlRoot?>();
        // From another thread, the read is posted to the UI thread and the task completes once it
        // has run there.
        var dispatchQueued = Queue.TryEnqueue(() => taskCompletionSource.SetResult(TryGetXamlRoot()));
        if (!dispatchQueued)
        {
            // If the queue refuses the work, the task completes with null, so the wait treats it
            // as not available yet.
            taskCompletionSource.SetResult(null);
        }

        return taskCompletionSource.Task;
    }

    /// <summary>
    /// Returns null instead of throwing when the window has no content yet or the root cannot be
    /// read at this moment.
    /// </summary>
    private XamlRoot? TryGetXamlRoot()
    {
        try
        {
            return GetXamlRoot();
        }
        catch (NullReferenceException)
        {
            return null;
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }
}
