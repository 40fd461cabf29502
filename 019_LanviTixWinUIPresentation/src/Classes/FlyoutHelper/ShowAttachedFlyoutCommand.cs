/*
 * An always-enabled command that shows the flyout attached to the FrameworkElement passed as its
 * parameter, through FlyoutHelper; other parameters are ignored.
 */
using System;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace LanviTix.WinUI.Presentation.Classes.FlyoutHelper
{
    public class ShowAttachedFlyoutCommand : ICommand
    {
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter)
        {
            if (parameter is FrameworkElement sender)
            {
                FlyoutHelper.ShowAttachedFlyout(sender);
            }
        }
    }
}
