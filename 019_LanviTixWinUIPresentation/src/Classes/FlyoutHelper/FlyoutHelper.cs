/*
 * Static helpers and shared command instances for opening and closing flyouts from XAML or code.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Windows;

namespace LanviTix.WinUI.Presentation.Classes.FlyoutHelper
{
    public static class FlyoutHelper
    {
        /// <summary>
        /// Single shared command instances that bindings can reference as static properties.
        /// </summary>
        public static ShowAttachedFlyoutCommand ShowAttachedFlyoutCommand { get; } = new ShowAttachedFlyoutCommand();
        public static ButtonFlyoutShowAtCommand ButtonFlyoutShowAtCommand { get; } = new ButtonFlyoutShowAtCommand();

        // Put this in flyouts content
        public static void CloseFlyoutFromSubcontrol(Control control)
        {
            // Closes the flyout only when the control sits directly in a FlyoutPresenter whose
            // parent is a Popup; a control nested any deeper leaves it open.
            if (control.Parent is FlyoutPresenter flyoutPresenter &&
                flyoutPresenter.Parent is Popup popup)
                popup.IsOpen = false;
        }

        public static void ShowAttachedFlyout(Microsoft.UI.Xaml.FrameworkElement sender)
        {
            FlyoutBase.ShowAttachedFlyout(sender);
        }

        public static void FlyoutShowAt(Microsoft.UI.Xaml.FrameworkElement target, FlyoutBase flyoutBase)
        {
            flyoutBase.ShowAt(target);
        }

    }
}
