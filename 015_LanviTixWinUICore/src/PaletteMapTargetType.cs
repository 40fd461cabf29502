/*
 * Palette map targets; None is 0 and the rest follow implicitly up to 8.
 */
namespace LanviTix.WinUI.Core;

public enum PaletteMapTargetType {
    None,
    morph_dark_base_map,
    morph_light_base_map,
    accum_storm,
    precip_rate,
    accum_array,
    hydro_class,
    sw,
    storm_rel_vel
}
