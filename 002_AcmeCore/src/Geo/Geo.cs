using System;
using System.Collections.Generic;

namespace Acme.Core.Geo
{
    public static class Geo
    {
        /// <summary>
        /// Returns a new sorted list ordered nearest first; the input is not changed.
        /// </summary>
        public static IEnumerable<IPoint> Sort(this IEnumerable<IPoint> points, IPoint origin)
        {
            var comparer = new IPointDistanceComparer(origin);
            return comparer.SortPoints(points);
        }

        /// <summary>
        /// Calculates initial bearing to go to <paramref name="end"/> point in radians
        /// </summary>
        /// <returns>True bearing between points. -π to π. </returns>
        public static double Bearing(this Point start, Point end)
        {
            return Bearing(start.Lat, start.Lon, end.Lat, end.Lon);
        }

        public static double Bearing(double lat1, double lon1, double lat2, double lon2)
        {
            // λ1 here is the longitude difference, not the start longitude.
            var λ1 = ToRadians(lon2 - lon1);
            var φ1 = ToRadians(lat1);
            var φ2 = ToRadians(lat2);

            var y = Math.Sin(λ1) * Math.Cos(φ2);
            var x = Math.Cos(φ1) * Math.Sin(φ2) -
                    Math.Sin(φ1) * Math.Cos(φ2) * Math.Cos(λ1);
            var result = Math.Atan2(y, x);
            // A NaN or infinite result becomes 0, which also equals the due-north bearing.
            return !result.IsFinite() ? 0 : result;
        }

        /// <summary>
        /// Calculates initial bearing to go to <paramref name="end"/> point in compass degrees
        /// </summary>
        /// <returns>0 to 360</returns>
        public static double CompassBearing(this Point start, Point end)
        {
            var bearing = Bearing(start, end);
            var result = BearingToCompass(bearing);

            return !result.IsFinite() ? 0 : result;
        }

        public static double BearingRhumb(this Point start, Point end)
        {
            return BearingRhumb(start.Lat, start.Lon, end.Lat, end.Lon);
        }

        public static double BearingRhumb(double lat1, double lon1, double lat2, double lon2)
        {
            var deltaψ = Math.Log(Math.Tan(Math.PI / 4 + ToRadians(lat2) / 2) / Math.Tan(Math.PI / 4 + ToRadians(lat1) / 2));
            var deltaλ = ToRadians(lon2 - lon1);
            // Takes the short way across the antimeridian; for example a difference of 350°
            // becomes -10°.
            if (deltaλ > Math.PI)
                deltaλ = deltaλ - 2 * Math.PI; // first we check if delta λ overshoots due to crossing anti-meridian either way, and if so reduce delta λ to the same delta λ crossing other way
            if (deltaλ < -Math.PI)
                deltaλ = deltaλ + 2 * Math.PI;
            var θ = Math.Atan2(deltaλ, deltaψ);
            // Compass degrees, 0 to 360, unlike Bearing, which returns radians.
            var result = (ToDegrees(θ) + 360) % 360;

            return !result.IsFinite() ? 0 : result;
        }

        public static bool IsFinite(this double value)
        {
            return !Double.IsNaN(value) && !Double.IsInfinity(value);
        }

        public static double CompassBearingRhumb(this Point start, Point end)
        {
            // BearingRhumb already returns compass degrees.
            var compass = BearingRhumb(start, end);

            return !compass.IsFinite() ? 0 : compass;
        }

        private static double BearingToCompass(this double bearing)
        {
            // Maps -π..π to 0..360; for example -π/2 gives 270.
            return (bearing.ToDegrees() + 360)%360;
        }

        private static double ToDegrees(this double value)
        {
            return value*180/Math.PI;
        }

        private static double ToRadians(this double value)
        {
            return value*Math.PI/180;
        }
    }
}
