/*
 * Declares a start/stop timer with a settable interval and a Tick event typed to the timer.
 */
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface ITimer
{
    event TypedEventHandler<ITimer, object> Tick;

    TimeSpan Interval { get; set; }

    void Stop();
    void Start();
}
