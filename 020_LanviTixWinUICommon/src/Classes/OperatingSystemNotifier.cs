/*
 * Tracks whether Windows scrolls inactive windows under the mouse pointer, as read from the
 * current user's registry. It raises an event when that setting changes.
 */
using LanviTix.WinUI.Core.Interfaces;
using Microsoft.Win32;
using Microsoft.UI.Xaml;
using Acme.Core;

namespace LanviTix.WinUI.Common.Classes;

public partial class OperatingSystemNotifier : IOperatingSystemNotifier
{
    private readonly ILanviTixLogger logger;

    public OperatingSystemNotifier(Window window, ILanviTixLogger logger)
    {
        InstantiateRegistryListener();

        this.logger = logger;
    }

    private void Update()
    {
        try
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", false))
            {
                if (key != null)
                {
                    var newMouseWheelRouting = key.GetValue("MouseWheelRouting");

                    // A missing MouseWheelRouting value, or the value 2, counts as enabled. A
                    // value that is not an int makes the cast throw, and the exception is logged.
                    ScrollInactiveWindowsWhenHoveringOverThem = newMouseWheelRouting == null || (int)newMouseWheelRouting == 2;
                }
            }
        }
        catch (Exception ex)
        {
            logger.LogException(ex);
        }
    }

    private bool scrollInactiveWindowsWhenHoveringOverThem;
    public bool ScrollInactiveWindowsWhenHoveringOverThem
    {
        get => scrollInactiveWindowsWhenHoveringOverThem;
        private set
        {
            // The event fires only on a real change, so reading the same value again raises
            // nothing. The field starts as false.
            if (scrollInactiveWindowsWhenHoveringOverThem != value)
            {
                scrollInactiveWindowsWhenHoveringOverThem = value;

                ScrollInactiveWindowsWhenHoveringOverThemChanged?.Invoke(this, value);
            }
        }
    }

    public event Windows.Foundation.TypedEventHandler<IOperatingSystemNotifier, bool>? ScrollInactiveWindowsWhenHoveringOverThemChanged;
}
