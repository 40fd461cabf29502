// Stand-in for ReactiveUI.WinUI (not served; not part of the product): WithWinUI() only. ReactiveUI's main-thread
// scheduler becomes the UI thread's synchronization context (on WinUI the DispatcherQueueSynchronizationContext).
using ReactiveUI.Primitives.Concurrency;

namespace ReactiveUI.Builder;

public static class WinUIReactiveUIBuilderExtensions
{
    /// <summary>Call on the UI thread: its synchronization context becomes ReactiveUI's main-thread scheduler.</summary>
    public static IReactiveUIBuilder WithWinUI(this IReactiveUIBuilder builder)
    {
        var context = SynchronizationContext.Current
            ?? throw new InvalidOperationException("WithWinUI must be called on the UI thread (no SynchronizationContext).");
        return builder.WithMainThreadScheduler(new SynchronizationContextSequencer(context));
    }
}
