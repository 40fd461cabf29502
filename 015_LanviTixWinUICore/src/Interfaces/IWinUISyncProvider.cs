using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.VisualStudio.Threading;
using ReactiveUI.Primitives.Reactive.Concurrency;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;

namespace LanviTix.WinUI.Core.Interfaces;

/// <summary>
/// Access to the UI thread, the window and modal dialogs for code that runs off that thread.
/// </summary>
public interface IWinUISyncProvider
{
	DispatcherQueue Queue { get; }

	DispatcherQueueSequencer QueueScheduler { get; }

	XamlRoot GetXamlRoot();

	IntPtr GetHwnd();

	Window Window { get; }

	/// <summary>
	/// Lets async code switch to the UI thread without deadlocking.
	/// </summary>
	JoinableTaskFactory JoinableTaskFactory { get; }

	event TypedEventHandler<object, WindowEventArgs> Closed;

	/// <summary>
	/// Timers run on the DispatcherQueue, so callbacks run on the UI thread; repeating unless
	/// isRepeating is false.
	/// </summary>
	DispatcherQueueTimer CreateTimer(TimeSpan interval, TypedEventHandler<DispatcherQueueTimer, object> callBack, bool isRepeating = true);

	DispatcherQueueTimer CreateTimer(TimeSpan interval, Action callBack);

	/// <summary>
	/// An easy way to run a function on NextFrame inside the UI thread asynchronously
	/// </summary>
	/// <param name="function">The target function to run</param>
	/// <param name="priority">Dispatch priority, with NotifyCollectionChanged being the highest priority</param>
	Task EnqueueAsync(Action function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);

	Task EnqueueAsync(Func<Task> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);

	Task<T> EnqueueAsync<T>(Func<Task<T>> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);

	/// <summary>
	/// Returns false when the queue did not accept the callback, for example while it is shutting
	/// down.
	/// </summary>
	bool TryEnqueue(DispatcherQueueHandler callback);

	/// <summary>  Returns null if no currentlyDisplayed window.  ContentDialog.ShowAsync throws if there are no windows visibile, but MessageDialog.ShowAsync doesn't throw.  
	/// This helps us workaround the end of session exception we're getting in UTS.WinUI.Components.TileWindow.DisplayMessage, crashdocs link:
	/// https://watsonportal.microsoft.com/clustersetdata/b8d8dfff-268c-409a-a0ed-91bdefd4a0d3?setKey=d855461b-c5f1-4d7a-bb72-0a16a4f80034&activeClusterKey=4e62e18e-3154-44ad-ae98-a39dcdd15467
	/// </summary>
	IAsyncOperation<IUICommand> ShowModalAsync(MessageDialog messageDialog);

	/// <summary>
	/// ContentDialog needs a XamlRoot; it throws when no window is visible.
	/// </summary>
	IAsyncOperation<ContentDialogResult> ShowModalAsync(ContentDialog contentDialog);

	/// <summary>
	/// Wraps a bare element in a dialog.
	/// </summary>
	IAsyncOperation<ContentDialogResult> ShowModalAsync(UIElement element);

	void SetToDisplayOnUIThread(object targetUiElement);

	/// <summary>
	/// Waits until GetXamlRoot is available, up to maximimTime when one is given.
	/// </summary>
	Task WaitXamlRootAvailableAsync(TimeSpan? maximimTime = null);
}
