/*
 * Holds a settable frame container and declares an event for reporting that it was replaced.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IChangerFrameContainer
{
    IFrameContainer FrameContainer { get; set; }

    event EventHandler FrameContainerChanged;
}
