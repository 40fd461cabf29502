/*
 * Carries one pointer move for a pane, holding the pointer point in both absolute and relative
 * form, with all values fixed at construction.
 */
using Microsoft.UI.Input;
using System;

namespace LanviTix.WinUI.Core.Classes.Tectonic;

public class TectonicPointerMovedEvent
{
    private TectonicPointerMovedEvent()
    {

    }

    public TectonicPointerMovedEvent(Guid paneId, PointerPoint absolutePoint, PointerPoint relativePoint)
            : this()
    {
        PaneId = paneId;
        AbsolutePoint = absolutePoint;
        RelativePoint = relativePoint;
    }

    public Guid PaneId { get; }
    public PointerPoint AbsolutePoint { get; }
    public PointerPoint RelativePoint { get; }
}
