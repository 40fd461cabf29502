using System;
using System.Linq;
using System.Reflection;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Settings;

namespace TectonicWinUI.SingleLayerMiniMap;

// Builds a dedicated TectonicSettings instance for the inset mini-map: every boolean setting is
// cleared, animation is off, the chosen overlay (hail or SPC outlook) is switched on, and the map
// tile is either the requested one or derived from the parent map's.
//
// The instance wraps an InMemorySettingPersistance instead of the parent's persistence layer.
//
// The boolean settings are reflected on the ISceneTectonicSettings and ITectonicSettings
// interfaces explicitly.
internal static class SingleLayerMiniMapSettings
{
    public static TectonicSettings Create(MiniMapLayerEnum layer, int? mapTileType)
    {
        // Needs the parent settings for its services, so creating a mini-map before they are
        // initialised throws.
        TectonicSettings primary = TectonicWinUI.SettingsInstance
            ?? throw new NullReferenceException("TectonicWinUI.InitTectonicSettings(...) must be called before a SingleLayerMiniMap can be created.");

        // Reuse the parent's app/services, but with an isolated in-memory persistence layer.
        InMemorySettingPersistance inMemory = new InMemorySettingPersistance();
        TectonicSettings settings = new TectonicSettings(
            primary._app,
            primary._winUISyncProvider,
            inMemory,
            primary._clientSettings,
            primary._nameMapper,
            primary._logger);

        // Defaults: everything off, animation off, sentinel animation type.
        SetAllBoolsFalse(settings);
        settings.IsAnimatedLayerEnabled = false;
        // 999 is cast with no matching name checked here; it is assigned only after all bools are
        // cleared.
        settings.AnimationType = (AnimationType)999;

        // Tile style: the requested one, otherwise the parent's when it is earth-based.
        settings.MapTileType = ResolveMapTileType(mapTileType, primary);

        switch (layer)
        {
            case MiniMapLayerEnum.HailLayer:
                settings.IsDisplayingHail = true;
                break;
            case MiniMapLayerEnum.SpcLayer:
                settings.IsDisplayingSpcOutlookLayer = true;
                break;
            case MiniMapLayerEnum.None:
                break;
        }

        return settings;
    }

    // Falls back to tile type 0 when the parent's tile style is not earth-based.
    private static int ResolveMapTileType(int? requested, TectonicSettings primary)
    {
        if (requested.HasValue)
        {
            // An explicit request is used as given, even a non-earth-based tile.
            return requested.Value;
        }

        var primaryTile = (MapTileTypeEnum)primary.MapTileType;
        if (!IsEarthBased(primaryTile))
        {
            return 0;
        }

        return (int)primaryTile;
    }

    // Tile types 6 through 17 are not earth-based.
    private static bool IsEarthBased(MapTileTypeEnum tile)
    {
        // Types below 6 or above 17 count as earth-based; 6 and 17 themselves are not.
        return (int)tile < 6 || (int)tile > 17;
    }

    private static void SetAllBoolsFalse(ITectonicSettings settings)
    {
        Type[] interfaceTypes =
        {
            typeof(ISceneTectonicSettings),
            typeof(ITectonicSettings)
        };

        foreach (Type ifaceType in interfaceTypes)
        {
            // Only bool properties declared on these two interfaces are cleared; bool? and others
            // are untouched.
            foreach (PropertyInfo property in ifaceType.GetProperties().Where(p => p.PropertyType == typeof(Boolean)))
            {
                // Read-only properties have no public setter and are skipped.
                property.GetSetMethod()?.Invoke(settings, new Object[] { false });
            }
        }
    }
}
