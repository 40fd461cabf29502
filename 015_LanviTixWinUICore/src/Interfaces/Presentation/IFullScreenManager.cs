/*
 * Declares entering and leaving full screen, the current state, and a change event that carries a
 * bool.
 */
namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IFullScreenManager
{
    void FullScreen();

    void UnFullScreen();

    bool IsFullScreen { get; }
    event EventHandler<bool> IsFullScreenChanged;
}
