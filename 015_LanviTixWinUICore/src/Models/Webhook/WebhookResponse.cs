/*
 * Webhook settings and status read from JSON into a ReactiveObject behind IWebhook. Enabled,
 * UrlStatus, Url, Latitude, Longitude, Place and ActivitySummary have backing fields and raise
 * change notifications. The remaining members are plain properties filled during deserialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ReactiveUI;
using System.Collections.Generic;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Interfaces.Webhook;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookResponse : ReactiveObject, IWebhook
{
	/// <summary>
	/// Each backing field is written only through RaiseAndSetIfChanged, which skips the
	/// notification when the new value equals the old one.
	/// </summary>
	private bool _Enabled;
    private WebhookUrlStatus _UrlStatus;
    private string _Url;
    private double? _Latitude;
    private double? _Longitude;
    private string _Place;
    private WebhookActivitySummary _ActivitySummary;

    [JsonProperty("enabled")]
	public bool Enabled
	{
		get => _Enabled;
        set => this.RaiseAndSetIfChanged(ref _Enabled, value);
	}

    /// <summary>
    /// Both timestamps stay as unparsed strings.
    /// </summary>
    [JsonProperty("updated_at")]
    public string UpdatedAt { get; set; }

    [JsonProperty("active_key")]
    public WebhookActiveKey? ActiveKey { get; set; }

    /// <summary>
    /// StringEnumConverter reads the enum from its name in JSON rather than from a number; a name
    /// with no matching member makes deserialization fail.
    /// </summary>
    [JsonProperty("health_status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public WebhookStatus HealthStatus { get; set; }

    [JsonProperty("url_status")]
    [JsonConverter(typeof(StringEnumConverter))]
    public WebhookUrlStatus UrlStatus
    {
        get => _UrlStatus;
        set
            => this.RaiseAndSetIfChanged(ref _UrlStatus, value);
    }

    [JsonProperty("tags")]
    public List<string> Tags { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("created_at")]
    public string CreatedAt { get; set; }

	/// <summary>
	/// Required.AllowNull makes the key mandatory but lets its value be null; if the key is
	/// missing, Newtonsoft throws while reading, and the same holds for the other AllowNull keys
	/// below.
	/// </summary>
	[JsonProperty("label", Required = Required.AllowNull)]
	public string Label { get; set; }

    [JsonProperty("url", Required = Required.AllowNull)]
    public string Url
    {
        get => _Url;
        set => this.RaiseAndSetIfChanged(ref _Url, value);
    }

    [JsonProperty("latitude", Required = Required.AllowNull)]
    public double? Latitude
    {
        get => _Latitude;
        set => this.RaiseAndSetIfChanged(ref _Latitude, value);
    }

    [JsonProperty("longitude", Required = Required.AllowNull)]
    public double? Longitude
    {
        get => _Longitude;
        set => this.RaiseAndSetIfChanged(ref _Longitude, value);
    }


    [JsonProperty("place", Required = Required.AllowNull)]
    public string Place
    {
        get => _Place;
        set => this.RaiseAndSetIfChanged(ref _Place, value);
    }

	[JsonProperty("language", Required = Required.AllowNull)]
    public WebhookLangResponse Language { get; set; }

    [JsonProperty("activity_summary")]
    public WebhookActivitySummary? ActivitySummary
    {
        get => _ActivitySummary;
        set => this.RaiseAndSetIfChanged(ref _ActivitySummary, value);
    }

}
