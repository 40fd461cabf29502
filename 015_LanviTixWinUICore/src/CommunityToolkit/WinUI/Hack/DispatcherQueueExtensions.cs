using Microsoft.UI.Dispatching;

namespace CommunityToolkit.WinUI.Hack;

/// <summary>
/// Awaitable work on a <see cref="DispatcherQueue"/>: the returned task completes (or faults) when the
/// work has run on the queue's thread. Work already on that thread runs at once.
/// </summary>
public static class DispatcherQueueExtensions
{
    public static Task EnqueueAsync(this DispatcherQueue dispatcher, Action function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal, CancellationToken? cancellationToken = null)
    {
        // The action runs inside the task-returning overload, so an exception it throws faults the
        // returned task instead of escaping.
        return dispatcher.EnqueueAsync<object?>(() => { function(); return Task.FromResult<object?>(null); }, priority, cancellationToken);
    }

    public static Task EnqueueAsync(this DispatcherQueue dispatcher, Func<Task> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal, CancellationToken? cancellationToken = null)
    {
        return dispatcher.EnqueueAsync<object?>(async () => { await function().ConfigureAwait(false); return null; }, priority, cancellationToken);
    }

    public static Task<T> EnqueueAsync<T>(this DispatcherQueue dispatcher, Func<Task<T>> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal, CancellationToken? cancellationToken = null)
    {
        var token = cancellationToken ?? CancellationToken.None;
        // An already-cancelled token returns a cancelled task without running the work.
        if (token.IsCancellationRequested)
        {
            return Task.FromCanceled<T>(token);
        }
        // On the queue's thread the work runs at once; a throw or a null task becomes a faulted
        // task.
        if (dispatcher.HasThreadAccess)
        {
            try
            {
                return function() ?? Task.FromException<T>(new InvalidOperationException("The function returned no task."));
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        // Continuations run asynchronously, so completing the task inside the dispatcher callback
        // does not run awaiting code inline there.
        var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        if (!dispatcher.TryEnqueue(priority, async () =>
        {
            // The token is checked only when the work starts; cancelling afterwards does not stop
            // it.
            if (token.IsCancellationRequested)
            {
                tcs.TrySetCanceled(token);
                return;
            }
            try
            {
                tcs.TrySetResult(await function().ConfigureAwait(false));
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }))
        {
            // If TryEnqueue refuses the work, the task faults rather than never completing.
            tcs.TrySetException(new InvalidOperationException("Failed to enqueue the operation."));
        }
        return tcs.Task;
    }
}
