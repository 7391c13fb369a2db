/*
 * Models one face as a cycle of SPoints and derives two reduced forms of it. VCleared drops the
 * middle point of any three consecutive points that share an owner but keeps spikes that go out
 * and back. Polygon is built from VCleared by removing spikes, repeated neighbours and
 * near-collinear points. A spike tip found on the full cycle marks the area inner or outer,
 * depending on whether it lies in Polygon. The other fields hold the actualIndex, clear flag and
 * equivalent areas that EqOfSAreasSearch fills in, plus the extra-edge indexes used to compare two
 * areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Graph;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.SNetwork
{
    public class SimpleArea
    {
        /// <summary>
        /// Set only by the second constructor. EqOfSAreasSearch copies values from the area with
        /// the smaller Angle to its equal partner.
        /// </summary>
        public double Angle;

        public List<SPoint> V;
        public List<SPoint> VCleared; // bez nezmyslnych vrcholov
        public List<SPoint> Polygon; //bez useckov medzi rovnakymi SP

        public int actualIndex = 0;// aktualna farba
        public int index = 0;

        /// <summary>
        /// Filled through addEqSArea, which skips areas already present.
        /// </summary>
        public List<SimpleArea> EquivalentSAreas = new List<SimpleArea>(4);

        public bool clear = false;
        /// <summary>
        /// Holds the tip of the first spike getPolygon finds, or stays null when the cycle has
        /// none.
        /// </summary>
        public SPoint vyrastok = null;

        public bool inner = false;
        public bool outer = false;
        public List<int> indexesOfSpecEgdes = null; //ak je rezna stena parcialneho grafu, je ina zakazana


        public List<int> neighbours = null;
        public SimpleArea samePolygon = null;
        /// <summary>
        /// Stays null until one of the connectSpecialAreasWithOriginalArea methods of
        /// EqOfSAreasSearch rebuilds it.
        /// </summary>
        public List<SimpleArea> SpecSubSA = null;

        public SimpleArea(List<SPoint> V)
        {
            this.V = V;
            VCleared = getFaceWithoutUselessPoints(V);
            // The spike tip is looked for on the full cycle first, as trimming runs that share an
            // owner can cut a spike short; the polygon is made from the trimmed cycle.
            getPolygon(V);
            // vyrastok is already set by the call above, and getPolygon only sets it while it is
            // null, so this call keeps that tip.
            Polygon = getPolygon(VCleared);
            // inner and outer are decided only when a spike was found; without one, both stay
            // false.
            if (vyrastok != null)
            {
                if (MyMath.Possitions.lieInPolygon(Polygon, vyrastok))
                {
                    inner = true;
                }
                else
                    outer = true;
            }
        }

        /// <summary>
        /// Works on a copy of cycle in two passes. Each pass restarts its scan after every single
        /// removal and stops at two points. The first pass removes the tip P2 of an out-and-back
        /// spike, where P1 equals P3 and the three share an owner, and records the first tip in
        /// vyrastok. It also removes P2 when it repeats P1. Example: A, B, C, B, D with B, C, B
        /// sharing an owner becomes A, B, B, D with tip C, then A, B, D.
        /// </summary>
        private List<SPoint> getPolygon(List<SPoint> cycle)
        {
            bool hasUselessPoints = true;
            List<SPoint> newl = cycle.ToList();
            while (hasUselessPoints && newl.Count > 2)
            {
                hasUselessPoints = false;
                int toRemove=-1;
                for (int i = 0; i < newl.Count; i++)
                {
                    SPoint P1 = newl.ElementAt(i);
                    SPoint P2 = newl.ElementAt( (i + 1) % newl.Count);
                    SPoint P3 = newl.ElementAt( (i + 2) % newl.Count);
                    toRemove = (i + 1) % newl.Count;

                    hasUselessPoints = hasCommonOwner(P1, P2, P3) && P1.Equals(P3); // ked maju strecku medzi sebou s nimi samymi
                    if (hasUselessPoints)
                    {                        
                        if (vyrastok == null)
                            vyrastok = P2;
                        break; 
                    }
                    else
                    {
                        //ak je rovnaky SP v liste
                        hasUselessPoints = P1.Equals(P2);
                        if (hasUselessPoints)
                        {
                            break;
                        }
                    }
                }
                if (hasUselessPoints)
                {
                    newl.RemoveAt(toRemove);
                }
            }
            // The second pass drops any point lying on the segment between its neighbours, within
            // Parameters.pointDeviation.
            hasUselessPoints = true;
            while (hasUselessPoints && newl.Count > 2) // ak mame na usecke dalsie body zosobiskej steny
            {
                hasUselessPoints = false;
                int toRemove = -1;
                for (int i = 0; i < newl.Count; i++)
                {
                    SPoint P1 = newl.ElementAt(i);
                    SPoint P2 = newl.ElementAt((i + 1) % newl.Count);
                    SPoint P3 = newl.ElementAt((i + 2) % newl.Count);
                    toRemove = (i + 1) % newl.Count;
                    hasUselessPoints =  lieOnOneLine(P1, P2, P3);
                    if (hasUselessPoints)
                    {
                        break;
                    }
                }
                if (hasUselessPoints)
                {
                    newl.RemoveAt(toRemove);
                }
            }
            return newl;
        }

        /// <summary>
        /// Compares the result of Distances.distancePointLineSegment for sp1, sp3 and sp2 against
        /// Parameters.pointDeviation; only a strictly smaller distance counts.
        /// </summary>
        private bool lieOnOneLine(SPoint sp1, SPoint sp2, SPoint sp3)
        {
            double d = MyMath.Distances.distancePointLineSegment(sp1.Location, sp3.Location, sp2.Location);
            if (d < Parameters.pointDeviation)
                return true;
            return false;
        }

        /// <summary>
        /// Sets only V, Angle and VCleared. Polygon and vyrastok stay null, and inner and outer
        /// stay false.
        /// </summary>
        public SimpleArea(List<SPoint> V, double Angle)
        {
            this.V = V;
            this.Angle = Angle;
            VCleared=getFaceWithoutUselessPoints(V);
        }


        /// <summary>
        /// Removes, one at a time, the middle of three consecutive points that share an owner while
        /// the ends differ. A run along one owner shrinks to its ends, while a spike with equal
        /// ends is kept. Example: A, B, C, D all sharing an owner become A, C, D, then A, D.
        /// </summary>
        private List<SPoint> getFaceWithoutUselessPoints(List<SPoint> OriginalListSP)
        {
            bool containsUseless = true;
            List<SPoint> newl=OriginalListSP.ToList();
            while (containsUseless && newl.Count > 2)
            {
                containsUseless = false;
                SPoint p1;
                SPoint p2;
                SPoint p3;
                int toRemove=-1;
                for (int i = 0; i < newl.Count; i++)
                {
                    p1 = newl.ElementAt(i);
                    p2 = newl.ElementAt((i + 1) % newl.Count);
                    p3 = newl.ElementAt((i + 2) % newl.Count);
                    toRemove = (i + 1) % newl.Count;
                    containsUseless = hasCommonOwner(p1, p2, p3) && !p1.Equals(p3);
                    if (containsUseless)
                    {
                        break;
                    }
                }
                if (containsUseless)
                    newl.RemoveAt(toRemove);
            }
            return newl;
        }

        //
        // Summary:
        //     tests whether three spatial points have  common owner 
        //
        // Parameters:
        //   sp1:
        //     first spatial point of triangle S1,S2,S3 
        //   sp2:
        //     second spatial point of triangle 
        //
        //   sp3:
        //     third spatial point of triangle 
        //
        // Returns:
        //     true if they have, false otherwise
        private bool hasCommonOwner(SPoint sp1, SPoint sp2, SPoint sp3)
        {
            // Owners shared by sp1 and sp2 are intersected with owners shared by sp2 and sp3, and
            // any owner left counts as common.
            var l1 = sp1.getCommonOwners(sp2);
            var l2 = sp2.getCommonOwners(sp3);
            var l3 = SPoint.getCommon(l1, l2);
            if (l3.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Shows actualIndex and then each vertex's GraphIndex, each followed by a comma.
        /// </summary>
        public override string ToString()
        {
            string ret = "Simple Area: ";
            ret += "id aktualne:" + actualIndex.ToString();
            ret += "V: ";
            foreach (SPoint sp in V)
            {
                ret += sp.GraphIndex.ToString() + ", ";
            }
            return ret;
        }


        public void addEqSAreas(List<SimpleArea> sps)
        {
            foreach (SimpleArea sa in sps)
                addEqSArea(sa);
        }
        
        /// <summary>
        /// Adds sa only when it is not already present. Callers in EqOfSAreasSearch add the link in
        /// both directions themselves.
        /// </summary>
        public void addEqSArea(SimpleArea sa)
        {
            if (!EquivalentSAreas.Contains(sa))
            {
                EquivalentSAreas.Add(sa);
            }
        }

        /// <summary>
        /// Walks every consecutive pair of V, including last to first, and keeps each extra-edge
        /// index from SpecialGraph once, in first-seen order. Pairs that give -1 are skipped. The
        /// result replaces indexesOfSpecEgdes.
        /// </summary>
        internal void computeIndexesOfSpecEgdes(Graph<SPoint> SpecialGraph)
        {
            SPoint SPcurrent;
            SPoint SPcurrentNext;
            int index;
            List<int> Indexes = new List<int>();
            for (int i = 0; i < V.Count; i++)
            {
                SPcurrent = V.ElementAt(i);
                SPcurrentNext = V.ElementAt((i + 1) % V.Count);

                index = SpecialGraph.getIndexOfExtraEdge(SPcurrent, SPcurrentNext);
                if (index == - 1)
                {
                    continue;
                }
                if (!Indexes.Contains(index) && index != -1)
                    Indexes.Add(index);
            }
            indexesOfSpecEgdes = Indexes;
        }

        /// <summary>
        /// Both areas need computeIndexesOfSpecEgdes run first, because indexesOfSpecEgdes starts
        /// null and foreach over null throws. Returns true on the first index of sa1 that sa2 also
        /// holds.
        /// </summary>
        internal static bool hasCommonExtraEdge(SimpleArea sa1, SimpleArea sa2)
        {
            foreach (int id in sa1.indexesOfSpecEgdes)
            {
                if (sa2.indexesOfSpecEgdes.Contains(id))
                    return true;
            }
            return false;
        }
    }
}
