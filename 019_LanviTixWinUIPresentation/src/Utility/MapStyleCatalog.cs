using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.Languages;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Utility;

/// <summary>
/// Single source of truth for the map style picker: which MapTileTypeEnum
/// values show up, their display names, preview asset filenames, card colors, and
/// the licensing rules (Aviation items need an Aviation license; night-marine is
/// Enterprise-only; nautical is In-House or Enterprise only).
/// </summary>
public static class MapStyleCatalog {
    private static Localized.PresentationResources.Maptypedefaultv2pageResources Maptypedefaultv2page => Localized.Presentation.Maptypedefaultv2page;
    /// <summary>
    /// Same format as MapTypeDisplay.AssetFormat; both must point at the same asset folder.
    /// </summary>
    private const string AssetFormat = "ms-appx:///lanvitix.winui.resources/Assets/mapTypes/map_type_{0}_wide@3x.jpg";

    // Asset is the filename without the "map_type_" prefix or "_wide@3x.jpg" suffix.
    // Order here is the order the picker shows the cards in.
    private static readonly Entry[] Entries = [
        new(MapTileTypeEnum.Gray, "gray",         "#90000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.Roads,     "roads",        "#A0000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.Aerial,    "aerial",       "#70000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.Topo,      "topo",         "#50000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.ProDark,   "prodark",      "#B0000000", "#33808080", Aviation: false),
        new(MapTileTypeEnum.ProLight,  "prolight",     "#50000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.Daylight,  "daylight",     "#50000000", "#FF000000", Aviation: false),
        new(MapTileTypeEnum.NightMarine, "nightmarine", "#B0000000", "#33808080", Aviation: false, EnterpriseOnly: true),
        new(MapTileTypeEnum.Nautical,    "nautical",    "#70000000", "#FF000000", Aviation: false, EnterpriseOnly: false, InHouseAndEnterpriseOnly: true),
        new(MapTileTypeEnum.VFR,  "vfr",  "#B0000000", "#FF000000", Aviation: true),
        new(MapTileTypeEnum.IFR,  "lowifr",  "#D0000000", "#FF000000", Aviation: true),
        new(MapTileTypeEnum.IFRHigh, "highifr", "#D0000000", "#FF000000", Aviation: true),
    ];

    public static string NameFor(MapTileTypeEnum type) => type switch {
        MapTileTypeEnum.VFR  => Maptypedefaultv2page.Vfr,
        MapTileTypeEnum.IFR  => Maptypedefaultv2page.Ifr,
        MapTileTypeEnum.IFRHigh => Maptypedefaultv2page.IfrH,
        _ => MapTypeDisplay.NameFor(type),
    };

    /// <summary>
    /// Filtering keeps catalog order. An enterprise edition sees every entry. An in-house edition
    /// sees nautical but not night-marine, and other editions see neither.
    /// </summary>
    public static IReadOnlyList<MapStyleOption> Options(bool aviationLicensed, bool isEnterpriseEdition, bool isInHouseEdition) =>
        [.. Entries
            .Where(e => isEnterpriseEdition || !e.EnterpriseOnly)
            .Where(e => isEnterpriseEdition || isInHouseEdition || !e.InHouseAndEnterpriseOnly)
            .Select(e => new MapStyleOption(
                type          : e.Type,
                title         : NameFor(e.Type),
                image         : new BitmapImage(new System.Uri(string.Format(AssetFormat, e.Asset))),
                backgroundHex : e.BackgroundHex,
                borderHex     : e.BorderHex,
                isLocked      : e.Aviation && !aviationLicensed))];

    /// <summary>
    /// Aviation has no default, so every entry must state it explicitly. The other two flags
    /// default to unrestricted.
    /// </summary>
    private sealed record Entry(
        MapTileTypeEnum Type,
        string Asset,
        string BackgroundHex,
        string BorderHex,
        bool Aviation,
        bool EnterpriseOnly = false,
        bool InHouseAndEnterpriseOnly = false);
}
