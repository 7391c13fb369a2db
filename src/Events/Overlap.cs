/*
 * Models an overlap event as a line segment plus the rotation angle at which it occurs, with the
 * sensors involved kept as acters. Equals matches the segments and allows the angles to differ by
 * less than Parameters.angleDeviation. SNetwork.addOverlap relies on this through Contains and
 * IndexOf, so matching overlaps merge their acters instead of being stored twice.
 */
using System;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Events
{
    public class Overlap:WithActers
    {
        public MyLineSegment ls;
        public double angle;
        
        public Overlap(MyPoint b, MyPoint e, double angle)
        {
            this.ls = new MyLineSegment(b, e);
            this.angle = angle;
        }
        public Overlap(MyPoint b, MyPoint e, double angle, Sensor acter1, Sensor acter2)
        {
            this.ls = new MyLineSegment(b, e);
            this.angle = angle;
            addActers(acter1, acter2);
        }

        public override string ToString()
        {
            string retValue = "Ovl: " + ls.ToString() + " angle: " + Math.Round(angle, 3) + "\r\n  acters:";
            foreach (Sensor s in Acters)
            {
                retValue += s.id.ToString() + "; ";
            }
            return retValue;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Overlap))
                return false;
            Overlap o = (Overlap)obj;
            // Example: if angleDeviation were 0.01, equal segments at angles 45.000 and 45.004
            // would count as one overlap.
            if (ls.Equals(o.ls) && Math.Abs(angle - o.angle) < Parameters.angleDeviation)
                return true;
            return false;
        }

        /// <summary>
        /// The angle keeps its default of 0 here.
        /// </summary>
        public Overlap(MyLineSegment ls)
        {
            this.ls = new MyLineSegment(ls);
          
        }
        public Overlap(MyLineSegment ls, double angle)
        {
            this.ls = ls;
            this.angle = angle;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
