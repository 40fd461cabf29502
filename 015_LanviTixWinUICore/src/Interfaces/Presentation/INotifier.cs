/*
 * Declares one call that shows a titled message with close, primary and secondary button texts and
 * a default button, and returns the resulting ContentDialogResult.
 */
using Microsoft.UI.Xaml.Controls;
namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface INotifier
{
    Task<ContentDialogResult> ShowMessageAsync(string title, string content, string closeButtonText, string primaryButtonText, string secondaryButtonText, ContentDialogButton defaultButton);
}
