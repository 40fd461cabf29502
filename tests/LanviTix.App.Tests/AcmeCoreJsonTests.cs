/*
 * Checks that the geo types in Acme.Core serialize through Newtonsoft.Json in GeoJSON form and
 * read back to the same values. Points are written longitude first, positions keep their time
 * offset and altitude, and position and point collections are written as a FeatureCollection whose
 * first feature holds a LineString. Each test serializes, parses or deserializes the result, and
 * compares tuples, so one assertion covers several fields at once.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Geo.Collections;
using Acme.Core.Helpers.JsonConversion;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanviTix.App.Tests;

public class AcmeCoreJsonTests
{
    /// <summary>
    /// A fixed instant with a +2 hour offset, so the round trips below show that the offset
    /// survives and is not turned into UTC.
    /// </summary>
    private static readonly DateTimeOffset Noon = new(2024, 7, 1, 12, 0, 0, TimeSpan.FromHours(2));

    [Fact]
    public void Point_and_location_write_GeoJSON_longitude_first_and_read_back()
    {
        // The constructor takes latitude first, yet the expected JSON puts -0.125 before 51.5,
        // because GeoJSON orders coordinates as longitude, latitude.
        var json = JsonConvert.SerializeObject(new Point(51.5, -0.125));
        Assert.Equal("""{"type":"Point","coordinates":[-0.125,51.5]}""", json);
        var back = JsonConvert.DeserializeObject<Point>(json)!;
        Assert.Equal((51.5, -0.125), (back.Lat, back.Lon));

        // SimpleLocation converts implicitly to a GeoJSON.Net point, and the conversion drops the
        // small fractions: 51.50004 is written as 51.5 and -0.12501 as -0.125.
        GeoJSON.Net.Geometry.Point fromLocation = new SimpleLocation(51.50004, -0.12501);
        Assert.Equal("""{"type":"Point","coordinates":[-0.125,51.5]}""", JsonConvert.SerializeObject(fromLocation));
    }

    [Fact]
    public void Position_keeps_time_and_altitude_through_its_converter()
    {
        // Altitude is a free string here, so it must come back as exactly "120 m"; Time must come
        // back as Noon with its +2 offset.
        var json = JsonConvert.SerializeObject(new Position(51.5, -0.125, Noon) { Altitude = "120 m" });
        var back = JsonConvert.DeserializeObject<Position>(json)!;
        Assert.Equal((51.5, -0.125, "120 m", Noon), (back.Lat, back.Lon, back.Altitude, back.Time!.Value));
    }

    /// <summary>
    /// Noon.LocalDateTime carries no offset, so the converter must treat it as local time to reach
    /// the same epoch seconds as the offset-aware Noon; the result is written as a bare number,
    /// which the string comparison relies on.
    /// </summary>
    [Fact]
    public void Epoch_converter_writes_a_local_DateTime_as_its_UTC_epoch()
    {
        // Can fail only where the local zone is not UTC (e.g. run with TZ=Europe/Berlin).
        Assert.Equal(Noon.ToUnixTimeSeconds().ToString(), JsonConvert.SerializeObject(Noon.LocalDateTime, new EpochDateTimeConverter()));
    }

    [Fact]
    public void Position_collection_round_trips_as_a_LineString_feature_with_times()
    {
        // The positions are added out of time order, with the 13:00 one first, to show that the
        // collection orders by time.
        var route = new PositionCollection { new Position(50, 1, Noon.AddHours(1)), new Position(49, 2, Noon) };
        var json = JsonConvert.SerializeObject(route);
        // The collection is written as a FeatureCollection; the first feature's geometry holds the
        // line.
        var geometry = JObject.Parse(json)["features"]![0]!["geometry"]!;
        Assert.Equal("LineString", (string)geometry["type"]!);
        // The first coordinate is [2, 49], the noon position that was added second, so writing
        // sorts by time and swaps latitude and longitude.
        Assert.Equal(new[] { 2.0, 49.0 }, geometry["coordinates"]![0]!.Values<double>());

        var back = JsonConvert.DeserializeObject<PositionCollection>(json)!;
        Assert.Equal(new[] { (49.0, 2.0, Noon), (50.0, 1.0, Noon.AddHours(1)) },
            back.Select(p => (p.Lat, p.Lon, p.Time!.Value)));
    }

    [Fact]
    public void Positions_without_a_time_are_written_with_a_null_time()
    {
        // A position built without a time must read back with Time null, not with a default date.
        var back = JsonConvert.DeserializeObject<Position>(JsonConvert.SerializeObject(new Position(51.5, -0.125)))!;
        Assert.Equal((51.5, -0.125, (DateTimeOffset?)null), (back.Lat, back.Lon, back.Time));

        // The same holds inside a collection: its single position comes back without a time.
        var route = JsonConvert.DeserializeObject<PositionCollection>(JsonConvert.SerializeObject(new PositionCollection { new Position(50, 1) }))!;
        Assert.Null(Assert.Single(route).Time);
    }

    [Fact]
    public void Point_collection_reads_only_a_LineString_geometry()
    {
        // A two-point PointCollection round-trips in its original order as latitude/longitude
        // pairs.
        var line = JsonConvert.DeserializeObject<PointCollection>(JsonConvert.SerializeObject(new PointCollection { new(1, 2), new(3, 4) }))!;
        Assert.Equal(new[] { (1.0, 2.0), (3.0, 4.0) }, line.Select(p => (p.Lat, p.Lon)));

        // A well-formed FeatureCollection whose only geometry is a Polygon instead of a
        // LineString.
        const string polygon = """{"type":"FeatureCollection","features":[{"type":"Feature","geometry":{"type":"Polygon","coordinates":[]},"properties":{}}]}""";
        // Reading a non-LineString geometry yields null instead of an empty collection or an
        // exception.
        Assert.Null(JsonConvert.DeserializeObject<PointCollection>(polygon));
    }
}
