/*
 * Holds an immutable latitude, longitude and accuracy behind IPoint, and converts to and from the
 * Windows Point type, which stores X as longitude and Y as latitude. Values taken from a Point are
 * cut toward zero to 5 decimals. The == and != operators compare only Lat and Lon, while Equals
 * and GetHashCode also include Accuracy. CloseEnough compares at 4 decimals.
 */
using Acme.Core;
using Windows.Foundation;

namespace TectonicWinUI
{
    internal class PointProxy : IPoint
    {
        internal PointProxy(double lat, double lon, double accuracy = 0)
        {
            Lat = lat;
            Lon = lon;
            Accuracy = accuracy;
        }

        internal PointProxy(IPoint value)
        {
            Lat = value.Lat;
            Lon = value.Lon;
            Accuracy = value.Accuracy;
        }

        internal PointProxy(Point point, double accuracy = 0)
        {
            // MidpointRounding.ToZero truncates: 12.345678 becomes 12.34567 and -12.345678 becomes
            // -12.34567.
            Lat = Math.Round(point.Y, 5, MidpointRounding.ToZero);
            Lon = Math.Round(point.X, 5, MidpointRounding.ToZero);
            Accuracy = accuracy;
        }

        public double Lat { get; }
        public double Lon { get; }
        public double Accuracy { get; }

        public static bool operator ==(PointProxy left, PointProxy right)
        {
            // A null right operand makes == false and != true. Accuracy is not compared.
            return right is not null && left.Lat == right.Lat && left.Lon == right.Lon;
        }

        public static bool operator !=(PointProxy left, PointProxy right)
        {
            return right is null || left.Lat != right.Lat || left.Lon != right.Lon;
        }

        public static bool operator ==(PointProxy left, IPoint right)
        {
            // Copies the IPoint into a PointProxy so that the lat/lon comparison above applies.
            return right is not null && left == new PointProxy(right);
        }

        public static bool operator !=(PointProxy left, IPoint right)
        {
            return right is null || left != new PointProxy(right);
        }

        public static implicit operator Point(PointProxy point)
        {
            return new(point.Lon, point.Lat);
        }

        public bool CloseEnough(IPoint point)
        {
            // Truncates both sides to 4 decimals, so 47.12349 and 47.12341 both become 47.1234 and
            // count as close enough.
            return
                Math.Round(point.Lat, 4, MidpointRounding.ToZero) == Math.Round(Lat, 4, MidpointRounding.ToZero) &&
                Math.Round(point.Lon, 4, MidpointRounding.ToZero) == Math.Round(Lon, 4, MidpointRounding.ToZero);
        }

        public override bool Equals(object obj)
        {
            if ((object)this == obj) return true;
            if (obj == null) return false;
            // Casts obj to IPoint and compares all three values, so points with equal coordinates
            // but different accuracy are == yet not Equals.
            return Lat == ((IPoint)obj).Lat && Lon == ((IPoint)obj).Lon && Accuracy == ((IPoint)obj).Accuracy;
        }

        public override int GetHashCode()
        {
            // Combines all three values with the usual 17/23 pattern, which stays consistent with
            // Equals.
            var rtrn = 17;
            rtrn = (rtrn * 23) + Lat.GetHashCode();
            rtrn = (rtrn * 23) + Lon.GetHashCode();
            rtrn = (rtrn * 23) + Accuracy.GetHashCode();
            return rtrn;
        }
    }
}
