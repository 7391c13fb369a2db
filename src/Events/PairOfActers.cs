/*
 * An unordered pair of sensors: equality ignores which sensor is first, and Contain tells whether
 * a sensor is either member.
 */
using System;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Events
{
    public class PairOfActers
    {
        public Sensor Acter1;
        public Sensor Acter2;
        public PairOfActers(Sensor Acter1, Sensor Acter2)
        {
            this.Acter1 = Acter1;
            this.Acter2 = Acter2;
        }
        public override bool Equals(object obj)
        {
            if (!(obj is PairOfActers)) return false;
            PairOfActers pr = (PairOfActers)obj;
            // Both orders are tried, so the pair (A,B) equals (B,A).
            if(pr.Acter1.Equals(Acter1) && pr.Acter2.Equals(Acter2)) return true;
            if (pr.Acter2.Equals(Acter1) && pr.Acter1.Equals(Acter2)) return true;
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Matches by Sensor.Equals on either member.
        /// </summary>
        public bool Contain(Sensor s)
        {
            if (Acter1.Equals(s) || Acter2.Equals(s))
                return true;
            else return false;
        }
    }
}
