using System;
using System.Linq;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.MyMath
{
    /// <summary>
    /// Point, sensor and segment distances.
    /// </summary>
    class Distances
    {
        public static double distance(MyPoint p1, MyPoint p2)
        {
            return distance(p1.x, p1.y, p2.x, p2.y);
        }

        /// <summary>
        /// Vola metodu distance(myPoint, MyPoint)
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        internal static double distance(object p1, object p2)
        {
            if (p1 is MyPoint && p2 is MyPoint)
            {
                return distance((MyPoint)p1, (MyPoint)p2);
            }
            // -1 marks arguments that are not both MyPoint; callers must check for it.
            return -1;
        }
        public static double distance(double x1, double y1, double x2, double y2)
        {
            double dx = x1 - x2;
            double dy = y1 - y2;

            double d = Math.Sqrt(dx * dx + dy * dy);

            return d;

        }

        /// <summary>
        /// Smallest of the four endpoint-to-endpoint distances; it is not the distance between the
        /// segments themselves.
        /// </summary>
        public static double distanceSensors(Sensor s1, Sensor s2)
        {
            double dist1 = distance(s1.b, s2.b);
            double dist2 = distance(s1.e, s2.b);
            double dist3 = distance(s1.b, s2.e);
            double dist4 = distance(s1.e, s2.e);

            double min1 = Math.Min(dist1, dist2);
            double min2 = Math.Min(dist3, dist4);

            return Math.Min(min1, min2);

        }


        public static double distancePointLineSegment(MyPoint v, MyPoint w, MyPoint p)
        {
            return Distances.distancePointLineSegment(new Vector(v.x, v.y), new Vector(w.x, w.y), new Vector(p.x, p.y));
        }

        public static double distancePointLineSegment(Vector v, Vector w, Vector p)
        {
            double l2 = v.DistanceToSquared(w);

            // i.e. |w-v|^2 -  avoid a sqrt
            if (l2 == 0)
            {
                return v.DistanceTo(p);
            }
            // Consider the line extending the segment, parameterized as v + t (w - v).
            // We find projection of point p onto the line. 
            // It falls where t = [(p-v) . (w-v)] / |w-v|^2

            double t = (p - v).DotProduct(w - v) / l2;
            // Projection before v or past w means the nearest point is that endpoint.
            if (t < 0)
            {
                return v.DistanceTo(p);
            }
            else if (t > 1)
            {

                return w.DistanceTo(p);
            }
            else
            {
                // Projection falls on the segment
                Vector projection = v + (w - v) * t;
                return p.DistanceTo(projection);
            }
        }

        /// <summary>
        /// Same projection but without clamping, so it measures the distance to the infinite line.
        /// </summary>
        public static double distancePointLine(MyPoint v, MyPoint w, MyPoint p)
        {
            return Distances.distancePointLine(new Vector(v.x, v.y), new Vector(w.x, w.y), new Vector(p.x, p.y));
        }

        public static double distancePointLine(Vector v, Vector w, Vector p)
        {
            double l2 = v.DistanceToSquared(w);

            // i.e. |w-v|^2 -  avoid a sqrt
            if (l2 == 0)
            {
                return v.DistanceTo(p);
            }
            // Consider the line extending the segment, parameterized as v + t (w - v).
            // We find projection of point p onto the line. 
            // It falls where t = [(p-v) . (w-v)] / |w-v|^2

            double t = (p - v).DotProduct(w - v) / l2;
            Vector projection = v + (w - v) * t;
            return p.DistanceTo(projection);
        }
    }
}
