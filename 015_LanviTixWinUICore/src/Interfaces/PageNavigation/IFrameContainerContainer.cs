/*
 * Exposes a single read-only frame container to whatever holds the implementing object.
 */
namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;

public interface IFrameContainerContainer
{
    IFrameContainer FrameContainer { get; }
}
