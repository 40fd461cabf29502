/*
 * Mirrors the settable title, content, button texts and default button of a WinUI ContentDialog,
 * plus ShowAsync, which yields a ContentDialogResult.
 */
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IContentDialog
{
    object Title { get; set; }

    object Content { get; set; }

    string CloseButtonText { get; set; }

    string PrimaryButtonText { get; set; }

    string SecondaryButtonText { get; set; }

    ContentDialogButton DefaultButton { get; set; }

    IAsyncOperation<ContentDialogResult> ShowAsync();
}
