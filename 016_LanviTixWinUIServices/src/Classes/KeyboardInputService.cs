/*
 * Turns key events from the WinUI keyboard source of the app's content island into two Rx streams:
 * one with every non-modifier key event and one with recognized shortcuts. A key down is pushed to
 * the key stream and kept as the last event. The matching key up pushes its own event, takes and
 * clears the kept key down, and asks the pair for a key press. That press is hashed and looked up
 * in a table built from the shortcut enum. Events left unhandled are re-raised through KeyDown and
 * KeyUp. If the island is not ready at construction, attaching waits for window activation.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using Windows.System;

namespace LanviTix.WinUI.Services.Classes
{
    public class KeyboardInputService : IKeyboardInputService
    {
        private readonly ILogger _logger;
        private InputKeyboardSource _keyboardSource;

        public event EventHandler<Microsoft.UI.Input.KeyEventArgs>? KeyDown;
        public event EventHandler<Microsoft.UI.Input.KeyEventArgs>? KeyUp;

        private readonly Subject<KeyboardInputArgs> _keyEventSubject = new();
        private readonly Subject<LanviTixShortCutTypes> _shortCutSubject = new();
        /// <summary>
        /// Maps a shortcut hash to its shortcut, so each completed key press costs one dictionary
        /// lookup.
        /// </summary>
        private readonly Dictionary<int, LanviTixShortCutTypes> _shortCutDefinitions = LoadShortCutDefinitions();
        /// <summary>
        /// Holds the last key down until the next key up takes it. Interlocked swaps keep the
        /// read-and-clear in ProcessKeyUp atomic, so a key up pairs with at most one key down.
        /// </summary>
        private KeyboardInputArgs? _lastKeyEvent;
        /// <summary>
        /// Kept so Dispose can remove the exact delegate instances that were added.
        /// </summary>
        private Windows.Foundation.TypedEventHandler<InputKeyboardSource, Microsoft.UI.Input.KeyEventArgs>? _keyDownHandler;
        private Windows.Foundation.TypedEventHandler<InputKeyboardSource, Microsoft.UI.Input.KeyEventArgs>? _keyUpHandler;
        /// <summary>
        /// These keys return before any processing. Pressing one alone never reaches the streams or
        /// events, and never overwrites the key down kept for pairing.
        /// </summary>
        private readonly List<VirtualKey> _ignoreKeyPressList = [
            VirtualKey.Control,
            VirtualKey.Menu,
            VirtualKey.Shift
        ];

        public KeyboardInputService(IWinUISyncProvider winUISyncProvider, ILogger logger)
        {
            _logger = logger;
            // The XAML root or its island can still be null this early, so attaching is deferred
            // to window activation.
            var island = winUISyncProvider.GetXamlRoot()?.ContentIsland;
            if (island is not null)
            {
                _keyboardSource = InputKeyboardSource.GetForIsland(island);
                InitializeKeyboardSource();
            }
            else
            {
                // Runs on every activation. The source is re-read on the dispatcher queue and only
                // re-initialized when it changed, so repeated activations do not stack handlers on
                // the same source.
                winUISyncProvider.Window.Activated += (s, e) =>
                {
                    winUISyncProvider.QueueScheduler.DispatcherQueue.TryEnqueue(() =>
                    {
                        var island = winUISyncProvider.GetXamlRoot()?.ContentIsland;
                        var newKeyboardSource = InputKeyboardSource.GetForIsland(island);
                        if (newKeyboardSource != null && _keyboardSource != newKeyboardSource)
                        {
                            _keyboardSource = newKeyboardSource;
                            InitializeKeyboardSource();
                        }
                    });
                };
            }
        }

        public IObservable<KeyboardInputArgs> KeyboardObservable => _keyEventSubject.AsObservable();
        public IObservable<LanviTixShortCutTypes> ShortCutObservable => _shortCutSubject.AsObservable();

        private void InitializeKeyboardSource()
        {
            // Logs and returns instead of throwing, which leaves the service inert with no
            // handlers attached.
            if (this._keyboardSource == null)
            {
                _logger.LogWarning("The user is trying to use the keyboard input service but the keyboard source is null.");
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                return;
            }

            this._keyboardSource.KeyDown += _keyDownHandler = (s, e) =>
            {
                if (_ignoreKeyPressList.Contains(e.VirtualKey))
                {
                    return;
                }
                ProcessKeyDown(s, e);
                // Observers of KeyboardObservable run synchronously inside OnNext before this
                // check, so marking the event handled there keeps it from the public KeyDown
                // event.
                if (!e.Handled)
                {
                    // Forward to the original event if no callers handled it.
                    this.KeyDown?.Invoke(s, e);
                }
            };

            this._keyboardSource.KeyUp += _keyUpHandler = (s, e) =>
            {
                if (_ignoreKeyPressList.Contains(e.VirtualKey))
                {
                    return;
                }
                ProcessKeyUp(s, e);
                if (!e.Handled)
                {
                    // Forward to the original event if no callers handled it.
                    this.KeyUp?.Invoke(s, e);
                }
            };
        }

        public void Dispose()
        {
            // Handlers were only attached when a source existed, so there is nothing to remove
            // otherwise.
            if (this._keyboardSource == null) return;

            this._keyboardSource.KeyDown -= _keyDownHandler;
            this._keyboardSource.KeyUp -= _keyUpHandler;
        }

        private void ProcessKeyDown(InputKeyboardSource s, Microsoft.UI.Input.KeyEventArgs e)
        {
            var eventSneakPeakKey = KeyboardInputArgs.GetInputInfo(e, KeyEventType.KeyDown);
            Interlocked.Exchange(ref _lastKeyEvent, eventSneakPeakKey);
            _keyEventSubject.OnNext(eventSneakPeakKey);
        }

        private void ProcessKeyUp(InputKeyboardSource s, Microsoft.UI.Input.KeyEventArgs e)
        {
            var eventKey = KeyboardInputArgs.GetInputInfo(e, KeyEventType.KeyUp);
            _keyEventSubject.OnNext(eventKey);
            // Taking and clearing the stored key down means a second key up without a new key down
            // gets null as its previous key.
            var eventSneakPeakKey = Interlocked.Exchange(ref _lastKeyEvent, null);
            ProcessKeyPress(eventKey, eventSneakPeakKey);
        }

        private void ProcessKeyPress(KeyboardInputArgs keyboardEventArgs, KeyboardInputArgs? previousKey)
        {
            // 500 is passed as the limit for pairing the key up with the stored key down; a null
            // result means the pair does not form a key press.
            var keyPressEvent = keyboardEventArgs.GetKeyPressEvent(previousKey, 500);
            if (keyPressEvent == null)
            {
                return;
            }
            var shortcutHash = DefaultMappingAttribute.GetShortcutHash(keyPressEvent);
            // Presses with no matching shortcut are dropped. On a match, the shortcut is emitted
            // first, then the press goes to the key stream, which then carries down, up and press
            // for that shortcut.
            if (_shortCutDefinitions.TryGetValue(shortcutHash, out var shortCutType))
            {
                _shortCutSubject.OnNext(shortCutType);
                _keyEventSubject.OnNext(keyPressEvent);
            }
        }

        /// <summary>
        /// Skips None and any shortcut without a hash. Two shortcuts with the same hash make Add
        /// throw, which fails construction of the service.
        /// </summary>
        private static Dictionary<int, LanviTixShortCutTypes> LoadShortCutDefinitions()
        {
            Dictionary<int, LanviTixShortCutTypes> linkedDict = [];
            var shortcts = Enum.GetValues(typeof(LanviTixShortCutTypes));
            foreach (var shortcut in shortcts)
            {
                if ((LanviTixShortCutTypes)shortcut == LanviTixShortCutTypes.None)
                {
                    continue;
                }
                var hash = DefaultMappingAttribute.GetShortcutHash((LanviTixShortCutTypes)shortcut);
                if (hash.HasValue)
                {
                    linkedDict.Add(hash.Value, (LanviTixShortCutTypes)shortcut);
                }
            }
            return linkedDict;
        }

        private void ForwardKeyDown(InputKeyboardSource s, Microsoft.UI.Input.KeyEventArgs e) => this.KeyDown?.Invoke(s, e);
        private void ForwardKeyUp(InputKeyboardSource s, Microsoft.UI.Input.KeyEventArgs e) => this.KeyUp?.Invoke(s, e);
    }
}
