/*
 * Precipitation palette choices None, Rain, Snow and Mixed, numbered 0 to 3.
 */
namespace LanviTix.WinUI.Core;

public enum PaletteForWeatherType {
    None,
    Rain,
    Snow,
    Mixed
}
