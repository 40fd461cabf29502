using System;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Presentation
{
    /// <summary>
    /// An interface that represents an injectable timer object that is
    /// used in the PlayVideoFrame presentation.
    /// </summary>
    public interface IVideoTimer
    {
        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        TimeSpan Interval { get; set; }

        /// <summary>
        /// Occurs when a tick is made.
        /// </summary>
        event TypedEventHandler<IVideoTimer, object> Tick;

        /// <summary>
        /// Stops the timer.
        /// </summary>
        void Stop();

        /// <summary>
        /// Starts the timer.
        /// </summary>
        void Start();
    }
}
