/*
 * Provides a two-dimensional point in network units with tolerance-based equality, and a wrapper
 * that pairs a point with a distance so lists of them can be sorted by distance. MyPoint converts
 * to screen pixels by scaling with RowHeight * scaleFactor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.MyMath
{
    /// <summary>
    /// Equality looks only at location, through MyPoint's tolerance, while ordering looks only at
    /// distance, so equal items can compare unequal and the reverse.
    /// </summary>
    public class MyPointWithDist :WithActers,IComparable
    {
        public double distance;
        public MyPoint location;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public bool AddedAsEventLocation = false;
        public List<SNetwork.SPoint> ForAddeqSPs=new List<SNetwork.SPoint>(1);
        public MyPointWithDist(MyPoint mp, double dist)
        {
            distance = dist;
            location = mp;
        }
        public override bool Equals(Object obj)
        {
            if (!(obj is MyPointWithDist))
                return false;
            MyPointWithDist mpwd2 = (MyPointWithDist)obj;
            if (location.Equals(mpwd2.location)) return true;
            return false;
        }
        /// <summary>
        /// A null argument sorts before this one. The final return is reached only when a distance
        /// is NaN, where every comparison above is false.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            MyPointWithDist otherWithDist = obj as MyPointWithDist;
            if (this.distance > otherWithDist.distance) return 1;
            if (this.distance < otherWithDist.distance) return -1;
            if (this.distance == otherWithDist.distance) return 0;
            return 1;
        }
    }
    public class MyPoint
    {
        double xCoord;
        public double x { get { return xCoord; } set { xCoord = value; } }
        double yCoord;
        public double y { get { return yCoord; } set { yCoord = value; } }

        public MyPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public MyPoint(MyPoint mp)
        {
            this.x = mp.x;
            this.y = mp.y;
        }
        /// <summary>
        /// Scales both coordinates and truncates toward zero: with RowHeight 40 and scaleFactor
        /// 1.5, x = 2.5 maps to 150.
        /// </summary>
        public Point ToPoint()
        {
            double rh = Parameters.RowHeight * Parameters.scaleFactor;
            return new Point((int)(x * rh), (int)(y * rh));
        }
        public Point ToPoint(int PosunX, int PosunY)
        {
            double rh = Parameters.RowHeight * Parameters.scaleFactor;
            return new Point((int)(x * rh) - PosunX, (int)(y * rh) - PosunY);
        }
        /// <summary>
        /// Shows x divided by myconst, the horizontal grid unit, and y unchanged, both rounded to
        /// three decimals.
        /// </summary>
        public override string ToString()
        {
            return "(" + Math.Round(x / Parameters.myconst, 3) + "; " + Math.Round(y, 3) + ")";
        }
        /// <summary>
        /// Points count as equal when Distances.distance between them is at most
        /// Parameters.pointDeviation, so equality is not transitive.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!(obj is MyPoint))
                return false;
            MyPoint mp = (MyPoint)obj;
            if (Distances.distance(mp, this) <= Parameters.pointDeviation)
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return  base.GetHashCode();
        }
    }
}
