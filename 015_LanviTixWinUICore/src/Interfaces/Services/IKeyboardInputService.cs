/*
 * Exposes keyboard input and shortcut types as two observable streams.
 */
namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IKeyboardInputService
{
    IObservable<KeyboardInputArgs> KeyboardObservable { get; }
    IObservable<LanviTixShortCutTypes> ShortCutObservable { get; }
}
