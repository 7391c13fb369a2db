/*
 * Builds one snapshot of the sensor network at a given rotation angle and derives its significant
 * points, induced graph, simple areas and their parts. makeConfiguration rotates the shared
 * network, optionally merges event points into it, and gathers that angle's intersections,
 * overlaps and events. The constructor then runs the derivation steps in a fixed order, each using
 * the results of the steps before it. Further methods look up points, test whether all inner areas
 * are clear, and order configurations by angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.Graph;

namespace WindowsFormsApplication1.SNetwork
{
    public class Configuration: IComparable
    {
        public List<Intersection> Intersections;
        public double angle = 0;
        /// <summary>
        /// The initial list is replaced by the constructor's Sensors argument.
        /// </summary>
        public List<Sensor> Sensors = new List<Sensor>(100);
        public List<Overlap> Overlaps;
        
        public Graph<SPoint> InductedGraph;
        public List<SimpleArea> SAreas;
        public List<SimpleArea> SpecialSAreas;
        public List<SPoint> SPs;
        public List<SimpleArea> EmptySAreas;

        /// <summary>
        /// These four fields are left null by the constructor.
        /// </summary>
        public Graph<SPoint> SpecialGraph = null;
        public Graph<SPoint> SpecialGraphReducted = null;
        public List<List<SimpleArea>> Parts = null;
        public List<List<SimpleArea>> SpecialParts = null;

        private List<Event> _Events;
        public List<Event> Events
        {
            get { return _Events; }
            set { _Events = value; }

        }
        /// <summary>
        /// Intersections and Overlaps are copied into new lists with ToList, so a null argument
        /// throws. Sensors and Events keep the caller's references. SPs is filled before the graph
        /// is built from this object. findComponents runs on the graph before areas are searched on
        /// it, and parts are made from those areas and the graph. Every resulting area is then
        /// tagged with this angle.
        /// </summary>
        public Configuration(double angle, List<Intersection> Intersections, List<Overlap> Overlaps, List<Event> Events, List<Sensor> Sensors)
        {
            this.angle = angle;
            this.Intersections = Intersections.ToList();
            this.Overlaps = Overlaps.ToList();

            this.Sensors = Sensors;
            this.Events = Events;
            SPs = ComputeSighnificantPoints();
            InductedGraph = GraphCreate.makeGraph(this);
            EmptySAreas = SAreasSearch.getEmptyAreas(this);
            InductedGraph.findComponents();
            SAreas = SAreasSearch.searchAreas(InductedGraph);
            Parts = ConfigurationParts.makeParts(SAreas, InductedGraph);
            foreach (SimpleArea sa in SAreas)
                sa.Angle = this.angle;

        }

        internal static Configuration makeConfiguration(double angle,SNetwork sn, List<Event> allEvents, List<Event> AddPointsOFEvents)
        {
            // Rotation changes the passed network itself, so the intersections and overlaps read
            // below are taken after the rotation, and the network stays rotated after the call.
            sn.rotateNetworkAndSearchInters(angle);
            if (AddPointsOFEvents != null)
                //add special events points inomerations
                ModifySN.IntegrateEventsInSN(AddPointsOFEvents, sn);
            // Static and dynamic intersections are joined into one list for the new configuration.
            List<Intersection> joinedIntersections = Intersection.GetListsTogether(sn.IntersectionsStatic, sn.IntersectionsDynamic); // for work with intersecitons
            List<Event> events = EventSearch.getEventsOfAngle(angle, allEvents);
            return new Configuration(angle,joinedIntersections, sn.getActualOverlaps(), events, sn.Sensors);
            
        }


        /// <summary>
        /// Sighnificant Points - crossings, inersctions and locations
        /// </summary>
        /// <returns>List of  SPoint objects</returns>
        List<SPoint> ComputeSighnificantPoints()
        {
            // Capacity assumes about three points per sensor: its beginning, its end and
            // intermediate points.
            List<SPoint> SP = new List<SPoint>(Sensors.Count * 3); ;

            foreach (Sensor s in Sensors)
            {
                List<Sensor> Owner = new List<Sensor> { s };
                SPoint spb = new SPoint(Owner, Owner, null, angle, s.b);//beginning
                SPoint spe = new SPoint(Owner, null, Owner, angle, new MyPoint(s.e.x, s.e.y)); //ending
                // Points that are equal under SPoint equality are merged into one. For example, if
                // two sensors begin at the same location, the second sensor adds itself as owner
                // and beginning owner of the existing point instead of adding a new one.
                if (SP.Contains(spb))
                {
                    SPoint sp = SP.ElementAt(SP.IndexOf(spb));
                    sp.AddOwner(s);
                    sp.AddOwnerBeg(s);
                    sp.beginning = true;
                }
                else
                {
                    spb.beginning = true;
                    SP.Add(spb);
                }
                if (SP.Contains(spe))
                {
                    SPoint sp = SP.ElementAt(SP.IndexOf(spe));
                    sp.end = true;
                    sp.AddOwner(s);
                    sp.AddOwnerEnd(s);
                }
                else
                {
                    spe.end = true;
                    SP.Add(spe);
                }

                // Intermediate points of the sensor are added the same way. A merged point
                // collects the owners and extra equivalence points of every source and keeps
                // AddedAsEventLocation if any source set it.
                foreach (MyPointWithDist mp in s.ActualSPsWithDist)
                {
                    Owner = mp.Acters;
                    SPoint sp = new SPoint(Owner, null, null, angle, mp.location);
                    if (mp.AddedAsEventLocation) sp.AddedAsEventLocation = true;
                    if (SP.Contains(sp))
                    {
                        SPoint sp2 = SP.ElementAt(SP.IndexOf(sp));
                        sp2.AddOwners(mp.Acters);
                        sp2.inters = true;
                        sp2.AddedAsEventLocation = sp.AddedAsEventLocation || sp2.AddedAsEventLocation;
                        sp2.addForAddEqSPs(mp.ForAddeqSPs);
                    }
                    else
                    {
                        sp.inters = true;
                        SP.Add(sp);
                        sp.addForAddEqSPs(mp.ForAddeqSPs);
                    }
                }
            }
            return SP;
        }

        /// <summary>
        /// vracia ten bod z konfigracie konfiguracie alebo null ak ten bod na takej konfigracie nieexistuje
        /// </summary>
        /// <param name="mp">myPoint by MyPlace</param>
        public SPoint GetSPWithLoc(MyPoint mp)
        {
            // Returns the first point whose location equals mp, or null if none does.
            foreach (SPoint sp in SPs)
            {
                if (sp.Location.Equals(mp)) { return sp; }
            }
            return null;
        }

        /// <summary>
        /// vráti string s vypísanými oblasťami konfigurácie
        /// </summary>
        public string SAreasToString()
        {
            string S = "Oblasti konfiguracie: ";
            if (SAreas != null)
            {
                foreach (SimpleArea SArea in SAreas)
                {
                    // Areas are joined with "\n\r"; a null list gives just the heading.
                    S = S + "\n\r" + SArea.ToString();
                }
            }
            return S;
        }

        /// <summary>
        /// vráti string s vypísanými špecialnymi oblasťami konfigurácie
        /// </summary>
        public string SpecialSAreasToString()
        {
            string S = "Specialne oblasti konfiguracie: ";
            if (SpecialSAreas != null)
            {
                foreach (SimpleArea SArea in SpecialSAreas)
                {
                    // As in SAreasToString, a null list of special areas gives just the heading.
                    S = S + "\n\r" + SArea.ToString();
                }
            }
            return S;
        }
        /// <summary>
        /// Sorts ascending by angle. A null obj returns 1, and equal angles also return 1, so two
        /// configurations never compare as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            if (this == null) return 1;
            Configuration actionObject = obj as Configuration;
            if (actionObject.angle > this.angle)
                return -1;
            else
                return 1;
        }

        /// <summary>
        /// vráti body konfigurácie, ktorých vlastníkmi sú oba senzory
        /// </summary> 
        internal List<SPoint> getCommonSP(Sensor s1, Sensor s2)
        {
            // Capacity two reflects the expected few shared points; the list grows if more points
            // match.
            List<SPoint> lsp = new List<SPoint>(2);
            foreach (SPoint sp in SPs)
            {
                if (sp.Owners.Contains(s1) && sp.Owners.Contains(s2)) 
                    lsp.Add(sp);
            }
            return lsp;
        }

        internal bool areAllSAreasClear()
        {
            bool all = true;
            // Only inner areas are checked, so an empty list or a list without inner areas yields
            // true.
            foreach (SimpleArea sa in SAreas)
            {
                if (sa.inner) all = all && sa.clear;
            }
            return all;
        }

        internal static Configuration getConfWithAllClear(List<Configuration> confs)
        {
            // Returns the first configuration in list order whose inner areas are all clear, or
            // null when there is none or the list is empty.
            foreach (Configuration c in confs)
            {
                if (c.areAllSAreasClear())
                {
                    return c;
                }
            }
            return null;
        }
    }
}
