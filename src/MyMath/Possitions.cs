/*
 * Tests whether a point lies inside or on the border of an SPoint polygon and computes the
 * polygon's area, converting each SPoint list to MyPoint values through Location first. A polygon
 * is a vertex list whose last vertex joins back to the first. Border tests allow
 * Parameters.pointDeviation of tolerance, while the containment test compares exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.MyMath
{
    class Possitions
    {
        internal static bool lieInPolygon(List<SNetwork.SPoint> Polygon, SNetwork.SPoint vyrastok)
        {
            int N = Polygon.Count;
            MyPoint[] pol = new MyPoint[N];
            int i = 0;
            foreach (var sp in Polygon)
            {
                pol[i] = sp.Location;
                i++;
            }

            return InsidePolygon(pol, N, vyrastok.Location);
        }

        ///
        ///<summary> Is a point inside a polygon? </summary>
        ///
        public static bool InsidePolygon(MyPoint[] polygon, int N, MyPoint p)
        {

            int counter = 0;
            int i;
            double xinters;
            MyPoint p1, p2;

            // An empty polygon makes this index throw.
            p1 = polygon[0];
            // Ray casting counts the edges crossed by a horizontal ray from p toward larger x, and
            // i running up to N with i % N closes the polygon through its last edge. Example: for
            // the square (0,0),(2,0),(2,2),(0,2) and p=(1,1), only the right edge is crossed, so
            // counter is 1 and p is inside.
            for (i = 1; i <= N; i++)
            {
                p2 = polygon[i % N];
                // The strict lower bound and inclusive upper bound count a vertex shared by two
                // edges only once; horizontal edges are skipped by the p1.y != p2.y test.
                if (p.y > Math.Min(p1.y, p2.y))
                {
                    if (p.y <= Math.Max(p1.y, p2.y))
                    {
                        if (p.x <= Math.Max(p1.x, p2.x))
                        {
                            if (p1.y != p2.y)
                            {
                                xinters = (p.y - p1.y) * (p2.x - p1.x) /
                                          (p2.y - p1.y) + p1.x;
                                if (p1.x == p2.x || p.x <= xinters) counter++;
                            }
                        }
                    }
                }
                p1 = p2;
            }

            if (counter % 2 == 0) return false;
            else return true;
        }

        internal static bool lieOnBorder(List<SNetwork.SPoint> Out, SNetwork.SPoint sp)
        {
            for (int i = 0; i < Out.Count(); i++)
            {
                // The modulo pairs the last point with the first, so the closing edge is tested;
                // an empty list returns false.
                if (lieOnLineSegment(Out.ElementAt(i), Out.ElementAt<SNetwork.SPoint>( (i + 1) % Out.Count()), sp))
                    return true;
            }

            return false;

        }

        internal static bool lieOnLineSegment(SNetwork.SPoint x, SNetwork.SPoint y, SNetwork.SPoint sp)
        {
            if (Distances.distancePointLineSegment(x.Location, y.Location, sp.Location) < Parameters.pointDeviation)
                return true;
            else
                return false;
        }


        internal static bool lieInPolygon(List<SNetwork.SPoint> Sublist, MyPoint middle)
        {
            // Wraps the point in a bare SPoint with null references so that the SPoint overloads
            // can read its Location.
            return lieInPolygon(Sublist,new SNetwork.SPoint(null, null, null, 0, middle));
        }

        internal static bool lieOnBorder(List<SNetwork.SPoint> Sublist, MyPoint middle)
        {
            return lieOnBorder(Sublist, new SNetwork.SPoint(null, null, null, 0, middle));
        }

        public static double PolygonArea(List<SNetwork.SPoint> Polygon)
        {
            int N = Polygon.Count;
            MyPoint[] pol = new MyPoint[N];
            int i = 0;
            foreach (var sp in Polygon)
            {
                pol[i] = sp.Location;
                i++;
            }

            return PolygonArea(pol); 
        }
        private static double PolygonArea(MyPoint[] polygon)
        {
            int j;
            double area = 0;

            // Shoelace sum; the absolute value makes the result the same for either winding
            // direction. For the square above the terms are 0, 4, 4 and 0, giving 8 / 2 = 4.
            for (int i = 0; i < polygon.Length; i++)
            {
                j = (i + 1) % polygon.Length;
                area += polygon[i].x * polygon[j].y;
                area -= polygon[i].y * polygon[j].x;
            }

            area /= 2.0;
            return (area < 0 ? -area : area);
        }

    }
}
