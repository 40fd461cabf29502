/*
 * Implements IWebhook as the JSON body for provisioning a webhook, and also holds the health and
 * activity fields read back for it. Url, coordinates, place and activity summary raise ReactiveUI
 * change notifications. Label, Tags, Language and the two status enums are plain auto-properties
 * and raise none.
 */
using ReactiveUI;
using System.Collections.Generic;

using Acme.Core.Geo.Helpers.JsonConversion;

using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Interfaces.Webhook;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookProvisionRequest : ReactiveObject, IWebhook
{
    #region Private Members
    string _Url;
    double? _Latitude;
    double? _Longitude;
    string _Place;
    WebhookActivitySummary _ActivitySummary;
    #endregion Private Members

    #region IWebhook interface members

    /// <summary>
    /// Required.Always makes Json.NET throw when this key is missing or null, whether serializing
    /// or deserializing. The same applies to every property below that carries it.
    /// </summary>
    [JsonProperty("label", Required = Required.Always)]
    public string Label { get; set; }

    [JsonProperty("url", Required = Required.Always)]
    public string Url
    {
        get => _Url;
        set
        {
            this.RaiseAndSetIfChanged(ref _Url, value);
        }
    }

    /// <summary>
    /// The type is nullable, but Required.Always still rejects null, so a location must be set
    /// before serializing.
    /// </summary>
    [JsonProperty("latitude", Required = Required.Always)]
    public double? Latitude
    {
        get => _Latitude;
        set
        {
            this.RaiseAndSetIfChanged(ref _Latitude, value);
        }
    }

    [JsonProperty("longitude", Required = Required.Always)]
    public double? Longitude
    {
        get => _Longitude;
        set
        {
            this.RaiseAndSetIfChanged(ref _Longitude, value);
        }
    }

    [JsonProperty("place", Required = Required.Always)]
    public string Place
    {
        get => _Place;
        set
        {
            this.RaiseAndSetIfChanged(ref _Place, value);
        }
    }

    /// <summary>
    /// Language is optional and can be omitted or null.
    /// </summary>
    [JsonProperty("language")]
    public WebhookLangResponse Language { get; set; }

    /// <summary>
    /// Tags is required as well, so a request with no tags must send an empty list rather than
    /// null.
    /// </summary>
    [JsonProperty("tags", Required = Required.Always)]
    public List<string> Tags { get; set; }

    [JsonProperty("activity_summary")]
    public WebhookActivitySummary ActivitySummary
    {
        get => _ActivitySummary;
        set
        {
            this.RaiseAndSetIfChanged(ref _ActivitySummary, value);
        }
    }

    /// <summary>
    /// Both status enums are non-nullable, so when their keys are absent they take their enum's
    /// default member.
    /// </summary>
    [JsonProperty("health_status")]
    public WebhookStatus HealthStatus { get; set; }

    [JsonProperty("url_status")]
    public WebhookUrlStatus UrlStatus { get; set; }
    #endregion IWebhook interface members
}
