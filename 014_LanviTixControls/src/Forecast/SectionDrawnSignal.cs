using System;
using Microsoft.UI.Dispatching;

namespace LanviTix.Controls.Forecast;

/// <summary>A "per-section redraw complete" latch with a safety cap.</summary>
/// <remarks>
/// <see cref="Begin"/> marks the section as not drawn until <see cref="Done"/> is called.
/// A <see cref="DispatcherQueueTimer"/> caps the wait so a renderer that never reports completion
/// can't stall the next refresh.
/// </remarks>
internal sealed class SectionDrawnSignal : IDisposable
{
    readonly DispatcherQueueTimer _capTimer;
    readonly Action<bool> _setIsDrawn;

    public SectionDrawnSignal(DispatcherQueue queue, Action<bool> setIsDrawn, TimeSpan cap)
    {
        _setIsDrawn = setIsDrawn;
        _capTimer = queue.CreateTimer();
        _capTimer.Interval = cap;
        _capTimer.IsRepeating = false;
        // On expiry the cap calls Done, so the section reads as drawn even if the renderer never
        // reports back.
        _capTimer.Tick += (_, _) => Done();
    }

    public bool IsWaiting { get; private set; }
    /// <summary>
    /// Stop before Start restarts the cap from zero, so calling Begin again while waiting gives the
    /// full cap, not what remained of it.
    /// </summary>
    public void Begin(){ IsWaiting = true; _setIsDrawn(false); _capTimer.Stop(); _capTimer.Start(); }
    public void Done() { IsWaiting = false; _capTimer.Stop(); _setIsDrawn(true); }
    /// <summary>
    /// Dispose also stops the timer and marks the section drawn.
    /// </summary>
    public void Dispose() => Done();
}
