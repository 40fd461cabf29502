/*
 * Shows an investment message with its title, heading, button labels and a disclaimer that can
 * contain links. Both buttons hide the notification through the shared messages view model, and
 * find-out-more first opens the message's URL when one is set.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using LanviTix.WinUI.Common.Converters;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Services.Messaging.Models;

namespace LanviTix.WinUI.Presentation.Views.Notifications;

public sealed partial class InvestmentPopoverView : UserControl
{
    private readonly InvestmentPopoverModel _message;
    private readonly MainPageMessagesVM _messages;

    public InvestmentPopoverView(InvestmentPopoverModel message,
        MainPageMessagesVM messages)
    {
        InitializeComponent();
        _message = message;
        _messages = messages;
        // Runs after InitializeComponent because DisclaimerBox exists only once the markup has
        // loaded.
        SetDisclaimerText();
    }

    private void SetDisclaimerText()
    {
        DisclaimerBox.PopulateTextBlockWithLinks(_message.Disclaimer);
    }

    private string Title => _message.Title;
    private string Heading => _message.Heading;
    private string PrimaryButtonText => _message.PrimaryButtonText;
    private string SecondaryButtonText => _message.SecondaryButtonText;

    private void FindOutMoreClick()
    {
        var url = _message.Url;
        if (!string.IsNullOrWhiteSpace(url))
        {
            // The launch is not awaited, so the popover closes at once.
            _ = Launcher.LaunchUriAsync(new Uri(url));
        }

        // Hides the popover even when no URL was opened.
        _messages.IsNotifyVisible = false;
    }

    private void MaybeLaterClick()
    {
        _messages.IsNotifyVisible = false;
    }
}
