namespace LanviTix.WinUI.Core.Models.ColorMaps;

/// <summary>
/// The colour tables by map type; each table is built once, on first use.
/// </summary>
public static class MapSource
{
    public enum MapType
    {
        Temperature,
        Cloudcover,
        Wpc
    }

    private static readonly Lazy<ColorMap> _temperature = new(() => new TemperatureColorMap());
    private static readonly Lazy<ColorMap> _precipitation = new(() => new PercipColorMap());

    /// <summary>
    /// Temperature gives the temperature table and Wpc the precipitation table; cloud cover is
    /// coloured in bands and has no table.
    /// </summary>
    public static ColorMap Get(MapType mapType) => mapType switch
    {
        MapType.Temperature => _temperature.Value,
        MapType.Wpc => _precipitation.Value,
        _ => throw new ArgumentOutOfRangeException(nameof(mapType), mapType, "No colour table for this map type.")
    };
}
