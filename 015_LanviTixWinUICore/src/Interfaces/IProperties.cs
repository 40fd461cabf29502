/*
 * Palette metadata: editable name, description and units, plus a read-only map target and station
 * product.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IProperties {
    string Description { get; set; }
    PaletteMapTargetType MapTarget { get; }
    string Name { get; set; }
    PerStationProductType PerStationProductType { get; }
    string Units { get; set; }
}
