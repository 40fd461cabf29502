/*
 * Supplies the distance routine that Microsoft.Spatial geography calls dispatch to once it is
 * installed as the current operations, measuring between two geography points in kilometres
 * through GeoCoordinate.
 */
using BAMCIS.GIS;
using Microsoft.Spatial;

namespace Acme.Core.Geo
{
    internal class BaseSpatialOperations : SpatialOperations
    {
        public override double Distance(Geography operand1, Geography operand2)
        {
            // Stays -1 unless both operands are points, so any non-point geography yields -1
            // rather than an exception.
            double result = -1;
            var c1 = ToGeoCoordinate(operand1);
            var c2 = ToGeoCoordinate(operand2);

            if (c1 != null && c2 != null)
            {
                result = c1.DistanceTo(c2, DistanceType.KILOMETERS);
            }

            return result;
        }

        private GeoCoordinate ToGeoCoordinate(GeographyPoint operand)
        {
            return new GeoCoordinate(operand.Latitude, operand.Longitude);
        }

        private GeoCoordinate ToGeoCoordinate(Geography operand)
        {
            if (operand is GeographyPoint point)
            {
                return ToGeoCoordinate(point);
            }

            return null;
        }
    }
}
