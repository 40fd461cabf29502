/*
 * An always-enabled command that opens the Flyout of the Button passed as its parameter, anchored
 * to that button; any other parameter does nothing.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using System;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.Classes.FlyoutHelper
{
    public class ButtonFlyoutShowAtCommand : ICommand
    {
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter)
        {
            if (parameter is Button button)
            {
                FlyoutHelper.FlyoutShowAt(button, button.Flyout);
            }
        }
    }
}
