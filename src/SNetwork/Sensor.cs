/*
 * A sensor beam stored as a line segment with an id, plus result lists that IntesectionsSearch
 * fills: dynamic and static crossings, overlaps with other sensors, and the ordered points
 * ActualSPsWithDist. Equality is by id alone, so the add methods can merge new entries into
 * existing equal ones. Rotation stores the current angle, and that angle selects which overlaps
 * are active; the rotation methods are virtual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.SNetwork
{
    public class Sensor : MyLineSegment, IComparable
    {
        public int id;
        // Priesecniky pre pouzicie vo vypocte pohybu robota v TVC
        public List<Intersection> IntersectionsDynamic = new List<Intersection>(10);
        public List<Intersection> IntersectionsStatic = new List<Intersection>(10);
        public List<MyPointWithDist> ActualSPsWithDist = new List<MyPointWithDist>(10);
        /// <summary>
        /// Shared id counter, increased by both constructors; XMLRead sets it back to 0 before
        /// loading a network.
        /// </summary>
        public static int maxid = 0;
        protected List<Overlap> Overlaps = new List<Overlap>(10);
        public MyPoint bTriangleNetPoint = null, eTriangleNetPoint = null; //Vhodne pre vystup do triangle.net formatu
        public double actualRotAngle = 0;

      
       
        public Sensor(MyPoint b, MyPoint e)
            : base(b, e)
		{
            // The stored x coordinates are scaled by Parameters.myconst, replacing the copies made
            // by the base constructor. bTriangleNetPoint and eTriangleNetPoint keep the caller's
            // unscaled points. Example: with myconst 2, b = (3, 4) is stored as (6, 4).
            double myconst = Parameters.myconst;
            id = maxid;
            maxid++;
            bTriangleNetPoint = b;
            eTriangleNetPoint = e;
            this.b = new MyPoint(b.x * myconst, b.y);
            this.e = new MyPoint(e.x * myconst, e.y);

        }
        public Sensor()
        {
            id = maxid;
            maxid++;
        }
        public override string ToString()
        {
            return "[b: " + b.ToString() + ",e: " + e.ToString() + "]";
        }
        public override bool Equals(object obj)
        {
            if (!(obj is Sensor)) return false;
            Sensor s = (Sensor)obj;
            if(s.id == id)
                return true;
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Puts BSensors before RSensors and treats two sensors of the same kind as equal. Any
        /// other case, including null or a non-Sensor argument, returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            Sensor otherSensor = obj as Sensor;
            if (this is RSensor)
            {
                if (otherSensor is RSensor) return 0;
                if (otherSensor is BSensor) return 1;
            }
            if (this is BSensor)
            {
                if (otherSensor is RSensor) return -1;
                if (otherSensor is BSensor) return 0;
            }
            return 1;

        }
        /// <summary>
        /// Two sensors are close when their distance, truncated to an int, is below the longer of
        /// their two lengths. Example: distance 4.9 becomes 4, and with lengths 5 and 3, 4 &lt; 5
        /// gives true.
        /// </summary>
        public static bool isClose(Sensor s1, Sensor s2)
        {
            if ((int)Distances.distanceSensors(s1, s2) <
                Math.Max(Distances.distance(s1.b, s1.e), Distances.distance(s2.b, s2.e)))
                return true;
            else return false;
        }

       

        /// <summary>
        /// Only overlaps at the current rotation count, so the answer can change after
        /// RotateSensor.
        /// </summary>
        internal bool hasOverlapWith(Sensor s2)
        {
            foreach(Overlap o in getActualOverlaps())
            {
                if (o.Acters.Contains(s2)) return true;
            }
            return false;
        }
        /// <summary>
        /// A crossing equal to one already listed is not added again; its Acters and pairs are
        /// merged into the stored one, so a single point gathers every sensor that meets there.
        /// </summary>
        public void addIntersectionDynamic(Intersection inters)
        {
            if (!IntersectionsDynamic.Contains(inters))
                IntersectionsDynamic.Add(inters);
            else
            {
                IntersectionsDynamic.ElementAt(IntersectionsDynamic.IndexOf(inters)).addActers(inters.Acters);
                IntersectionsDynamic.ElementAt(IntersectionsDynamic.IndexOf(inters)).addActersPairs(inters.ActersPairs);
            }
        }
        public void addIntersectionStatic(Intersection inters)
        {
            if (!IntersectionsStatic.Contains(inters))
                IntersectionsStatic.Add(inters);
            else
            {
                IntersectionsStatic.ElementAt(IntersectionsStatic.IndexOf(inters)).addActers(inters.Acters);
                IntersectionsStatic.ElementAt(IntersectionsStatic.IndexOf(inters)).addActersPairs(inters.ActersPairs);
            }
        }
        
        public void addOverlap(Overlap ovl)
        {
            // A null overlap is ignored; an equal overlap already stored takes over the new
            // Acters.
            if (ovl != null)
            {
                if (!Overlaps.Contains(ovl)) Overlaps.Add(ovl);
                else
                    Overlaps.ElementAt(Overlaps.IndexOf(ovl)).addActers(ovl.Acters);
            }
        }
        public void addMyPointWithDist(MyPointWithDist mp)
        {
            if (mp != null)
            {
                if (!ActualSPsWithDist.Contains(mp))
                {
                    ActualSPsWithDist.Add(mp);
                }
                else
                {
                    MyPointWithDist mpwd = ActualSPsWithDist.ElementAt(ActualSPsWithDist.IndexOf(mp));
                    mpwd.addActers(mp.Acters);
                }
            }
        }

        public List<Overlap> getActualOverlaps()
        {
            List<Overlap> aOverlaps = new List<Overlap>(5);
            foreach (Overlap o in Overlaps)
            {
                // An overlap is active when its angle is within Parameters.angleDeviation of
                // actualRotAngle. Example: with deviation 0.01 and rotation 30, overlap angles
                // 29.995 and 30.005 both pass.
                if (Math.Abs(o.angle - actualRotAngle) < Parameters.angleDeviation)
                {
                    aOverlaps.Add(o);
                }
            }
            return aOverlaps;
        }

        internal virtual void resetPosition()
        {
            // Static crossings and overlaps are kept; only dynamic crossings and the ordered
            // points are cleared.
            IntersectionsDynamic.Clear();
            ActualSPsWithDist.Clear();
        }

        internal virtual void RotateSensorFromInitial(double angle)
        {
            // Reset runs before rotating, so results from the previous angle are dropped.
            resetPosition();
            RotateSensor(angle);
        }

        //Metóda rotácie senzora na požadovaný uhol (Metódy rotácie sa prekonávajú v metódach podtried)
        internal virtual void RotateSensor(double actualAngle)
        {
            actualRotAngle = actualAngle;
        }

	}
}
