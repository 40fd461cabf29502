/*
 * Bindable webhook model with a label, a URL, nullable latitude and longitude, a place, a
 * language, tags, an activity summary and two status values. All of these are settable and raise
 * INotifyPropertyChanged notifications.
 */
using System.ComponentModel;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Models.Webhook;

namespace LanviTix.WinUI.Core.Interfaces.Webhook
{
    public interface IWebhook : INotifyPropertyChanged
    {
        string Label { get; set; }

        string Url { get; set; }

        double? Latitude { get; set; }

        double? Longitude { get; set; }

        string Place { get; set; }

        WebhookLangResponse Language { get; set; }

        List<string> Tags { get; set; }

        WebhookActivitySummary ActivitySummary { get; set; }

        WebhookStatus HealthStatus { get; set; }

        WebhookUrlStatus UrlStatus { get; set; }
    }
}
