namespace LanviTix.WinUI.Presentation;

/// <summary>
/// The served ReactiveUI 26 gives RxSchedulers as ReactiveUI.Primitives sequencers (the unserved
/// ReactiveUI.Reactive flavour gave System.Reactive schedulers): ObserveOn(RxSchedulers.X) goes to
/// the Primitives operator without importing its whole operator set beside System.Reactive.Linq.
/// </summary>
internal static class SequencerObserveOn
{
    public static IObservable<T> ObserveOn<T>(this IObservable<T> source, ReactiveUI.Primitives.Concurrency.ISequencer sequencer) =>
        ReactiveUI.Primitives.LinqExtensions.ObserveOn(source, sequencer);
}
