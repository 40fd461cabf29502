/*
 * Hydrometeor classes numbered 0 to 13; unknown is 12 rather than 0, so an unset value reads as
 * biological.
 */
namespace LanviTix.WinUI.Core;

public enum HydroClassType {
    biological,
    anomalous,
    ice,
    dry_snow,
    wet_snow,
    light_moderate_rain,
    heavy_rain,
    big_rain,
    graupel,
    hail_poss_rain,
    large_hail,
    giant_hail,
    unknown,
    range_folded
}
