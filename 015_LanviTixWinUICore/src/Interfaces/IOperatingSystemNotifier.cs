/*
 * Exposes one system setting, whether inactive windows scroll on hover, and raises an event
 * carrying its bool value.
 */
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces;

public interface IOperatingSystemNotifier {
    bool ScrollInactiveWindowsWhenHoveringOverThem { get; }

    event TypedEventHandler<IOperatingSystemNotifier, bool> ScrollInactiveWindowsWhenHoveringOverThemChanged;
}
