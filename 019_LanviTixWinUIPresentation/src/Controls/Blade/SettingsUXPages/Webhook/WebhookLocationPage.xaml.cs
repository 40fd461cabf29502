/*
 * Bridges the NumberBox coordinate editors to the view model's ModifiedWebhook. It maps between
 * nullable coordinates and the NaN that a NumberBox uses for an empty box.
 */
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

/// <summary>Edits the webhook's location (latitude, longitude, place) on the view model's copy.</summary>
public sealed partial class WebhookLocationPage : BladePage
{
    public WebhookLocationPageVM ViewModel => (WebhookLocationPageVM)PageViewModel!;

    public WebhookLocationPage() => InitializeComponent();

    /// <summary>An unset coordinate shows as an empty box.</summary>
    public double ToValue(double? coordinate) => coordinate ?? double.NaN;

    private void OnLatitudeChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // An emptied box reports NaN, which is stored as null. An edit that arrives before the
        // view model or its webhook copy exists is dropped. Longitude below follows the same rule.
        if (ViewModel?.ModifiedWebhook is { } webhook) webhook.Latitude = double.IsNaN(args.NewValue) ? null : args.NewValue;
    }

    private void OnLongitudeChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        if (ViewModel?.ModifiedWebhook is { } webhook) webhook.Longitude = double.IsNaN(args.NewValue) ? null : args.NewValue;
    }
}
