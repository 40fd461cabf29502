using Acme.Core;
using BAMCIS.GIS;
using GeoCoordinate = BAMCIS.GIS.GeoCoordinate;

namespace LanviTix.WinUI.Common.Helpers;

/// <summary>
/// Extension helpers for measuring distances between map points.
/// </summary>
public static class Geography
{
    public enum MeasureType
    {
        None = 0,
        Kilometers = 1,
        Miles = 2
    }
    public static int Srid { get; set; }

    /// <summary>
    /// Srid starts at 4326 and can be changed through its public setter.
    /// </summary>
    static Geography()
    {
        Srid = 4326;
    }

    /// <summary>
    /// Calculates the distance between points around the earth. Use this when you know
    /// both the coordinates at the start and the end
    /// </summary>
    /// <param name="start">Must supply Latitude and Longitude</param>
    /// <param name="end">Must supply Latitude and Longitude</param>
    /// <param name="measureType">Choose to measure the distance in miles/kilometers</param>
    public static double Distance(this SimpleLocation start, SimpleLocation end, MeasureType measureType = MeasureType.Miles)
    {
        var myStart = new GeoCoordinate(start.Lat, start.Lon);
        var myEnd = new GeoCoordinate(end.Lat, end.Lon);
        // Any measure type other than Miles, including None, gives the result in kilometers.
        return myStart.DistanceTo(myEnd, measureType == MeasureType.Miles ? DistanceType.MILES : DistanceType.KILOMETERS);
    }
}
