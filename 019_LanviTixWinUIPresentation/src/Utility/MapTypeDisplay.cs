using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.Languages;
using LanviTix.WinUI.Core;

namespace LanviTix.WinUI.Presentation.Utility;

/// <summary>
/// Single source of truth for "given a MapTileTypeEnum, what do we show the user?"
/// Used wherever a map style needs to be rendered or labeled in UI code.
/// </summary>
public static class MapTypeDisplay
{
    private static Localized.PresentationResources.Maptypedefaultv2pageResources Maptypedefaultv2page => Localized.Presentation.Maptypedefaultv2page;
    // Filename-to-resource-asset lookup. The image ships as
    // LanviTixWinUI/LanviTix.WinUI.Resources/Assets/mapTypes/map_type_{x}_wide@3x.jpg; the URI
    // uses the "lanvitix.winui.resources" assets-folder alias.
    private const string AssetFormat = "ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_{0}_wide@3x.jpg";

    // Names for the styles that have no localized resource string.
    public const string NightMarineName = "Night Time";
    /// <summary>
    /// These are fixed English strings, shown regardless of UI language.
    /// </summary>
    public const string NauticalName    = "Nautical";

    /// <summary>Display name shown for a map style.</summary>
    public static string NameFor(MapTileTypeEnum type) => type switch
    {
        MapTileTypeEnum.Gray  => Maptypedefaultv2page.Grayscale,
        MapTileTypeEnum.Roads      => Maptypedefaultv2page.Roads,
        MapTileTypeEnum.ProLight   => Maptypedefaultv2page.ProLight,
        MapTileTypeEnum.ProDark    => Maptypedefaultv2page.ProDark,
        MapTileTypeEnum.Aerial     => Maptypedefaultv2page.Aerial,
        MapTileTypeEnum.Topo       => Maptypedefaultv2page.Topography,
        MapTileTypeEnum.Daylight   => Maptypedefaultv2page.Daylight,
        MapTileTypeEnum.NightMarine => NightMarineName,
        MapTileTypeEnum.Nautical     => NauticalName,
        _ => type.ToString(),
    };

    // Asset names for Assets/mapTypes/map_type_<name>_wide@3x.jpg on the resources package.
    // Styles not listed here have no preview.
    private static readonly Dictionary<MapTileTypeEnum, string> _assetNamesByType = new()
    {
        [MapTileTypeEnum.Gray] = "gray",
        [MapTileTypeEnum.Roads]     = "roads",
        [MapTileTypeEnum.ProLight]  = "prolight",
        [MapTileTypeEnum.ProDark]   = "prodark",
        [MapTileTypeEnum.Aerial]    = "aerial",
        [MapTileTypeEnum.Topo]      = "topo",
        [MapTileTypeEnum.Daylight]  = "daylight",
    };

    /// <summary>
    /// Preview asset for a map style. Returns null for unmapped styles.
    /// </summary>
    public static ImageSource PreviewFor(MapTileTypeEnum type) =>
        _assetNamesByType.TryGetValue(type, out var assetName)
            ? new BitmapImage(new System.Uri(string.Format(AssetFormat, assetName)))
            : null!;
}
