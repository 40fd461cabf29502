/*
 * Orders points by their distance from a fixed origin, using Point's subtraction operator, and
 * sorts a sequence into a new list by that order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Acme.Core.Geo
{
    public class IPointDistanceComparer : Comparer<IPoint>
    {
        private readonly Point _origin;

        public IPointDistanceComparer(IPoint origin) {
            // The origin is copied once as a Point with srid 4326, whatever the source.
            _origin = new Point(origin);
        }

        public override int Compare(IPoint x, IPoint y)
        {
            if (x == null || y == null) {
                if (x == null && y == null)
                {
                    return 0;
                }
                // Nulls sort after every non-null point.
                if (x == null) return 1;
                return -1;
            }

            var x2 = new Point(x);
            var y2 = new Point(y);
            var d1 = x2 - _origin;
            var d2 = y2 - _origin;
            return d1.CompareTo(d2);
        }

        public IEnumerable<IPoint> SortPoints(IEnumerable<IPoint> points)
        {
            var pointsAsList = points.ToList();
            pointsAsList.Sort(this);
            return pointsAsList;
        }
    }
}
