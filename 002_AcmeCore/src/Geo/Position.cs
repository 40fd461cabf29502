using System;
using Acme.Core.Helpers.JsonConversion;
using GeoJSON.Net.Geometry;
using Newtonsoft.Json;

namespace Acme.Core.Geo
{
    [JsonConverter(typeof(PositionJsonConverter))]
    public class Position : Point, IPosition
    {
        protected internal Position()
        {
        }

        /// <summary>
        /// A copy keeps Time, both altitude fields and the parent's Srid and Accuracy.
        /// </summary>
        protected internal Position(Position parentPosition) : base(parentPosition)
        {
            Time = parentPosition.Time;
            Altitude = parentPosition.Altitude;
            Alt = parentPosition.Alt;
        }

        [JsonConverter(typeof(EpochDateTimeConverter))]
        public DateTimeOffset? Time { get; set; }

        public Position(double lat, double lon, DateTimeOffset? time = null) : base(lat, lon)
        {
            Time = time;
        }

        /// <summary>
        /// A text field separate from the numeric Alt inherited from Point; it is serialized on its
        /// own.
        /// </summary>
        public string Altitude { get; set; }

        public Position(Double lat, Double lon, Int32 srid, DateTimeOffset? time) : base(lat, lon, srid)
        {
            Time = time;
        }

        /// <summary>
        /// Srid stays EPSG and Accuracy stays 0, because the base parameterless constructor runs.
        /// </summary>
        public Position(IPoint point, DateTimeOffset? time)
        {
            if (point == null) throw new ArgumentNullException(nameof(point),
                "A point was not specified in the constructor for the new Position");
            this.Lat = point.Lat;
            this.Lon = point.Lon;
            this.Time = time;
        }

        public static bool operator ==(Position one, Position otherOne)
        {
            var leftIsNull = (object) one == null;
            var rightIsNUll = (object) otherOne == null;

            if (leftIsNull) return rightIsNUll; //if left is null, then only return true if otherOne is also null,
            if (rightIsNUll) return false; //if right is null, but left aint that means left aint.

            // Casting to Point compares Lat, Lon and Srid first.
            if ((Point) one == (Point) otherOne)
            {
                //We are both not null, so only check the parent if it says we are the same..no need to do silly extra work

                var lTime = one.Time;
                var rTime = otherOne.Time;

                var lTimeHasValue = lTime.HasValue;
                var rTimeHasValue = rTime.HasValue;

                if (lTimeHasValue != rTimeHasValue) return false; // if their values dont match, thats not very equale, no siree! other.

                if (!lTimeHasValue) return true; //if nither of us have a value...oh interestings..ok, so we match then.
                //if both of us or not null
                return lTime.GetValueOrDefault() == rTime.GetValueOrDefault();
            }

            return false; //if the parent says we are not the same, thats close enough for us for now.
        }

        public static bool operator !=(Position one, Position otherOne)
        {
            return !(one == otherOne);
        }

        public override bool Equals(object obj)
        {
            var objAsPosition = obj as Position;

            return objAsPosition != null && this == objAsPosition;
        }

        protected internal virtual void UpdatePosition(Position newPosition)
        {
            ArgumentNullException.ThrowIfNull(newPosition);
            UpdatePoint(newPosition);
            // A new position without a time keeps the old time instead of clearing it.
            if (newPosition.Time.HasValue) Time = newPosition.Time;
        }

        public GeoJSON.Net.Geometry.Position ToGeoJSONPosition()
        {
            // Unlike Point.ToGeoJSONPoint, this keeps the altitude.
            return new GeoJSON.Net.Geometry.Position(Lat, Lon, Alt);
        }

        public override string ToGeoJSONString()
        {
            return JsonConvert.SerializeObject(ToGeoJSONPosition());
        }

        public static implicit operator GeoJSON.Net.Geometry.Position(Position source)
        {
            return source.ToGeoJSONPosition();
        }

        public override int GetHashCode()
        {
            // Both operands are XORed with a nullable hash, so a null Time contributes 0.
            return this.Time.GetHashCode() ^ base.GetHashCode();
        }
    }
}
