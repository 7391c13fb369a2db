/*
 * Finds crossing points between sensor beams and orders them along each sensor. Dynamic crossings
 * pair each RSensor with any other sensor; static crossings pair only BSensors. Each search first
 * clears earlier results, skips pairs linked by an overlap at the current rotation, and records
 * every point from IntersectionMath.intersectionBeamSensors on both sensors and on the network.
 * When Program.cloud.sn.SensorsInMash is set, partners come from getCloseSensors for the grid
 * cell; otherwise the Old methods test every pair. sortIntersections then merges both crossing
 * lists and the overlap endpoints into ActualSPsWithDist, which GraphCreate chains into edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Main;
using System.Drawing.Drawing2D;
using WindowsFormsApplication1;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.SNetwork
{
    class IntesectionsSearch
    {
        /// <summary>
        /// Zoradenie pociatocnych a koncovych SP jednotlivych senzorov v sieti subn1
        /// </summary>
        /// <param name="Sensors">Zoznam senzorov v sieti</param>
        public static void sortIntersections(List<Sensor> Sensors)
        {
            MyPointWithDist mpd;
            List<Overlap> overlaps;
            int capacity;
            MyPoint endpointOverlap, beginpointOverlap;
            double distb, diste;
            MyPointWithDist distOvlEnd, distOvlBegin;
            foreach (Sensor s in Sensors)
            {
                overlaps = s.getActualOverlaps();
                // Each overlap is counted twice because both its begin and its end point are
                // added.
                capacity = s.IntersectionsDynamic.Count + s.IntersectionsStatic.Count + 2 * overlaps.Count;
                s.ActualSPsWithDist = new List<MyPointWithDist>(capacity);
                foreach(Intersection inters in s.IntersectionsDynamic)
                {
                     // The distance from the sensor's begin point s.b is stored with each point
                     // for the Sort at the end.
                     double dist = Distances.distance(s.b, inters.mp);
                     mpd = new MyPointWithDist(inters.mp, dist);
                     mpd.Acters = inters.Acters.ToList();
                     // addMyPointWithDist merges a point equal to one already listed by combining
                     // Acters, so a point found twice appears once.
                     s.addMyPointWithDist(mpd);
                }
                foreach (Intersection inters in s.IntersectionsStatic)
                {
                    double dist = Distances.distance(s.b, inters.mp);
                    mpd = new MyPointWithDist(inters.mp, dist);
                    mpd.Acters = inters.Acters.ToList();
                    s.addMyPointWithDist(mpd);
                }

                // Only overlaps active at the current rotation are included, through
                // getActualOverlaps.
                foreach (Overlap o in overlaps)
                {
                    beginpointOverlap = o.ls.b;
                    endpointOverlap = o.ls.e;
                    distb = Distances.distance(s.b, beginpointOverlap);
                    diste = Distances.distance(s.b, endpointOverlap);
                    distOvlBegin = new MyPointWithDist(beginpointOverlap,distb);
                    distOvlEnd = new MyPointWithDist(endpointOverlap, diste);
                    distOvlBegin.Acters = o.Acters.ToList();
                    distOvlEnd.Acters = o.Acters.ToList();
                    s.addMyPointWithDist(distOvlBegin);
                    s.addMyPointWithDist(distOvlEnd);
                }
                // The order comes from MyPointWithDist's own comparison.
                s.ActualSPsWithDist.Sort();
            }
        }
        public static void searchDynamicIntersectionsOld(SNetwork sn)
        {
            MyPoint inters_point;
            Intersection i;

            // Old results are cleared before searching, so crossings from a previous rotation are
            // not kept.
            sn.IntersectionsDynamic.Clear();
            foreach (Sensor s in sn.Sensors)
            {
                s.IntersectionsDynamic.Clear();
            }

            foreach (Sensor s1 in sn.Sensors)
            {
                // Only RSensors start a pair, while s2 may be any sensor. An RSensor–RSensor pair
                // is therefore visited from both sides, and the add methods merge an equal
                // Intersection instead of adding it twice.
                if (s1 is RSensor)
                {
                    foreach (Sensor s2 in sn.Sensors)
                    {
                        if (!s1.Equals(s2))
                        {
                            // Sensors joined by an overlap at the current angle are skipped; their
                            // common part enters ActualSPsWithDist as overlap endpoints in
                            // sortIntersections.
                            if (!s1.hasOverlapWith(s2))
                            {
                                inters_point = IntersectionMath.intersectionBeamSensors(s1, s2);
                       
                                if (inters_point != null)
                                {
                                   
                                    // One Intersection object is created per hit and handed to s1,
                                    // s2 and the network. Each holder decides whether to keep it
                                    // or merge its Acters into an equal one already stored.
                                    i = new Intersection(inters_point.x, inters_point.y);
                                    i.addActers(s1, s2);
                                    i.addActersPair(new PairOfActers(s1, s2));
                                    s1.addIntersectionDynamic(i);
                                    s2.addIntersectionDynamic(i);
                                    sn.addIntersectionDynamic(i);
                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        public static void searchDynamicIntersections(SNetwork sn)
        {
            // Without the grid, the full pairwise search runs instead.
            if (Program.cloud.sn.SensorsInMash == null)
            {
                searchDynamicIntersectionsOld(sn);
                return;
            }
           
            MyPoint inters_point;
            Intersection i;
            
            
            sn.IntersectionsDynamic.Clear();

            foreach (Sensor s in sn.Sensors)
            {
                s.IntersectionsDynamic.Clear();
            }


            // The grid and getCloseSensors come from Program.cloud.sn, while results are written
            // to sn.
            List<Sensor>[,] SensorsInMash = Program.cloud.sn.SensorsInMash;



            List<Sensor> close;
            // For every RSensor in a cell, only the sensors returned by getCloseSensors for that
            // cell are tested, not the whole network. A sensor listed in several cells is
            // processed once per cell, and the repeats merge in the add methods.
            for (int x = 0; x < SensorsInMash.GetLength(0); x++)
            {
                
                for (int y = 0; y < SensorsInMash.GetLength(1); y++)
                {
                    
                    foreach (Sensor s in SensorsInMash[x, y])
                    {
                        if (s is RSensor)
                        {
                             close = Program.cloud.sn.getCloseSensors(x, y);
                             foreach (Sensor s2 in close)
                             {
                                if (!s.Equals(s2))
                                {
                                    if (!s.hasOverlapWith(s2))
                                    {
                                        inters_point = IntersectionMath.intersectionBeamSensors(s, s2);
                                        if (inters_point != null)
                                        {

                                            i = new Intersection(inters_point.x, inters_point.y);
                                            i.addActers(s, s2);
                                            i.addActersPair(new PairOfActers(s, s2));
                                            s.addIntersectionDynamic(i);
                                            s2.addIntersectionDynamic(i);
                                            sn.addIntersectionDynamic(i);

                                        }
                                    }
                                }
                             }
                        }
                    }
                }
            }
        }
        public static void searchStaticIntersections(SNetwork sn)
        {

            //ak je zapnuta optimalizacia SensorsMash, modifikuje sa metoda hladania priesecnikov
            //pre snimanie okolia s.
            if (Program.cloud.sn.SensorsInMash == null)
            {
                // Without the grid, every pair of BSensors is tested.
                searchStaticIntersectionsOld(sn);
                return;
            }
            

            MyPoint inters_point;
            Intersection i;
            

            sn.IntersectionsStatic.Clear();
            foreach (Sensor s in sn.Sensors)
            {
                s.IntersectionsStatic.Clear();
            }

            List<Sensor>[,] SensorsInMash = Program.cloud.sn.SensorsInMash;


            List<Sensor> close;
            for (int x = 0; x < SensorsInMash.GetLength(0); x++)
            {

                for (int y = 0; y < SensorsInMash.GetLength(1); y++)
                {

                    foreach (Sensor s in SensorsInMash[x, y])
                    {
                        if (s is BSensor)
                        {
                            close = Program.cloud.sn.getCloseSensors(x, y);
                            foreach (Sensor s2 in close)
                            {
                                // Both sides must be BSensors; pairs that include an RSensor are
                                // left to the dynamic search.
                                if (s2 is BSensor)
                                {
                                    if (!s.Equals(s2))
                                    {
                                        if (!s.hasOverlapWith(s2))
                                        {
                                            inters_point = IntersectionMath.intersectionBeamSensors(s, s2);
                                            if (inters_point != null)
                                            {

                                                i = new Intersection(inters_point.x, inters_point.y);
                                                i.addActers(s, s2);
                                                i.addActersPair(new PairOfActers(s, s2));
                                                s.addIntersectionStatic(i);
                                                s2.addIntersectionStatic(i);
                                                sn.addIntersectionStatic(i);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
        }
        /// <summary>
        /// Full pairwise static search: every BSensor is tested against every other BSensor, so
        /// each pair is seen from both sides and merged by the add methods.
        /// </summary>
        public static void searchStaticIntersectionsOld(SNetwork sn)
        {
            MyPoint inters_point;
            Intersection i;
            

            sn.IntersectionsStatic.Clear();
            foreach (Sensor s in sn.Sensors)
            {
                s.IntersectionsStatic.Clear();
            }

            foreach (Sensor s1 in sn.Sensors)
            {
                if (s1 is BSensor)
                {
                    foreach (Sensor s2 in sn.Sensors)
                    {
                        if (s2 is BSensor)
                        {
                            if (!s1.Equals(s2))
                            {
                                if (!s1.hasOverlapWith(s2))
                                {
                                    inters_point = IntersectionMath.intersectionBeamSensors(s1, s2);
                                    if (inters_point != null)
                                    {

                                        i = new Intersection(inters_point.x, inters_point.y);
                                        i.addActers(s1, s2);
                                        i.addActersPair(new PairOfActers(s1, s2));
                                        s1.addIntersectionStatic(i);
                                        s2.addIntersectionStatic(i);
                                        sn.addIntersectionStatic(i);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
