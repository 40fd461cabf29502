/*
 * Shows premium-feature details in a pivot and, when the app configuration is not Pro, appends a
 * "Pro" tab describing the ad-free benefit. The tab's styles come from the shared resource
 * dictionary and its body text from localized string resources. IsPro and WebhookVisibility read
 * the app configuration on every get.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class PremiumDetails : UserControl
{
    public PremiumDetails()
    {
        // Must run first so DetailsPivot exists before the extra tab is added.
        InitializeComponent();
        // Checked only once, at construction.
        if (!(Application.Current as LanviTixApp).AppConfiguration.IsPro)
        {
            var proTextBlockHeader = new TextBlock()
            {
                Text = "Pro",
                Style = Presentation.Classes.ResourceObtainer.

                GetResourceValueOrDefault<Style>("LanviTixCaption2TextBlockStyle",
                ApplicationResources: new ResourceDictionary() { Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Resources.xaml") })!,
            };

            var proTextBlock = new TextBlock()
            {
                TextWrapping = TextWrapping.WrapWholeWords,
                Style = Presentation.Classes.ResourceObtainer.

                GetResourceValueOrDefault<Style>("LanviTixBodyTextBlockStyle",
                ApplicationResources: new ResourceDictionary() { Source = new Uri("ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Resources.xaml") })!,
            };

            IStringResourceObtainer stringResourceObtainer =
                new Presentation.Classes.StringResourceObtainer(Acme.Core.LoggingExtensions._logger as ILanviTixLogger);
            // The English literal is the fallback when the localized key is absent.
            proTextBlock.Text = stringResourceObtainer.GetStringLanguageValueOrDefault("PremiumPurchasePage", "AdFreeInDepth.Text", "LanviTix will be ad-free. Thank you for supporting LanviTix!");

            PivotItem proItem = new()
            {
                Header = proTextBlockHeader,
                Content = proTextBlock,
            };

            // The tab is appended after any tabs already in DetailsPivot.
            DetailsPivot.Items.Add(proItem);
        }
    }

    public bool IsPro { get => (Application.Current as LanviTixApp).AppConfiguration.IsPro; }

    /// <summary>
    /// Visible only for Enterprise configurations; otherwise collapsed so it takes no layout space.
    /// </summary>
    public Visibility WebhookVisibility { get => ((Application.Current as LanviTixApp).AppConfiguration.IsEnterprise) ? Visibility.Visible : Visibility.Collapsed; }
}
