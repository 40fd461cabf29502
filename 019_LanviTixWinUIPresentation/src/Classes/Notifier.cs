/*
 * Builds a new ContentDialog on each call from the caller's texts and default button, and returns
 * the button that closed it.
 */
using LanviTix.WinUI.Core.Interfaces.Presentation;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Classes;

/// <summary>Shows a message as a content dialog over the app's main frame.</summary>
public class Notifier(Frame frame) : INotifier
{
    public async Task<ContentDialogResult> ShowMessageAsync(string title, string content, string closeButtonText,
        string primaryButtonText, string secondaryButtonText, ContentDialogButton defaultButton)
    {
        // The frame's XamlRoot places the dialog over that frame's window; WinUI 3 cannot show a
        // ContentDialog without a XamlRoot.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = content,
            CloseButtonText = closeButtonText,
            PrimaryButtonText = primaryButtonText,
            SecondaryButtonText = secondaryButtonText,
            DefaultButton = defaultButton,
            XamlRoot = frame.XamlRoot,
        };
        return await dialog.ShowAsync();
    }
}
