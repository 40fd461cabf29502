/*
 * Point holds a latitude and longitude with a spatial reference id, optional altitude and an
 * accuracy, and converts to and from Microsoft.Spatial geography points, GeoJSON.Net points and
 * Windows Geoposition readings. Constructors funnel into UpdatePoint, with degree-minute-second
 * input first turned into signed decimal degrees by DmsToDecimal. Subtraction yields a distance in
 * kilometres computed by BaseSpatialOperations. Equality compares Lat, Lon and Srid only, and JSON
 * goes through PointJsonConverter.
 */
using Acme.Core.Helpers.JsonConversion;
using GeoJSON.Net.Geometry;
using Microsoft.Spatial;
using Newtonsoft.Json;
using System;
using Windows.Devices.Geolocation;

namespace Acme.Core.Geo
{
    [JsonConverter(typeof(PointJsonConverter))]
    public class Point : IPoint
    {
        /// <summary>
        /// Starts at 4326; constructors that call UpdatePoint overwrite it with their srid
        /// argument.
        /// </summary>
        public virtual int Srid { get; set; } = EPSG;

        public const int EPSG = 4326;

        /// <summary>
        /// Leaves Lat and Lon at zero; the JSON converter creates points this way and sets the
        /// coordinates afterwards.
        /// </summary>
        protected internal Point()
        {
            Accuracy = 0;
        }

        /// <summary>
        /// Copies Lat, Lon, Srid and Accuracy but not Alt.
        /// </summary>
        protected internal Point(Point sourcePoint) : this(sourcePoint.Lat, sourcePoint.Lon, sourcePoint.Srid,
            sourcePoint.Accuracy)
        {

        }

        /// <summary>
        /// Srid is always 4326 here, whatever the source point uses.
        /// </summary>
        public Point(IPoint swimPoint) : this(swimPoint.Lat, swimPoint.Lon, EPSG, swimPoint.Accuracy)
        {

        }

        public Point(double latitude, double longitude) : this(latitude, longitude, EPSG, 0)
        {
        }

        public Point(double latitude, double longitude, int srid, double accuracy = 0)
        {
            UpdatePoint(latitude, longitude, srid, accuracy);
        }

        /// <summary>
        /// Treats both the latitude and the longitude as north and east.
        /// </summary>
        public Point(double latitudeDegrees, double latitudeMinutes, double latitudeSeconds,
            double longitudeDegrees, double longitudeMinutes, double longitudeSeconds, double accuracy)
            :
            this(latitudeDegrees, latitudeMinutes, latitudeSeconds, longitudeDegrees, longitudeMinutes,
                longitudeSeconds, accuracy, true)
        { }

        public Point(double latitudeDegrees, double latitudeMinutes, double latitudeSeconds,
            double longitudeDegrees, double longitudeMinutes, double longitudeSeconds, double accuracy,
            bool isNorthLatitude)
            :
            this(latitudeDegrees, latitudeMinutes, latitudeSeconds, longitudeDegrees, longitudeMinutes,
                longitudeSeconds, accuracy, isNorthLatitude, true)
        { }

        public Point(double latitudeDegrees, double latitudeMinutes, double latitudeSeconds,
            double longitudeDegrees, double longitudeMinutes, double longitudeSeconds, double accuracy,
            bool isNorthLatitude, bool isEastLongitude)
            :
            this(latitudeDegrees, latitudeMinutes, latitudeSeconds, longitudeDegrees, longitudeMinutes,
                longitudeSeconds, accuracy, isNorthLatitude, isEastLongitude, EPSG)
        { }

        public Point(double latitudeDegrees, double latitudeMinutes, double latitudeSeconds,
            double longitudeDegrees, double longitudeMinutes, double longitudeSeconds, double accuracy,
            bool isNorthLatitude, bool isEastLongitude, int srid)
            :
            this(DmsToDecimal(latitudeDegrees, latitudeMinutes, latitudeSeconds, isNorthLatitude),
                DmsToDecimal(longitudeDegrees, longitudeMinutes, longitudeSeconds, isEastLongitude), srid, accuracy)
        { }

        /// <summary>
        /// Setters are protected internal so the JSON converters in this assembly can assign
        /// coordinates directly.
        /// </summary>
        [JsonIgnore] public virtual double Lat { get; protected internal set; }
        [JsonIgnore] public virtual double Lon { get; protected internal set; }
        [JsonIgnore] public virtual double? Alt { get; set; }

        [JsonIgnore] public bool IsAtNullIsland => this.Lat == 0 && this.Lon == 0;

        public double Accuracy { get; private set; }

        /// <summary>
        /// Converts this point to a Microsoft spatial geography point.
        /// </summary>
        /// <returns></returns>
        public Geography ToGeography()
        {
            // Only latitude and longitude are passed; Srid and Alt do not reach the geography
            // point.
            return GeographyPoint.Create(this.Lat, this.Lon);
        }

        /// <summary>
        /// Converts this point into an object ready to serialize for JSON
        /// </summary>
        /// <returns></returns>
        public virtual GeoJSON.Net.Geometry.Point ToGeoJSONPoint()
        {
            // Altitude is always passed as null, so Alt is dropped even when set.
            return new GeoJSON.Net.Geometry.Point(new GeoJSON.Net.Geometry.Position(Lat, Lon, null));
        }

        /// <summary>
        /// Converts this point to its JSON representation all ready to go.
        /// </summary>
        /// <returns></returns>
        public virtual string ToGeoJSONString()
        {
            return JsonConvert.SerializeObject(ToGeoJSONPoint());
        }

        public static double operator -(Point one, Point otherOne)
        {
            // Installs BaseSpatialOperations on every call so Geography.Distance dispatches to it;
            // the result is kilometres, and a null distance becomes 0 through GetValueOrDefault.
            SpatialImplementation.CurrentImplementation.Operations = new BaseSpatialOperations();

            Geography g1 = one.ToGeography();
            Geography g2 = otherOne.ToGeography();
            double result = g1.Distance(g2).GetValueOrDefault();

            return result;
        }

        /// <summary>
        /// Compares Lat, Lon and Srid of both points.
        /// </summary>
        public static bool operator ==(Point one, Point otherOne)
        {
            if (ReferenceEquals(one, otherOne)) return true;
            if (one is null || otherOne is null) return false;
            // Exact double comparison, so 12.5 and 12.5000000001 differ; Accuracy and Alt are
            // ignored.
            return one.Lat.Equals(otherOne.Lat) && one.Lon.Equals(otherOne.Lon) && one.Srid == otherOne.Srid;
        }

        public static bool operator !=(Point one, Point otherOne)
        {
            return !(one == otherOne);
        }

        public override bool Equals(object obj)
        {
            var objAsPosition = obj as Point;
            return objAsPosition != null && this == objAsPosition;
        }

        public override int GetHashCode()
        {
            // Uses the same three fields as equality, so equal points hash alike.
            return Lat.GetHashCode() ^ Lon.GetHashCode() ^ Srid.GetHashCode();
        }

        protected virtual void UpdatePoint(double latitude, double longitude)
        {
            // Resets srid to 4326 and accuracy to 0 along with the coordinates.
            UpdatePoint(latitude, longitude, EPSG, 0);
        }

        protected void UpdatePoint(double latitude, double longitude, int srid, double accuracy = 0)
        {
            Lat = latitude;
            Lon = longitude;
            Srid = srid;
            Accuracy = accuracy;
        }

        protected virtual void UpdatePoint(Point newPoint)
        {
            if (newPoint == null) { throw new ArgumentNullException(nameof(newPoint)); }

            Lat = newPoint.Lat;
            Lon = newPoint.Lon;
            Srid = newPoint.Srid;
            Accuracy = newPoint.Accuracy;
        }

        /// <summary>
        /// Builds a new instance on each access, so callers may change it without affecting others.
        /// </summary>
        public static Point NullIsland => new(0, 0);

        public static DmsValue DecimalToDms(double decimalDegrees)
        {
            return new DmsValue(decimalDegrees);
        }

        /// <summary>
        /// Example: 12, 30, 45 with isNorthOrEast true gives 12 + 0.5 + 0.0125 = 12.5125, and false
        /// gives -12.5125; negative degrees subtract the parts, so -12, 30, 45 with false flips
        /// back to 12.5125.
        /// </summary>
        public static double DmsToDecimal(double degrees, double minutes, double seconds, bool isNorthOrEast)
        {
            // Any fraction in degrees is dropped, so 12.7 contributes only 12.
            double wholeDegrees = (int) degrees;
            double decimalMinutes = minutes/60;
            double decimalSeconds = seconds/3600;
            double decimalDegrees = degrees < 0
                ? wholeDegrees - decimalMinutes - decimalSeconds
                : wholeDegrees + decimalMinutes + decimalSeconds;
            if (!isNorthOrEast)
                decimalDegrees *= -1;
            return decimalDegrees;
        }

        public static implicit operator GeoJSON.Net.Geometry.Point(Point source)
        {
            return source.ToGeoJSONPoint();
        }

        public static implicit operator Point(GeoJSON.Net.Geometry.Point source)
        {
            // The result gets srid 4326 and accuracy 0.
            return new Point(source.Coordinates.Latitude, source.Coordinates.Longitude);
        }

        public static implicit operator Point(Geoposition input)
        {
            // Unlike the GeoJSON conversion, this keeps the reading's accuracy.
            return new Point(input.Coordinate.Latitude, input.Coordinate.Longitude, Point.EPSG, input.Coordinate.Accuracy);
        }

        /// <summary>
        /// A new instance on each access, at latitude 37 and longitude -96.
        /// </summary>
        public static IPoint ConusCenter => new Point(37.0, -96.0);
    }
}
