/*
 * Validates coordinates and four-element bounding boxes and computes box centers, including boxes
 * that cross the antimeridian. Boxes are arrays in west, south, east, north order;
 * IsUsableBoundingBox unpacks and checks them, and the center helpers take the unpacked edges.
 */
namespace LanviTix.WinUI.Common.Helpers;

public static class BoundingBoxHelper
{
    // https://docs.aws.amazon.com/opensearch-service/latest/developerguide/supported-field-types.html
    // valid geo coordinates are strict in lat_lon range -----> [ 90 <= lat : -90 ] or [ 180 <= lon : -180 ]
    public static bool IsValidLatitude(double latitude) => latitude is >= -90 and <= 90;
    public static bool IsValidLongitude(double longitude) => longitude is >= -180 and <= 180;
    public static bool IsUsableBoundingBox(double[]? boundingBox, out double west, out double south, out double east, out double north)
    {
        if (boundingBox is not null && boundingBox.Length == 4)
        {
            west = boundingBox[0];
            south = boundingBox[1];
            east = boundingBox[2];
            north = boundingBox[3];

            // NaN and infinities fail first. West may exceed east, which GetCenterLongitude treats
            // as crossing the antimeridian, but equal west and east, or a south not below north,
            // are rejected.
            return
                double.IsFinite(west)
                && double.IsFinite(south)
                && double.IsFinite(east)
                && double.IsFinite(north)
                && IsValidLongitude(west)
                && IsValidLongitude(east)
                && south >= -90
                && north <= 90
                && west != east
                && south < north;
        }
        else
        {
            // The language requires every out parameter to be assigned, so they are zeroed here;
            // they carry no meaning when the method returns false.
            west = south = east = north = 0;
            return false;
        }
    }
    public static bool IsUsableBoundingBox(double[]? boundingBox) => IsUsableBoundingBox(boundingBox, out _, out _, out _, out _);
    public static double GetCenterLatitude(double south, double north) => (south + north) / 2.0;
    public static double GetCenterLongitude(double west, double east)
    {
        static double NormalizeLongitude(double longitude)
        {
            while (longitude > 180)
            {
                longitude -= 360;
            }

            while (longitude < -180)
            {
                longitude += 360;
            }

            return longitude;
        }

        if (east >= west)
        {
            return (west + east) / 2.0;
        }
        else
        {
            // west > east indicate an Anti Meridian cross origin
            double centerLongitude = west + ((east + 360 - west) / 2);
            // Example: west 170, east -160 spans 30 degrees, giving 170 + 15 = 185, which
            // normalizes to -175.
            return NormalizeLongitude(centerLongitude);
        }
    }
    public static bool IsValidPosition(double? latitude, double? longitude) =>
        latitude.HasValue
        && longitude.HasValue
        && IsValidLatitude(latitude.Value)
        && IsValidLongitude(longitude.Value);
}
