/*
 * Records a key event together with the Ctrl, Alt and Shift state and a timestamp taken when the
 * record is built. A later key-up can then be paired with an earlier event to produce a key press.
 * Callers build each event through GetInputInfo, then call GetKeyPressEvent on the new event and
 * pass in the previous one.
 */
using Microsoft.UI;
using Microsoft.UI.Input;
using System.Net.Sockets;
using Windows.System;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public record KeyboardInputArgs
{
    public required KeyEventArgs KeyEventArgs { get; init; }
    public bool IsCtrlDown { get; init; }
    public bool IsAltDown { get; init; }
    public bool IsShiftDown { get; init; }

    public KeyEventType KeyEventType { get; init; }

    public DateTimeOffset KeyEventTime { get; init; }

    /// <summary>
    /// Modifier state is read from the current thread when this runs, not taken from e, so it
    /// reflects the keyboard at call time.
    /// </summary>
    public static KeyboardInputArgs GetInputInfo(KeyEventArgs e, KeyEventType keyEventType) => new()
    {
        KeyEventArgs = e,
        IsCtrlDown = IsKeyStateDown(VirtualKey.Control),
        IsAltDown = IsKeyStateDown(VirtualKey.Menu),
        IsShiftDown = IsKeyStateDown(VirtualKey.Shift),
        KeyEventType = keyEventType,
        KeyEventTime = DateTimeOffset.Now
    };

    /// <summary>
    /// Masks Down because the state can also carry Locked, such as for toggled keys.
    /// </summary>
    private static bool IsKeyStateDown(VirtualKey key)
        => (InputKeyboardSource.GetKeyStateForCurrentThread(key) & Windows.UI.Core.CoreVirtualKeyStates.Down) == Windows.UI.Core.CoreVirtualKeyStates.Down;

    public KeyboardInputArgs? GetKeyPressEvent(
        KeyboardInputArgs? previousInput,
        double durationMilliSecs = 500)
    {
        //It's a key press if it's up and the key is the same as the previous key
        KeyboardInputArgs? returnEvent = null;
        if (previousInput is not null)
        {
            // Only the previous event's key is compared, not its type, so any earlier event with
            // the same key qualifies.
            if (KeyEventType == KeyEventType.KeyUp && KeyEventArgs.VirtualKey == previousInput.KeyEventArgs.VirtualKey)
            {
                // With the default 500 ms, a key-up 300 ms after the earlier event yields a press;
                // a gap of 500 ms or more returns null.
                if ((KeyEventTime - previousInput.KeyEventTime).TotalMilliseconds < durationMilliSecs)
                {
                    // The press keeps the earlier event's args and modifiers, captured as the key
                    // went down, but takes this key-up's time.
                    returnEvent = new KeyboardInputArgs
                    {
                        KeyEventArgs = previousInput.KeyEventArgs,
                        IsCtrlDown = previousInput.IsCtrlDown,
                        IsAltDown = previousInput.IsAltDown,
                        IsShiftDown = previousInput.IsShiftDown,
                        KeyEventType = KeyEventType.KeyPress,
                        KeyEventTime = this.KeyEventTime
                    };
                }
            }
        }
        return returnEvent;
    }
}
