/*
 * Carries the layers and optional map tile type to activate, both get-only. Only this assembly can
 * construct it, and callers check the flags before applying anything.
 */
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;

namespace LanviTix.WinUI.Presentation.Utility;

public sealed class MapConfigActivationPlan
{
    internal MapConfigActivationPlan( IReadOnlyList<AcmeLayerIdV3Type> layers, MapTileTypeEnum? mapType )
    {
        Layers = layers;
        MapType = mapType;
    }

    public IReadOnlyList<AcmeLayerIdV3Type> Layers { get; }
    public MapTileTypeEnum? MapType { get; }

    public bool HasLayers => Layers.Count > 0;
    public bool HasMapType => MapType.HasValue;
    /// <summary>
    /// True only when the layer list is empty and no map type is set.
    /// </summary>
    public bool IsEmpty => !HasLayers && !HasMapType;
}
