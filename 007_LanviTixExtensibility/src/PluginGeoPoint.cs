namespace LanviTix.Extensibility;

/// <summary>
/// A point in geographic coordinates.
/// </summary>
/// <param name="Lat">WGS84 latitude of this point, decimal degrees.</param>
/// <param name="Lon">WGS84 longitude of this point, decimal degrees.</param>
public readonly record struct PluginGeoPoint(
    double Lat,
    double Lon);
