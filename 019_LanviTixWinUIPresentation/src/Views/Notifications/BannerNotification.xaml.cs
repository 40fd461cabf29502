/*
 * Displays a banner for one message. The constructor stores the message, which fills the footnote
 * text with links, and shows the details link row when the message has a content URL or a deep
 * link. Clicking the banner link either signals a premium trial through the shared messages view
 * model or opens a URI in the system's default handler, trying the content URL first and then the
 * deep link.
 */
using System;
using Acme.Core.Messaging;
using Windows.System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Common.Converters;


namespace LanviTix.WinUI.Presentation.Views.Notifications;

public sealed partial class BannerNotification : UserControl
{
    public static readonly DependencyProperty MessageProperty =
        DependencyProperty.Register(nameof(Message), typeof(AcmeMessage), typeof(BannerNotification), new PropertyMetadata(null));
    public static readonly DependencyProperty DetailsLinkGridVisibltyProperty =
            DependencyProperty.Register(nameof(DetailsLinkGridVisiblty), typeof(Visibility), typeof(BannerNotification), new PropertyMetadata(Visibility.Collapsed));

    private readonly MainPageMessagesVM _messages;
    private const string kShowPremiumTrial = "store/offers/premiumtrial";

    public BannerNotification(AcmeMessage message, MainPageMessagesVM messages)
    {
        // InitializeComponent must run before Message is set, because the Message setter writes
        // into FootnoteBox.
        InitializeComponent();
        Message = message;
        _messages = messages;


        if (!string.IsNullOrWhiteSpace(Message.ContentUrl) ||
           !string.IsNullOrWhiteSpace(message.DeepLink))
        {
            DetailsLinkGridVisiblty = Visibility.Visible;
        }
    }

    public AcmeMessage Message
    {
        get { return (AcmeMessage)GetValue(MessageProperty); }
        set
        {
            SetValue(MessageProperty, value);
            // Footnote links are rendered only when the message is assigned through this property,
            // not when MessageProperty is set directly.
            if (string.IsNullOrWhiteSpace(value.Footnote) == false)
            {
                ConversionTools.PopulateTextBlockWithLinks(FootnoteBox, value.Footnote!);
            }
        }
    }

    private void DismissButton_Click(object sender, RoutedEventArgs e)
    {

    }

    public Visibility DetailsLinkGridVisiblty
    {
        get { return (Visibility)GetValue(DetailsLinkGridVisibltyProperty); }
        set { SetValue(DetailsLinkGridVisibltyProperty, value); }
    }


    private void BannerHyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
    {
        // The trimmed, case-insensitive match against the premium trial path is checked first, so
        // such a deep link is never launched as a URI.
        if (string.IsNullOrWhiteSpace(Message.DeepLink) == false &&
            Message.DeepLink.Trim().Equals(kShowPremiumTrial, StringComparison.InvariantCultureIgnoreCase))
        {
            _messages.PremiumTrialModelObserver.OnNext(new PremiumTrialModel
            {
                Enabled = true,
                Code = "premium_trial_from_deeplink",
                SessionCount = 1
            });
        }
        else if (Uri.IsWellFormedUriString(Message.ContentUrl, UriKind.Absolute) &&
            Uri.TryCreate(Message.ContentUrl, UriKind.Absolute, out Uri myUri))
        {
            // The launch is started without awaiting, and its result is ignored; ContentUrl takes
            // priority over DeepLink when both are absolute URIs.
            _ = Launcher.LaunchUriAsync(myUri);
        }
        else if (Uri.IsWellFormedUriString(Message.DeepLink, UriKind.Absolute) &&
           Uri.TryCreate(Message.DeepLink, UriKind.Absolute, out Uri myUri2))
        {
            _ = Launcher.LaunchUriAsync(myUri2);
        }
    }
}
