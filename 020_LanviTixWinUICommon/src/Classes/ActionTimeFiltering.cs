/*
 * Throttles actions: the first call runs at once and starts a timer, and calls that arrive while
 * the timer runs only replace a single pending action. Each tick runs the newest pending action,
 * or stops the timer if none arrived, so actions run at most once per interval. AddForExecution
 * and the tick handler share one lock, and exceptions from actions are caught and passed to
 * ExceptionThrown instead of propagating.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Common.Classes;

public class ActionTimeFiltering : IActionTimeFiltering
{
    private readonly TimeSpan delayTime;
    private readonly object lockObject = new();
    private Action? lastAction;
    private readonly DispatcherTimer timer;

    public ActionTimeFiltering(TimeSpan delayTime)
    {
        // Intervals under 100 ms are rejected, so 100 ms is the smallest allowed delay.
        if (delayTime < TimeSpan.FromMilliseconds(100))
        {
            throw new ArgumentOutOfRangeException(delayTime.ToString());
        }

        this.delayTime = delayTime;
        timer = CreateTimer();
    }

    public void AddForExecution(Action action)
    {
        lock (lockObject)
        {
            // While the timer runs, only the newest action is kept; earlier pending ones are
            // dropped without running.
            if (timer.IsEnabled)
            {
                lastAction = action;
                // Rest the execution due to new trigger
            }
            else
            {
                ExecuteAction(action);
                lastAction = null;
                timer.Start();
            }
        }
    }

    private DispatcherTimer CreateTimer()
    {
        DispatcherTimer executionTimer = new()
        {
            Interval = delayTime
        };

        executionTimer.Tick += Timer_Tick;
        return executionTimer;
    }
    private void Timer_Tick(object? sender, object e)
    {
        lock (lockObject)
        {
            if (lastAction is null)
            {
                timer.Stop();
            }
            else
            {
                ExecuteAction(lastAction);
                lastAction = null;
            }
        }
    }

    private void ExecuteAction(Action action)
    {
        try
        {
            action.Invoke();
        }
        catch (Exception ex)
        {
            ExceptionThrown?.Invoke(this, ex);
        }
    }

    public event EventHandler<Exception>? ExceptionThrown;
}
