/*
 * Each endpoint is a read-only static property that forwards to one shared UrlOverrides instance,
 * so every read returns what that instance holds at that moment and nothing is cached here.
 * FormatForecastQuery does not use these properties: the caller passes the base URL, and the
 * method appends the point, units and language. For latitude 45.5, longitude -122.6, units
 * "metric" and language "en", the appended part is ?lat=45.5&lon=-122.6&units=metric&language=en.
 */
using System.Globalization;
using Acme.Core;
using LanviTix.WinUI.Common.RemoteConfig;

namespace LanviTix.WinUI;

/// <summary>
/// The service endpoints the app calls, read from <see cref="UrlOverrides"/>: its defaults, or the
/// values a remote JSON config wrote over them.
/// </summary>
public static class UrlManager
{
    /// <summary>
    /// It is created once at type initialization and, with no setter, is never replaced. Because it
    /// is internal, only this assembly can reach the instance itself, while outside callers see
    /// only the string getters below.
    /// </summary>
    internal static UrlOverrides Overrides { get; } = new();

    /// <summary>
    /// Getters are evaluated on each read, so if Overrides changes a value, the next read returns
    /// the new one.
    /// </summary>
    public static string HistoricalHurricanesUrl => Overrides.HistoricalHurricanesUrl;
    public static string ForecastUrl => Overrides.ForecastUrl;
    public static string PoweroutageListUrl => Overrides.PoweroutageListUrl;
    public static string VideosListUrl => Overrides.VideosListUrl;
    /// <summary>
    /// VideosListUrl and VideosListUrlV3 are read from separate members, and neither is derived
    /// from the other. The same holds for the other V3 pairs.
    /// </summary>
    public static string VideosListUrlV3 => Overrides.VideosListUrlV3;
    public static string VideoCategoryVideoListUrl => Overrides.VideoCategoryVideoListUrl;
    public static string VideoCategoryVideoListUrlV3 => Overrides.VideoCategoryVideoListUrlV3;
    public static string VideoUrlV3 => Overrides.VideoUrlV3;
    public static string WebVideoUrlV3 => Overrides.WebVideoUrlV3;
    public static string StreamologyVideoUrl => Overrides.StreamologyVideoUrl;
    public static string StormChaserVideoUrl => Overrides.StormChaserVideoUrl;
#pragma warning disable CS0618 // MothershipMessages still reads the v2 messages endpoint
    public static string StartupMessagesUrl => Overrides.StartupMessagesUrl;
#pragma warning restore CS0618
    public static string StartupMessagesUrlV3 => Overrides.StartupMessagesUrlV3;
    public static string RouteCastRootUrl => Overrides.RouteCastRootUrl;
    public static string DeviceInstallUrl => Overrides.DeviceInstallUrl;
    public static string FirebaseRemoteConfigScope => Overrides.FirebaseRemoteConfigScope;
    public static string AvalancheBaseUrl => Overrides.AvalancheBaseUrl;
    public static string FlightPlanInfoUrl => Overrides.FlightPlanInfoUrl;
    public static string InHouseGeoCodesBaseUrl => Overrides.InHouseGeoCodesBaseUrl;
    public static string InvestmentPopupUrl => Overrides.InvestmentPopupUrl;
    public static string LiveVideoChatBaseUrl => Overrides.LiveVideoChatBaseUrl;
    public static string LiveVideoStaticViewSnapshotBaseUrl => Overrides.LiveVideoStaticViewSnapshotBaseUrl;
    public static string MesoscaleDiscussionsUrl => Overrides.MesoscaleDiscussionsUrl;
    public static string MeteorologyNotesUrl => Overrides.MeteorologyNotesUrl;
    public static string NotificationBaseUrl => Overrides.NotificationBaseUrl;
    public static string OldPhotoSharePhotosBaseUrl => Overrides.OldPhotoSharePhotosBaseUrl;
    public static string PhotoSharePhotoTilesBaseUrl => Overrides.PhotoSharePhotoTilesBaseUrl;
    public static string PhotoSharePhotosBaseUrl => Overrides.PhotoSharePhotosBaseUrl;
    public static string PhotoShareProfileBaseUrl => Overrides.PhotoShareProfileBaseUrl;
    public static string PhotoShareProfileBaseUrlV3 => Overrides.PhotoShareProfileBaseUrlV3;
    public static string PhotoShareThumbnailsBaseUrl => Overrides.PhotoShareThumbnailsBaseUrl;
    public static string PhotoShareThumbnailsBaseUrlForTectonic => Overrides.PhotoShareThumbnailsBaseUrlForTectonic;
    public static string SatelliteFeaturedUrl => Overrides.SatelliteFeaturedUrl;
    public static string SatelliteGetSatelliteUrl => Overrides.SatelliteGetSatelliteUrl;
    public static string SpcCategoricalOutlookDiscussionUrl => Overrides.SpcCategoricalOutlookDiscussionUrl;
    public static string WebhooksBaseUrl => Overrides.WebhooksBaseUrl;
    /// <summary>
    /// Like every property here, it has no setter, so changing this endpoint means changing the
    /// value inside Overrides.
    /// </summary>
    public static string WebhooksProvisionBaseUrl => Overrides.WebhooksProvisionBaseUrl;

    /// <summary>
    /// The forecast request for a point: units are "us" or "metric", coordinates are written with
    /// invariant culture so the decimal mark is always a dot.
    /// </summary>
    public static string FormatForecastQuery(string units, IPoint location, string forecastUrl, string language)
        => string.Format(CultureInfo.InvariantCulture, "{0}?lat={1}&lon={2}&units={3}&language={4}", forecastUrl, location.Lat, location.Lon, units, language);
}
