/*
 * Maps one message's snake_case JSON fields onto nullable properties. The four enum fields pass
 * through UnknownEnumConverter, so an unrecognised or malformed value becomes the enum's Unknown
 * member (or its default) instead of failing the read. A JSON null stays null.
 */
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Messaging.Models.V3;

public class AcmeMessageV3
{
    [JsonProperty("id")]
    public string? Id { get; set; }

    [JsonProperty("presentation")]
    [Newtonsoft.Json.JsonConverter(typeof(UnknownEnumConverter<AcmePresentationV3Type>))]
    public AcmePresentationV3Type? Presentation { get; set; }

    [JsonProperty("title")]
    public string? Title { get; set; }

    [JsonProperty("content")]
    public string? Content { get; set; }

    [JsonProperty("content_url")]
    public string? ContentUrl { get; set; }

    [JsonProperty("deep_link")]
    public string? DeepLink { get; set; }

    [JsonProperty("focus")]
    [Newtonsoft.Json.JsonConverter(typeof(UnknownEnumConverter<AcmeFocusType>))]
    public AcmeFocusType? Focus { get; set; }

    [JsonProperty("style")]
    [Newtonsoft.Json.JsonConverter(typeof(UnknownEnumConverter<AcmeStyleType>))]
    public AcmeStyleType? Style { get; set; }

    [JsonProperty("minimum_version")]
    public string? MinimumVersion { get; set; }

    [JsonProperty("promo_targeting")]
    public string? PromoTargeting { get; set; }

    [JsonProperty("footnote")]
    public string? Footnote { get; set; }

    /// <summary>
    /// AcmeMessageBannerInfo treats a layer_banner as usable only when this value is neither null
    /// nor Unknown.
    /// </summary>
    [JsonProperty("layer_id")]
    [Newtonsoft.Json.JsonConverter(typeof(UnknownEnumConverter<AcmeLayerIdV3Type>))]
    public AcmeLayerIdV3Type? LayerId { get; set; }
}
