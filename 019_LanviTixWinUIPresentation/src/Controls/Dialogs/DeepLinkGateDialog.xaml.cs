/*
 * Builds a modal dialog through one of two factory methods, each supplying localized title and
 * message text; only the update variant passes a store link, which makes the update button
 * visible. Opening the dialog subscribes to taps on rectangle children of the open popups, and
 * closing unsubscribes the stored one. The update button hides the dialog before launching the
 * link and logs any launch failure.
 */
using System;
using Microsoft.UI.Windowing;
using LanviTix.WinUI.Core.Interfaces;
using Windows.Foundation;
using Windows.System;
using Localized = LanviTix.Languages.Localized;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace LanviTix.WinUI.Presentation.Controls.Dialogs;

/// <summary>
/// A modal content dialog displayed when the app receives a deep-link
/// it cannot act on.
/// </summary>
public sealed partial class DeepLinkGateDialog
{
    /// <summary>
    /// Null means the dialog offers only dismissal; set once in the constructor.
    /// </summary>
    private readonly Uri? _storeLink;
    private readonly ILanviTixLogger? _logger;
    /// <summary>
    /// Set in the Opened handler and cleared in the Closed handler, so it is null before the dialog
    /// opens and after it closes.
    /// </summary>
    private Rectangle? _smokeLayer;

    private DeepLinkGateDialog(
        string title,
        string message,
        Uri? storeLink,
        ILanviTixLogger? logger)
    {
        InitializeComponent();
        _storeLink = storeLink;
        _logger = logger;

        TitleText.Text = title;
        MessageText.Text = message;
        UpdateButton.Visibility = storeLink is null ? Visibility.Collapsed : Visibility.Visible;

        Opened += DeepLinkGateDialog_Opened;
        Closed += DeepLinkGateDialog_Closed;
    }

    /// <summary>
    /// Passes no link, so the update button is collapsed and only dismissal remains.
    /// </summary>
    public static DeepLinkGateDialog CreateContentUnavailable(
        XamlRoot xamlRoot,
        ILanviTixLogger? logger = null) =>
        new(
            Localized.Presentation.Stringsupport.DeepLinkContentUnavailableTitle,
            Localized.Presentation.Stringsupport.DeepLinkContentUnavailableMessage,
            storeLink: null,
            logger)
        {
            XamlRoot = xamlRoot,
        };

    public static DeepLinkGateDialog CreateUpdateRequired(
        XamlRoot xamlRoot,
        Uri storeLink,
        ILanviTixLogger? logger = null) =>
        new(
            Localized.Presentation.Stringsupport.DeepLinkUpdateRequiredTitle,
            Localized.Presentation.Stringsupport.DeepLinkUpdateRequiredMessage,
            storeLink,
            logger)
        {
            XamlRoot = xamlRoot,
        };

    // After the dialog opens, look through the open popups for the dialog's
    // smoke layer so that tapping it dismisses the dialog.
    private void DeepLinkGateDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        var xamlRoot = XamlRoot;
        // Without a XamlRoot the popups cannot be queried, so tapping the smoke layer will not
        // dismiss the dialog.
        if (xamlRoot is null) return;

        // If several popups hold a Rectangle, each is subscribed and the field keeps the last one.
        foreach (var popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(xamlRoot))
        {
            if (popup.Child is not Rectangle rect) continue;
            _smokeLayer = rect;
            _smokeLayer.Tapped += SmokeLayer_Tapped;
        }
    }

    private void DeepLinkGateDialog_Closed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        // No rectangle may have been found on open, hence the null check.
        if (_smokeLayer is null) return;
        _smokeLayer.Tapped -= SmokeLayer_Tapped;
        _smokeLayer = null;
    }

    private void SmokeLayer_Tapped(object sender, TappedRoutedEventArgs e) => Hide();

    private void DismissButton_Click(object sender, RoutedEventArgs e) => Hide();

    /// <summary>
    /// Click handlers return void, so the async work is started and passed to FireAndForget with
    /// the type name and current stack trace.
    /// </summary>
    private void UpdateButton_Click(object sender, RoutedEventArgs e) =>
        UpdateButton_ClickAsync(sender, e).FireAndForget(nameof(DeepLinkGateDialog), Environment.StackTrace);

    /// <summary>
    /// Hides the dialog, then launches <c>_storeLink</c> when one was supplied.
    /// A failure to launch the link is logged.
    /// </summary>
    private async System.Threading.Tasks.Task UpdateButton_ClickAsync(object sender, RoutedEventArgs e)
    {
        // Hiding first closes the dialog even when the launch fails.
        Hide();
        if (_storeLink is null) return;

        try
        {
            await Launcher.LaunchUriAsync(_storeLink);
        }
        catch (Exception ex)
        {
            // The logger is optional; without one the exception is dropped.
            _logger?.Log(ex);
        }
    }
}
