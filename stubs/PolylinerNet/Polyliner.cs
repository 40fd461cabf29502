// Stand-in for the PolylinerNet package (not served here): only what this program calls,
// Polyliner.Decode, which reads an encoded polyline (Google's polyline algorithm: per point the
// latitude and longitude deltas from the previous point, times 1e5, zig-zag signed, in 5-bit
// chunks offset by 63, each but the last with bit 0x20 set).
namespace PolylinerNet;

public readonly record struct PolylinePoint(double Latitude, double Longitude);

public class Polyliner
{
    public List<PolylinePoint> Decode(string value)
    {
        var points = new List<PolylinePoint>();
        int index = 0, lat = 0, lon = 0;
        while (index < value.Length)
        {
            lat += NextDelta(value, ref index);
            lon += NextDelta(value, ref index);
            points.Add(new PolylinePoint(lat / 1e5, lon / 1e5));
        }
        return points;
    }

    private static int NextDelta(string value, ref int index)
    {
        int result = 0, shift = 0, chunk;
        do
        {
            if (index >= value.Length)
                throw new FormatException("The encoded polyline ends inside a value.");
            chunk = value[index++] - 63;
            result |= (chunk & 0x1F) << shift;
            shift += 5;
        } while (chunk >= 0x20);
        return (result & 1) != 0 ? ~(result >> 1) : result >> 1;
    }
}
