/*
 * Checks the geographic helpers against fixed values: point subtraction as great-circle distance
 * in kilometres, sorting by distance from a reference point, compass bearings by both the
 * great-circle and rhumb methods, and how a position collection treats repeated fixes.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Geo.Collections;
using Xunit;

namespace LanviTix.App.Tests;

public class AcmeCoreGeoTests
{
    /// <summary>
    /// The sort test checks with Assert.Same, so it needs these exact instances back rather than
    /// equal copies.
    /// </summary>
    private static readonly Point Paris = new(48.8566, 2.3522), London = new(51.5074, -0.1278), Rome = new(41.9028, 12.4964);

    [Fact]
    public void Point_difference_is_great_circle_kilometres()
    {
        Assert.InRange(Paris - London, 343, 344.5);
        Assert.Equal(0, Paris - new Point(48.8566, 2.3522), 6);
    }

    [Fact]
    public void Sort_puts_nearest_first_and_nulls_last()
    {
        var sorted = new IPoint[] { Rome, null!, London }.Sort(Paris).ToList();
        Assert.Same(London, sorted[0]);
        Assert.Same(Rome, sorted[1]);
        Assert.Null(sorted[2]);
    }

    [Theory]
    [InlineData(0, 10, 0, 0, 270)]
    [InlineData(0, 170, 0, -170, 90)] // east across the antimeridian: the rhumb line's -340° longitude difference becomes 20°
    public void Great_circle_and_rhumb_bearings_are_compass_degrees(double lat1, double lon1, double lat2, double lon2, double expected)
    {
        Point start = new(lat1, lon1), end = new(lat2, lon2);
        Assert.Equal(expected, start.CompassBearing(end), 6);
        Assert.Equal(expected, start.CompassBearingRhumb(end), 6);
    }

    [Fact]
    public void Position_collection_keeps_a_later_fix_sharing_a_coordinate_and_drops_an_exact_repeat()
    {
        var noon = new DateTimeOffset(2024, 7, 1, 12, 0, 0, TimeSpan.Zero);
        // The fourth entry repeats the third's coordinates and time exactly; it is the only one
        // expected to vanish, so three of the four remain.
        var track = new PositionCollection { new Position(50, 1, noon), new Position(50, 2, noon.AddMinutes(1)),
            new Position(51, 2, noon.AddMinutes(2)), new Position(51, 2, noon.AddMinutes(2)) };
        Assert.Equal(new[] { (50.0, 1.0), (50.0, 2.0), (51.0, 2.0) }, track.Select(p => (p.Lat, p.Lon)));
    }
}
