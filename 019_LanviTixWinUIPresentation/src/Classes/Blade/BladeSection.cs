using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;

namespace LanviTix.WinUI.Presentation.Classes.Blade;

// How a blade section is sized into its column.
public enum BladeSectionLayout {
    // The section spans the blade page's width (the standard case).
    FullWidth,

    // The section occupies a fixed-width column next to the blade page's body.
    FixedWidthBeside
}

// The main-map inputs a blade section requests while it is displayed. Independent flags
public enum BladeSectionInputs {
    // The section does not interact with the main map's pan/zoom.
    None,

    // Turns on the map's crosshair-pointer mode so dragging a marker drops the pin at the crosshair.
    MapCrossHairMode,

    // Gives the map's opacity slider to this section.
    OnlyMapOpacity,
}

// One blade section: its type, how the sections slot next to the side buttons, how a button-driven section is created when built, how it is
// laid out, and what main-map inputs it asks for. A panel-created section (CreatedAtStartup) has no property or button.
public sealed record BladeSectionInfo(
    BladeSectionType Type,
    string? ToolbarProperty,
    Func<BladeSection>? Create,
    BladeSectionLayout Layout = BladeSectionLayout.FullWidth,
    BladeSectionInputs Inputs = BladeSectionInputs.None,
    bool CreatedAtStartup = false) {
}

// The blade sections, in the order their buttons stack (top to bottom).
public static class BladeSectionRegistry {
    /// <summary>
    /// Find returns the first entry of a type, so each type should appear only once.
    /// </summary>
    public static IReadOnlyList<BladeSectionInfo> Sections { get; } = [
        new(BladeSectionType.MapType, ToolbarProperty: "IsMapTypeToggleButtonChecked", Create: () => new MapTypeSelector()),
        new(BladeSectionType.Layers, ToolbarProperty: "IsLayerToggleButtonChecked", Create: () => new LayerSelector()),
        new(BladeSectionType.Forecast, ToolbarProperty: "IsForecastToggleButtonChecked", Create: () => new Forecast(),
            Inputs: BladeSectionInputs.MapCrossHairMode | BladeSectionInputs.OnlyMapOpacity),
        new(BladeSectionType.Settings, ToolbarProperty: "IsAppSettingsToggleButtonChecked", Create: () => new SettingsUX(),
            Inputs: BladeSectionInputs.MapCrossHairMode | BladeSectionInputs.OnlyMapOpacity),
        new(BladeSectionType.EnterpriseSettings, ToolbarProperty: "IsEntSettingsToggleButtonChecked", Create: () => new EnterpriseSettingsUX()),
        new(BladeSectionType.WeatherChatBot, ToolbarProperty: "IsWeatherChatBotToggleButtonChecked", Create: () => new WeatherChatBot()),
        new(BladeSectionType.Share, ToolbarProperty: "IsShareToggleButtonChecked", Create: () => new ShareOptions()),
        new(BladeSectionType.Upload, ToolbarProperty: "IsUploadToggleButtonChecked", Create: () => new UploadOptions(),
            Inputs: BladeSectionInputs.MapCrossHairMode),
        new(BladeSectionType.RouteCast, ToolbarProperty: "IsRouteCastToggleButtonChecked", Create: () => new RouteCast(),
            Inputs: BladeSectionInputs.MapCrossHairMode | BladeSectionInputs.OnlyMapOpacity),

        // Panel-created: no toolbar button.
        new(BladeSectionType.MapObjectDetails, ToolbarProperty: null, Create: () => new MapObjectDetails(), Layout: BladeSectionLayout.FullWidth,
            Inputs: BladeSectionInputs.MapCrossHairMode | BladeSectionInputs.OnlyMapOpacity, CreatedAtStartup: true),
        new(BladeSectionType.Standalone, ToolbarProperty: null, Create: () => new StandaloneBladeSection()),
    ];

    public static BladeSectionInfo? Find(BladeSectionType type) {
        return Sections.FirstOrDefault(s => s.Type == type);
    }

    public static bool HasToolbarButton(BladeSectionType type) {
        // False both for panel-created sections and for types that are not in the registry.
        return Find(type)?.ToolbarProperty is not null;
    }
}
