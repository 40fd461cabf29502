using System.Collections.ObjectModel;
using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IDeepLinkService
{
    /// <summary>
    /// Settable so a consumer can mark the current deep link as consumed.
    /// </summary>
    bool WasHandled { get; set; }
    bool IsDeepLinkPresent { get; }
    /// <summary>
    /// When true, Latitude and Longitude are expected to hold values.
    /// </summary>
    bool HasLocation { get; }
    double? Latitude { get; }
    double? Longitude { get; }
    DeepLinkTargetType DeepLinkTarget { get; }
    IReadOnlyDictionary<string, string> Parameters { get; }
    Uri OriginalUri { get; }
    void CheckForDeepLink(ActivationArgsInfo activationInfo);
    ReadOnlyCollection<string> Segments { get; }
    /// <summary>
    /// Checks the path segment at the given index against a key.
    /// </summary>
    bool IsSegmentAtIndex(int indx, string key);
    bool Contains(string key);
    /// <summary>
    /// Index of the key among the segments.
    /// </summary>
    int IndexOf(string key);
}

/// <summary>
/// Deep-link destinations; InvalidUrlParameter, ContentUnavailable and UpdateRequired report
/// failures rather than pages.
/// </summary>
public enum DeepLinkTargetType
{
    None,
    Forecast,
    Help,
    Diagnostic,
    Settings,
    Layers,
    MapType,
    Photos,
    Video,
    Share,
    WeatherLoops,
    PerStation,
    OrbitalActivate,
    PhotosMy,
    PhotoDetail,
    PhotoComments,
    VideoDetail,
    WebVideos,
    Webhooks,
    SpcOutlook_Layer,
    MapObjectDetails_StreamologyCamera,
    MapObjectDetails_StormChaserVideo,
    MapObjectDetails_Avalanche,
    InvalidUrlParameter,
    MapObjectDetails_Earthquake,
    MapObjectDetails_MesoscaleDiscussion,
    MapObjectDetails_WeatherAlerts,
    MapObjectDetails_MeteorologyNote,
    MapObjectDetails_TropicalCyclones,
    ContentUnavailable,
    UpdateRequired,
    MapObjectDetails_Poweroutages,
    MapObjectDetails_Wildfire,
    /// <summary>
    /// Opens the app settings to look for an update.
    /// </summary>
    CheckForUpdate,
    /// <summary>
    /// Opens the app settings to connect an account.
    /// </summary>
    Connect,
    /// <summary>
    /// The LanviTix account page (reached through help).
    /// </summary>
    LanviTixAccount,
    /// <summary>
    /// A content link this app does not offer; shown as unavailable.
    /// </summary>
    WeatherTeletronix
}
