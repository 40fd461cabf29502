/*
 * Adapts a WinUI DispatcherQueue to the IExecuter and ITimer interfaces. Work is queued onto that
 * queue at a chosen priority and awaited, and timers are created from the same queue. Their Tick
 * events are re-typed so that handlers receive the wrapper rather than the raw
 * DispatcherQueueTimer.
 */
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using Windows.Foundation;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.WinUI.Presentation.Classes
{
    public class DispatcherQueueExecuter : IExecuter
    {
        private readonly DispatcherQueue dispatcherQueue;

        public DispatcherQueueExecuter(DispatcherQueue dispatcherQueue)
        {
            this.dispatcherQueue = dispatcherQueue;
        }

        public ITimer CreateTimer()
        {
            return new DispatcherQueueExecuterTimer(dispatcherQueue.CreateTimer());
        }

        public async Task ExecuteAsync(Action action, DispatcherQueuePriority queuePriority)
        {
            // Completes only when the task returned by the EnqueueAsync extension completes.
            await dispatcherQueue.EnqueueAsync(action, queuePriority, null);
        }

        public async Task ExecuteFuncAsync(Func<Task> func, DispatcherQueuePriority queuePriority)
        {
            await dispatcherQueue.EnqueueAsync(func, queuePriority, null);
        }
    }

    public class DispatcherQueueExecuterTimer : ITimer
    {
        private readonly DispatcherQueueTimer timer;
        /// <summary>
        /// Maps each subscriber's handler to the adapter delegate actually attached to the timer,
        /// so remove can detach exactly that adapter.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<TypedEventHandler<ITimer, object>,
                                                                            TypedEventHandler<DispatcherQueueTimer, object>> eventDict = new();
        public DispatcherQueueExecuterTimer(DispatcherQueueTimer timer)
        {
            this.timer = timer;
        }

        public TimeSpan Interval
        {
            get => timer.Interval;
            set => timer.Interval = value;
        }

        public event TypedEventHandler<ITimer, object> Tick
        {
            add
            {
                // Adding a handler that is already present is ignored, so one handler is not
                // attached twice.
                if (!eventDict.ContainsKey(value))
                {

                    TypedEventHandler<DispatcherQueueTimer, object> action = (t, p) =>
                    {
                        // The wrapper, not the DispatcherQueueTimer, is passed as sender.
                        value(this, p);
                    };

                    eventDict[value] = action;

                    timer.Tick += action;
                }
            }
            remove
            {
                // Removing a handler that was never added does nothing.
                if (eventDict.TryRemove(value, out var action))
                {                    
                    timer.Tick -= action;
                }
            }
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }
    }
}
