/*
 * Describes an occurrence at one angle of the rotation: a type code, a location and the acter
 * pairs involved. Two events count as equal when their angles differ by less than
 * Parameters.angleDeviation and their location and type match. That equality drives deduplication
 * in the static helpers. One helper picks separation events inside an angular interval that may
 * wrap past 360. The other merges two lists and folds the acters of equal events into the copy
 * already kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.Events
{
    public class Event : WithActers
    {

        public double angle;
        public static readonly int MEET = 1;
        public static readonly int SEPARATION = -1;
        public static readonly int UNDEFINED = 0;
        public static readonly int ENDSMEETING = 3;
        public static readonly int OVERLAP = 2;

        public int type;
        public MyPoint location;
        public List<PairOfActers> ActersPairs = new List<PairOfActers>(10);

        public Event(double angle, int type, MyPoint location)
        {
            // C# % keeps the sign, so 370 becomes 10 but -30 stays -30; later exact comparisons
            // see these normalized values.
            this.angle = angle % 360;
            this.type = type;
            this.location = location;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Event)) return false;
            Event a = (Event)obj;
            // The angle test has no wrap-around: 359.9 and 0.1 differ by 359.8, so they are
            // unequal.
            if (Math.Abs(a.angle - angle)<Parameters.angleDeviation && a.location.Equals(location) && a.type == type) return true;
            return false;
        }

        public void addActersPair(PairOfActers s)
        {
            // A pair is stored once, as judged by PairOfActers equality.
            if (!ActersPairs.Contains(s)) ActersPairs.Add(s);
        }

        public override string ToString()
        {
            string a = "EVENT: ";
            if (type == MEET) a += "stretnutie ;";
            if (type == SEPARATION) a += "rozidenie ;";
            if (type == UNDEFINED) a += "nedefinovane ;";
            if (type == OVERLAP) a += "prekrytie ;";
            a += "uhol: " + angle;
            return a + " " + base.ToString();
        }

        
        /// <summary>
        /// sepatacie medzi uhlami uhol1 a uhol2 v zadanom polku udalosti, spocetne
        /// </summary>
        /// <param name="angle1"></param>
        /// <param name="angle2"></param>
        /// <param name="Events"></param>
        /// <returns></returns>
        public static List<Event> getSepartionsBetweenAngles(double angle1, double angle2, List<Event> Events)
        {
            List<Event> toReturn = new List<Event>(10);
            if (Events == null)
            {
                throw new Exception("Nemozno zistovat ekvivalecie SP, ak je zoznam udalosti NULL!");
            }
            foreach (Event e in Events)
            {
                // Half-open interval: an event at angle1 is taken, one at angle2 is not, and equal
                // angles select nothing.
                if (angle1 < angle2)
                {
                    if (angle1 <= e.angle && angle2 > e.angle && e.type == Event.SEPARATION)
                    {
                        toReturn.Add(e);
                    }
                }
                if (angle2 < angle1)
                {
                    // Wrapping interval, e.g. angle1=350 and angle2=10 takes events at 350 and
                    // above or below 10.
                    if ((angle1 <= e.angle || angle2 > e.angle) && e.type == Event.SEPARATION)
                    {
                        toReturn.Add(e);
                    }
                }
            }
            return toReturn;
        }

        public static List<Event> getListsTogether(List<Event> List1, List<Event> List2)
        {
            List<Event> FinalListOFEvens = new List<Event>(List1.Count+List2.Count);
            foreach (Event ev in List1)
            {
                // Contains and IndexOf use Event.Equals, so an event within the angle tolerance of
                // a kept one adds its acters to that one instead of being appended; this also
                // merges duplicates inside List1.
                if (!FinalListOFEvens.Contains(ev))
                {
                    FinalListOFEvens.Add(ev);
                }
                else
                {
                    FinalListOFEvens.ElementAt(FinalListOFEvens.IndexOf(ev)).addActers(ev.Acters);
                }
            }

            foreach (Event ev in List2)
            {
                if (!FinalListOFEvens.Contains(ev))
                {
                    FinalListOFEvens.Add(ev);
                }
                else
                {
                    FinalListOFEvens.ElementAt(FinalListOFEvens.IndexOf(ev)).addActers(ev.Acters);
                }
            }
            return FinalListOFEvens;
        }


    }
}
