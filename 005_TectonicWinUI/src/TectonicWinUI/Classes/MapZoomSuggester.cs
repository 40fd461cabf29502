/*
 * Suggests a zoom level at which a longitude/latitude box fits inside the map control's current
 * pixel size. The box is projected to Web Mercator meters and widened by a 10% margin. The tighter
 * of the width and height ratios, in pixels per meter, is compared with the zoom-0 resolution of
 * 256-pixel tiles, and log base 2 of that ratio becomes the zoom. Invalid sizes or bounds, and any
 * non-finite intermediate value, return the map's current Zoom unchanged.
 */
using Microsoft.UI.Xaml;
using TectonicWinUI.Interfaces;

namespace TectonicWinUI.Classes;

public class MapZoomSuggester : IMapZoomSuggester
{
    private readonly Map map;
    private const double earthEquatorialRadiusMeters = 6378137.0;
    private const double webMercatorBound = 2.0037508342789244e7;
    private const double assumedTileSize = 256.0;
    private const double marginFactor = 1.1;
    private const double minZoom = 2.5;
    private const double maxZoom = 15;
    private const float minDelta = 0.2f;

    public MapZoomSuggester(Map map)
    {
        this.map = map;
    }

    public float SuggestZoomFor(double west, double south, double east, double north)
    {
        var mapWidth = map.ActualWidth;
        var mapHeight = map.ActualHeight;

        bool invalid =
            !double.IsFinite(mapWidth) ||
            !double.IsFinite(mapHeight) ||
            mapWidth <= 0 ||
            mapHeight <= 0 ||
            !double.IsFinite(west) || !double.IsFinite(south) ||
            !double.IsFinite(east) || !double.IsFinite(north) ||
            west < -180.0 || west > 180.0 ||
            east < -180.0 || east > 180.0 ||
            west == east ||
            south >= north ||
            south < -90.0 || north > 90.0;

        if (invalid)
        {
            return map.Zoom;
        }

        // A box that crosses the antimeridian has east < west, and shifting east by 360 keeps the
        // width positive, so west 170 and east -170 become a 20-degree span.
        double safeEast = east < west ? east + 360.0 : east;

        double dx = Math.Abs(MercatorX(safeEast) - MercatorX(west)) * marginFactor;
        double dy = Math.Abs(MercatorY(north) - MercatorY(south)) * marginFactor;

        if (!double.IsFinite(dx) || !double.IsFinite(dy) || dx <= 0 || dy <= 0)
        {
            return map.Zoom;
        }

        double scale = Math.Min(
            mapWidth / dx,
            mapHeight / dy
        );

        double equatorialResolution = assumedTileSize / (2.0 * earthEquatorialRadiusMeters * Math.PI);
        // Example: a full 360-degree box on a map 1024 pixels wide gives dx ≈ 4.41e7 m and scale ≈
        // 2.32e-5, which is about 3.64 times the 6.39e-6 base, so rawZoom ≈ 1.86; subtracting 0.2
        // and clamping then yields 2.5.
        double rawZoom = Math.Log(scale / equatorialResolution, 2.0);

        if (!double.IsFinite(rawZoom))
        {
            return map.Zoom;
        }

        var suggestedZoom = rawZoom - minDelta;
        return (float)Math.Clamp(suggestedZoom, minZoom, maxZoom);
    }

    private double MercatorX(double longitude) => longitude / 180.0 * webMercatorBound;

    private double MercatorY(double latitude)
    {
        // The sign is immaterial because callers take the absolute difference of two results; at
        // ±90 degrees the log becomes infinite, and the clamp to ±π keeps it finite.
        double seed = Math.Log(Math.Tan(((90.0 - latitude) * Math.PI) / 360));
        seed = double.Clamp(seed, -Math.PI, Math.PI);
        return seed * earthEquatorialRadiusMeters;
    }
}
