/*
 * Holds the service endpoint addresses the app reads, each with a built-in default that a remote
 * configuration JSON document can replace through Newtonsoft.Json. Every mapped property uses
 * NullValueHandling.Ignore. A key that is absent or null in the remote document therefore leaves
 * the default in place, and null values are skipped when the object is written back out.
 * Newtonsoft.Json can use the private and internal setters because each is marked with
 * JsonProperty, so a single deserialization populates the whole set.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.RemoteConfig;

internal class UrlOverrides
{
    // for non-public url's that the team still needs to access
    private const string rootUrlForReadonlyApi = "readonly.weatherapp.example";

    /// <summary>
    /// Declared with only a getter, so deserialization cannot replace this value; the key is only
    /// emitted when the object is serialized.
    /// </summary>
    [JsonProperty(PropertyName = "historicalHurricanesUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string HistoricalHurricanesUrl => "https://cycloneshistoric.weatherapp.example/v2/cyclones/historical/full";

    /// <summary>
    /// The private setter is still reachable by Newtonsoft.Json because of the JsonProperty
    /// attribute. A remote value therefore applies even though other code in the assembly cannot
    /// assign it.
    /// </summary>
    [JsonProperty(PropertyName = "forecastUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string ForecastUrl { get; private set; } = "https://forecast.weatherapp.example/v2/forecast";

    [JsonProperty(PropertyName = "climateStripGraphic", NullValueHandling = NullValueHandling.Ignore)]
    public string ClimateStripGraphicUrl { get; internal set; } = "https://climatestripe.weatherapp.example/images/tempstripes";

    [JsonProperty(PropertyName = "historicalRadarUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string HistoricalRadarUrl { get; private set; } = "https://histradar.weatherapp.example/v2/ref_d/^j";

    /// <summary>
    /// Typed as object rather than string, so a remote value is stored as whatever Newtonsoft.Json
    /// produces for it: a string for a JSON string, or a JToken for an object or array. Callers
    /// must convert it before using it as a URL.
    /// </summary>
    [JsonProperty(PropertyName = "classicRadarTilesUrl", NullValueHandling = NullValueHandling.Ignore)]
    public object ClassicRadarTilesUrl { get; internal set; } = "https://sdradcache.weatherapp.example/c/tile.py/1.0.0/ridge::USCOMP-N0Q-^j";

    /// <summary>
    /// Built from rootUrlForReadonlyApi by interpolation when the instance is created, so changing
    /// that constant moves this default along with the other interpolated ones.
    /// </summary>
    [JsonProperty(PropertyName = "videosListUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string VideosListUrl { get; internal set; } = $"https://{rootUrlForReadonlyApi}/api/v2/gallery.json";

    /// <summary>
    /// Unlike most keys in this class, this JSON key starts with a capital letter. Newtonsoft.Json
    /// falls back to a case-insensitive match when reading, but writes the key exactly as given.
    /// </summary>
    [JsonProperty(PropertyName = "PoweroutageListUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string PoweroutageListUrl { get; internal set; } = "https://poweroutages.weatherapp.example/v1/outages/current";

    /// <summary>
    /// The V3 gallery default sits beside the older list default under its own key, so remote
    /// configuration can move one without the other.
    /// </summary>
    [JsonProperty(PropertyName = "videosListUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string VideosListUrlV3 { get; internal set; } = $"https://{rootUrlForReadonlyApi}/api/v3/gallery.json";

    [JsonProperty(PropertyName = "videoCategoryVideoListUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string VideoCategoryVideoListUrl { get; internal set; } = "https://video-portal-cdn.weatherapp.example/api/v1/categories/{0}/videos.json";

    /// <summary>
    /// Spells out its host instead of interpolating rootUrlForReadonlyApi, as do WebVideoUrlV3 and
    /// VideoUrlV3, so these three keep their host if that constant changes.
    /// </summary>
    [JsonProperty(PropertyName = "videoCategoryVideoListUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string VideoCategoryVideoListUrlV3 { get; internal set; } = "https://readonly.weatherapp.example/api/v2/categories/{0}/videos.json";

    [JsonProperty(PropertyName = "WebVideoUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string WebVideoUrlV3 { get; internal set; } = "https://readonly.weatherapp.example/api/v2/web_videos/{0}.json";

    [JsonProperty(PropertyName = "VideoUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string VideoUrlV3 { get; internal set; } = "https://readonly.weatherapp.example/api/v2/videos/{0}.json";

    /// <summary>
    /// Remote configuration must use the key string in the attribute, which is spelled differently
    /// from the property name; only that string decides what binds here.
    /// </summary>
    [JsonProperty(PropertyName = "streamologyVideotUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string StreamologyVideoUrl { get; internal set; } = "https://livestreams.weatherapp.example/v2/streams/streamology";

    [JsonProperty(PropertyName = "stormChaserVideoUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string StormChaserVideoUrl { get; internal set; } = "https://livestreams.weatherapp.example/v2/livestreams/published";

    [JsonProperty(PropertyName = "videoLiveBroadcastUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string VideoLiveBroadcastUrl { get; internal set; } = $"https://{rootUrlForReadonlyApi}/api/v1/broadcast";

    /// <summary>
    /// Marked Obsolete, so any use of this property is flagged at build time. StartupMessagesUrlV3
    /// is the counterpart without that mark and has the same private setter.
    /// </summary>
    [Obsolete("/api/v2/messages/{platform}/{language} is declared obsolete, based on https://admin-staging.weatherapp.example/api-docs/index.html")]
    [JsonProperty(PropertyName = "startupMessagesUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string StartupMessagesUrl { get; private set; } = $"https://{rootUrlForReadonlyApi}/api/v2/messages/";// suggests that the endpoint is /api/v2/messages/{platform}/{language}

    /// <summary>
    /// Ends in a slash, so a caller's path segments can follow it directly.
    /// </summary>
    [JsonProperty(PropertyName = "startupMessagesUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string StartupMessagesUrlV3 { get; private set; } = $"https://{rootUrlForReadonlyApi}/api/v3/messages/";

    /// <summary>
    /// Has no JsonProperty attribute, so Newtonsoft.Json writes it under its own property name.
    /// With only an internal setter, it stays at this default when remote configuration is read.
    /// </summary>
    public string RouteCastRootUrl { get; internal set; } = "https://routecast.weatherapp.example/";

    [JsonProperty(PropertyName = "deviceInstallUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string DeviceInstallUrl { get; internal set; } = "https://installs.weatherapp.example/microsoft/v1/installs";

    /// <summary>
    /// The OAuth scope the remote config service asks for; the default is the one FirebaseRemoteConfigService uses.
    /// </summary>
    [JsonProperty(PropertyName = "firebaseRemoteConfigScope", NullValueHandling = NullValueHandling.Ignore)]
    public string FirebaseRemoteConfigScope { get; internal set; } = "https://www.googleapis.com/auth/firebase.remoteconfig";

    // Shaped by their callers: a base URL gets the caller's path appended, a {0} is filled via string.Format.
    [JsonProperty(PropertyName = "avalancheBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string AvalancheBaseUrl { get; internal set; } = "https://avalanche.weatherapp.example/v1/zones";
    /// <summary>
    /// {0} is the only placeholder, so callers pass exactly one format argument; any literal brace
    /// added to this template would have to be doubled for string.Format.
    /// </summary>
    [JsonProperty(PropertyName = "flightPlanInfoUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string FlightPlanInfoUrl { get; internal set; } = "https://flightplans.weatherapp.example/v1/flights/{0}";
    /// <summary>
    /// Unlike most other *BaseUrl defaults here, this one ends in a slash, which affects the result
    /// when a caller joins a path onto it.
    /// </summary>
    [JsonProperty(PropertyName = "inHouseGeoCodesBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string InHouseGeoCodesBaseUrl { get; internal set; } = "https://geocodes.weatherapp.example/v1/";
    [JsonProperty(PropertyName = "investmentPopupUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string InvestmentPopupUrl { get; internal set; } = "https://marketing.weatherapp.example/v1/popups/investment";
    [JsonProperty(PropertyName = "liveVideoChatBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string LiveVideoChatBaseUrl { get; internal set; } = "https://applications.weatherapp.example/v1/chat";
    /// <summary>
    /// Named as a base URL but holds a {0} template, so it is filled by formatting rather than by
    /// appending a path.
    /// </summary>
    [JsonProperty(PropertyName = "liveVideoStaticViewSnapshotBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string LiveVideoStaticViewSnapshotBaseUrl { get; internal set; } = "https://livevideo.weatherapp.example/v1/snapshots/{0}";
    [JsonProperty(PropertyName = "mesoscaleDiscussionsUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string MesoscaleDiscussionsUrl { get; internal set; } = "https://spc.weatherapp.example/v1/mesoscale-discussions/current";
    [JsonProperty(PropertyName = "meteorologyNotesUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string MeteorologyNotesUrl { get; internal set; } = "https://metnotes.weatherapp.example/v1/notes.json";
    [JsonProperty(PropertyName = "notificationBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string NotificationBaseUrl { get; internal set; } = "https://notifications.weatherapp.example/v1";
    /// <summary>
    /// The old and current photo share bases differ only in the version segment, and each has its
    /// own key.
    /// </summary>
    [JsonProperty(PropertyName = "oldPhotoSharePhotosBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string OldPhotoSharePhotosBaseUrl { get; internal set; } = "https://photoshare.weatherapp.example/v1";
    [JsonProperty(PropertyName = "photoSharePhotoTilesBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoSharePhotoTilesBaseUrl { get; internal set; } = "https://photosharetiles.weatherapp.example/v2";
    [JsonProperty(PropertyName = "photoSharePhotosBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoSharePhotosBaseUrl { get; internal set; } = "https://photoshare.weatherapp.example/v2";
    [JsonProperty(PropertyName = "photoShareProfileBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoShareProfileBaseUrl { get; internal set; } = "https://applications.weatherapp.example/v2/photoshare";
    [JsonProperty(PropertyName = "photoShareProfileBaseUrlV3", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoShareProfileBaseUrlV3 { get; internal set; } = "https://applications.weatherapp.example/v3/photoshare";
    [JsonProperty(PropertyName = "photoShareThumbnailsBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoShareThumbnailsBaseUrl { get; internal set; } = "https://photosharethumbs.weatherapp.example/v2/thumbnails";
    /// <summary>
    /// Same default as PhotoShareThumbnailsBaseUrl. The separate key lets remote configuration
    /// point these thumbnails elsewhere without affecting the other value.
    /// </summary>
    [JsonProperty(PropertyName = "photoShareThumbnailsBaseUrlForTectonic", NullValueHandling = NullValueHandling.Ignore)]
    public string PhotoShareThumbnailsBaseUrlForTectonic { get; internal set; } = "https://photosharethumbs.weatherapp.example/v2/thumbnails";
    [JsonProperty(PropertyName = "satelliteFeaturedUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string SatelliteFeaturedUrl { get; internal set; } = "https://satellites.weatherapp.example/v1/satellites/featured";
    [JsonProperty(PropertyName = "satelliteGetSatelliteUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string SatelliteGetSatelliteUrl { get; internal set; } = "https://satellites.weatherapp.example/v1/satellites/{0}";
    [JsonProperty(PropertyName = "spcCategoricalOutlookDiscussionUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string SpcCategoricalOutlookDiscussionUrl { get; internal set; } = "https://spc.weatherapp.example/v1/outlooks/categorical/discussions";
    /// <summary>
    /// Host only, with no version segment, unlike WebhooksProvisionBaseUrl.
    /// </summary>
    [JsonProperty(PropertyName = "webhooksBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string WebhooksBaseUrl { get; internal set; } = "https://webhooks.weatherapp.example";
    [JsonProperty(PropertyName = "webhooksProvisionBaseUrl", NullValueHandling = NullValueHandling.Ignore)]
    public string WebhooksProvisionBaseUrl { get; internal set; } = "https://applications.weatherapp.example/v1/webhooks";
}
