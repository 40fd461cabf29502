using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Microsoft.UI.Dispatching;

// The WinUI flavour of ReactiveUI.Primitives.Reactive that held this scheduler is not served; the
// program's imports name this namespace, so the scheduler is kept here under it.
namespace ReactiveUI.Primitives.Reactive.Concurrency;

/// <summary>
/// Rx scheduler that runs work on a <see cref="Microsoft.UI.Dispatching.DispatcherQueue"/> (for ObserveOn
/// the UI thread); delayed work uses a one-shot queue timer.
/// </summary>
public sealed class DispatcherQueueSequencer(DispatcherQueue dispatcherQueue, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal) : LocalScheduler
{
    public DispatcherQueue DispatcherQueue { get; } = dispatcherQueue ?? throw new ArgumentNullException(nameof(dispatcherQueue));

    public DispatcherQueuePriority Priority { get; } = priority;

    public override IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
    {
        var work = new SingleAssignmentDisposable();
        var due = Scheduler.Normalize(dueTime);
        if (due == TimeSpan.Zero)
        {
            DispatcherQueue.TryEnqueue(Priority, () =>
            {
                if (!work.IsDisposed)
                {
                    work.Disposable = action(this, state);
                }
            });
            return work;
        }

        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = due;
        timer.IsRepeating = false;
        timer.Tick += (t, _) =>
        {
            t.Stop();
            if (!work.IsDisposed)
            {
                work.Disposable = action(this, state);
            }
        };
        timer.Start();
        return new CompositeDisposable(work, Disposable.Create(timer.Stop));
    }
}
