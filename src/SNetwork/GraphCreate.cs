/*
 * Builds graphs over SPoint vertices from a Configuration and extends them so that different
 * configurations can be matched. makeGraph and makeSpecialGraph turn each sensor into a path from
 * its begin point, through its ordered ActualSPsWithDist, to its end point. makeSpecialGraphs
 * pairs each configuration with two entries of addconfs and copies their InductedGraph. It then
 * joins SPoints that are equal under the add-configuration's angle with extra edges, and
 * computeIntersectionsINGraph splits edges where such an extra edge crosses an ordinary edge.
 * Program.cloud.sn is rotated before the special graphs are built, and every build writes
 * GraphIndex values back onto the SPoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Graph;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.SNetwork
{
    class GraphCreate
    {
        /// <summary>
        /// A crossing found during the search: extra edge sv1–sv2 crosses ordinary edge nv1–nv2 at
        /// sp. nv1 and nv2 are null when the crossing sits on an endpoint of the ordinary edge.
        /// special is passed as false at every construction in this file.
        /// </summary>
        private class NewEdges
        {
            public Vertex<SPoint> sv1, sv2, nv1, nv2;
            public SPoint sp;
            public Boolean special;
            public NewEdges(Vertex<SPoint> sv1,Vertex<SPoint> sv2, Vertex<SPoint> nv1, Vertex<SPoint> nv2, SPoint sp, bool special)
	        {
                this.nv1 = nv1;
                this.nv2 = nv2;
                this.sv1 = sv1;
                this.sv2 = sv2;
                this.sp = sp;
                this.special = special;
	        }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Two records match when sp is equal and the extra edge is the same in either
            /// direction. The crossed edge must also match in either direction. List.Contains uses
            /// this so the same crossing, reached again by the nested loops, is stored only once.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is NewEdges)) return false;
                NewEdges ne = (NewEdges)obj;
                if (ne.sp.Equals(sp))
                {
                    if ((ne.sv1.Equals(sv1) && ne.sv2.Equals(sv2)) ||
                         (ne.sv1.Equals(sv2) && ne.sv2.Equals(sv1)))
                    {
                        // A record without a crossed edge equals only another record without one;
                        // this check also keeps the nv2 calls below away from null.
                        if (nv1 == null || ne.nv1 == null) return nv1 == ne.nv1;
                        if (nv1.Equals(ne.nv1) && nv2.Equals(ne.nv2)) return true;
                        if (nv1.Equals(ne.nv2) && nv2.Equals(ne.nv1)) return true;
                    }
                        
                }
                return false;
            }
        }


        /// <summary>
        /// Najdenie vsetkych priesecnikov vychazajucich zo senzorov
        /// </summary>
        private static void computeIntersectionsINGraph(Graph<SPoint> specialGraph)
        {
            MyPoint inters;
            Vertex<SPoint> newVertex;
            SPoint sp;
            NewEdges nedges;
            List<NewEdges> newEdgesList = new List<NewEdges>();

            // Every extra edge spRS–spRSEq is tested against every ordinary edge spBS–spBSNeigh
            // that shares no vertex with it and is not itself an extra edge of spBS. The cost
            // grows as vertices × extra edges × vertices × edges.
            foreach (Vertex<SPoint> spRS in specialGraph.Vertices)
            {
                foreach (Vertex<SPoint> spRSEq in spRS.ExtraEdges)
                {
                    foreach (Vertex<SPoint> spBS in specialGraph.Vertices)
                    {
                        if (!spBS.Equals(spRS) && !spBS.Equals(spRSEq))
                        {
                            foreach (Vertex<SPoint> spBSNeigh in spBS.Edges)
                            {

                                if (!spBSNeigh.Equals(spRS) && 
                                    !spBSNeigh.Equals(spRSEq) &&
                                    !spBSNeigh.Equals(spBS) &&
                                    !spBS.ExtraEdges.Contains(spBSNeigh))
                                {
                                    // A null result is treated as no crossing.
                                    inters = IntersectionMath.Intersection(spRS.Data.Location, spRSEq.Data.Location,
                                                                          spBS.Data.Location, spBSNeigh.Data.Location);
                                    if (inters != null)
                                    {
                                        // The point is wrapped as an SPoint carrying spBS's angle,
                                        // so it can be compared with existing vertex data through
                                        // SPoint.Equals.
                                        sp = new SPoint(null, null, null, spBS.Data.Angle, inters);
                                        // A crossing equal to an endpoint of the ordinary edge
                                        // needs no new vertex, so only the extra edge is recorded
                                        // and will be split at that existing vertex.
                                        if (sp.Equals(spBS.Data) || sp.Equals(spBSNeigh.Data))
                                        {
                                            nedges = new NewEdges(spRS, spRSEq, null, null, sp,false);
                                            if (!newEdgesList.Contains(nedges))
                                                newEdgesList.Add(nedges);
                                        }
                                        else
                                        {
                                            // An interior crossing records both edges, so both can
                                            // be split at one shared new vertex.
                                            nedges = new NewEdges(spRS, spRSEq, spBS, spBSNeigh, sp,false);
                                            if(!newEdgesList.Contains(nedges))
                                                 newEdgesList.Add(nedges);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            int index;
            // All changes are applied after the search ends, so the vertex and edge collections
            // enumerated above are not changed while they are enumerated.
            if (newEdgesList.Count > 0)
            {
                foreach (NewEdges ne in newEdgesList)
                {
                    if (ne.nv1 == null)
                    {
                        // The index of the extra edge is read before deleteEdge removes it, and
                        // both halves are added with that same index.
                        index = specialGraph.getIndexOfExtraEdge(ne.sv1, ne.sv2);
                        specialGraph.deleteEdge(ne.sv1, ne.sv2);
                        // The vertex is looked up by data; it is expected to exist because sp
                        // equals the data of spBS or spBSNeigh.
                        newVertex = specialGraph.GetVertexWithData(ne.sp);

                        GraphOthers.addExtraEdge(ne.sv1, newVertex, index, specialGraph);
                        GraphOthers.addExtraEdge(ne.sv2, newVertex, index, specialGraph);
                    }
                    else
                    {
                        
                        index = specialGraph.getIndexOfExtraEdge(ne.sv1, ne.sv2);
                        specialGraph.deleteEdge(ne.sv1, ne.sv2);
                        specialGraph.deleteEdge(ne.nv1, ne.nv2);
                        // An earlier record at the same point may already have created the vertex.
                        // Otherwise a special vertex is added, and the SPoint is given its graph
                        // index and the speacial flag.
                        newVertex = specialGraph.GetVertexWithData(ne.sp);
                        if (newVertex == null)
                        {
                            newVertex = specialGraph.addSpecialVertex(ne.sp);
                            ne.sp.GraphIndex = newVertex.Index;
                            ne.sp.speacial = true;
                        }

                        GraphOthers.addExtraEdge(ne.sv1, newVertex, index, specialGraph);
                        GraphOthers.addExtraEdge(ne.sv2, newVertex, index, specialGraph);
                        // The ordinary edge is rebuilt as nv1–new and new–nv2 with addEdge, while
                        // the extra halves go through GraphOthers.addExtraEdge.
                        specialGraph.addEdge(ne.nv2, newVertex);
                        specialGraph.addEdge(ne.nv1, newVertex);

                    }
                    // The other records on the edges just split move to the part that holds their
                    // point, so crossings on one edge are chained.
                    foreach (NewEdges other in newEdgesList)
                    {
                        // other == ne compares references. narrowToPart rewrites other's fields in
                        // place. Example: extra edge A–B is crossed at P1 and P2, and P1 becomes
                        // vertex M; the P2 record's A–B then turns into A–M or M–B, so it later
                        // splits an edge that still exists.
                        if (other == ne) continue;
                        narrowToPart(ref other.sv1, ref other.sv2, other.sp, ne.sv1, ne.sv2, newVertex);
                        if (ne.nv1 != null)
                            narrowToPart(ref other.nv1, ref other.nv2, other.sp, ne.nv1, ne.nv2, newVertex);
                    }
                }
            }
        }

        /// <summary>
        /// When a–b is the edge v1–v2 that was split at mid, it becomes a–mid or mid–b, whichever
        /// holds sp.
        /// </summary>
        private static void narrowToPart(ref Vertex<SPoint> a, ref Vertex<SPoint> b, SPoint sp, Vertex<SPoint> v1, Vertex<SPoint> v2, Vertex<SPoint> mid)
        {
            // Records with no crossed edge (a is null) and records on a different edge are left
            // unchanged.
            if (a == null || !((a.Equals(v1) && b.Equals(v2)) || (a.Equals(v2) && b.Equals(v1))))
                return;
            // The half is chosen by distance from a: if sp is nearer to a than mid is, sp lies on
            // a–mid. Example: a at (0,0), mid at (5,0) and sp at (2,0) give 2 < 5, so b becomes
            // mid.
            if (Distances.distance(a.Data.Location, sp.Location) < Distances.distance(a.Data.Location, mid.Data.Location))
                b = mid;
            else
                a = mid;
        }

        public static Graph<SPoint> makeSpecialGraph(Configuration conf)
        {
            // The shared network is rotated to conf.angle before any sensor is read, so
            // s.ActualSPsWithDist reflects that angle.
            Program.cloud.sn.rotateNetworkAndSearchInters(conf.angle);
            Graph<SPoint> specialGraph = new Graph<SPoint>();

            SPoint spNext, spEnd, spLocationBegin, spLocationEnd, lastLocation;
            foreach (Sensor s in conf.Sensors)
            {
                // Every sensor endpoint must have an SPoint in conf, or an exception is thrown.
                // The same SPoint may be added from several sensors that share it.
                spLocationBegin = conf.GetSPWithLoc(s.b);
                if (spLocationBegin == null) throw new Exception("Musi existovat taky SP s lokalizaciou s.b");
                specialGraph.addVertex(spLocationBegin);

                spLocationEnd = conf.GetSPWithLoc(s.e);
                if (spLocationEnd == null) throw new Exception("Musi existovat taky SP s lokalizaciou s.e");
                specialGraph.addVertex(spLocationEnd);

                
                lastLocation = spLocationBegin;
                // ActualSPsWithDist is ordered by IntesectionsSearch.sortIntersections, so
                // consecutive points form the chain b → p1 → … → e.
                foreach (MyPointWithDist mpd in s.ActualSPsWithDist)
                {
                    spNext = conf.GetSPWithLoc(mpd.location);
                    specialGraph.addVertex(spNext);
                    specialGraph.addEdge(lastLocation, spNext);
                    lastLocation = spNext;
                }
                // A sensor with no inner points becomes the single edge b–e.
                if(s.ActualSPsWithDist.Count == 0 )
                    specialGraph.addEdge(spLocationBegin, spLocationEnd);
                else
                {
                    specialGraph.addEdge(lastLocation, spLocationEnd);
                }
            }
            // GraphIndex is written back only after all sensors are added, so each SPoint holds
            // its index in this graph.
            foreach(SPoint tsp in conf.SPs)
            {
                tsp.GraphIndex = specialGraph.GetIndexOfVertexWithData(tsp);
            }
            return specialGraph;
        }

        /// <summary>
        /// Builds the same sensor-path graph as makeSpecialGraph, but without rotating the network,
        /// so it uses the sensors' current ActualSPsWithDist. The GraphIndex values it writes
        /// replace those from any earlier build.
        /// </summary>
        public static Graph<SPoint> makeGraph(Configuration conf)
        {
            Graph<SPoint> graph = new Graph<SPoint>();

            SPoint spNext, spLocationBegin, spLocationEnd, lastLocation;
            foreach (Sensor s in conf.Sensors)
            {
                spLocationBegin = conf.GetSPWithLoc(s.b);
                if (spLocationBegin == null) throw new Exception("Musi existovat taky SP s lokalizaciou s.b");
                graph.addVertex(spLocationBegin);

                spLocationEnd = conf.GetSPWithLoc(s.e);
                if (spLocationEnd == null) throw new Exception("Musi existovat taky SP s lokalizaciou s.e");
                graph.addVertex(spLocationEnd);

                lastLocation = spLocationBegin;
                foreach (MyPointWithDist mpd in s.ActualSPsWithDist)
                {
                    spNext = conf.GetSPWithLoc(mpd.location);
                    graph.addVertex(spNext);
                    graph.addEdge(lastLocation, spNext);
                    lastLocation = spNext;
                }
                if (s.ActualSPsWithDist.Count == 0)
                    graph.addEdge(spLocationBegin, spLocationEnd);
                else
                    graph.addEdge(lastLocation, spLocationEnd);
            }
            foreach (SPoint tsp in conf.SPs)
            {
                tsp.GraphIndex = graph.GetIndexOfVertexWithData(tsp);
            }
            return graph;
        }

        /// <summary>
        /// Vytvara grafy splnajuce podmienky pre pouzitim vo vnutenej metode pre hladanie zhody rozlicnych konfiguracii
        /// </summary>
        /// <param name="confs">Zoznam konfiguracii</param>
        /// <param name="addconfs">Pridane konfiguracie s ich grafami, ktore zakreslili poslednu cestu</param>
        public static void makeSpecialGraphs(List<Configuration> confs, List<Configuration> addconfs)
        {
            // With fewer than two configurations nothing is built.
            if (confs.Count < 2)
                return;
            Configuration actConf;
            // addconfs holds three entries per configuration. Entry i*3 is paired with confs[i],
            // and entry i*3+2 with the next configuration, wrapping to confs[0] after the last.
            // Example: with 3 configurations, i = 2 uses addconfs[6] with confs[2] and addconfs[8]
            // with confs[0]. Entry i*3+1 is not touched here.
            for (int i = 0; i < confs.Count; i++)
            {
                actConf = addconfs.ElementAt(i * 3);
                actConf.SpecialGraph = makeSpecialGraphToNextAddConf(actConf, confs.ElementAt(i));
                actConf.SpecialGraph.findComponents();
                actConf = addconfs.ElementAt(i * 3 + 2);
                actConf.SpecialGraph = makeSpecialGraphToNextAddConf(actConf, confs.ElementAt((i+1)%confs.Count));                
                actConf.SpecialGraph.findComponents();
            }
        }

        /// <summary>
        /// Rekonstrukcia staveb v konfiguracii tak,
        /// aby sme mohli najst spolocne miesta navstivene na inej konfiguracii.
        /// </summary>
        /// <param name="nextaddconf">Nasledujuca konfiguracia s jej grafom pre reskladu a hladanie priesecnikov</param>
        /// <param name="conf">Konfiguracia, od ktorej sa odvadza sklad</param>
        private static Graph<SPoint> makeSpecialGraphToNextAddConf(Configuration nextaddconf, Configuration conf)
        {

            // The network is rotated to the add-configuration's angle before getEqSPsWithAngle is
            // asked for SPoints equal at that angle.
            Program.cloud.sn.rotateNetworkAndSearchInters(nextaddconf.angle);
            //vytvorenie kopie subgrafu o su susednej konfiguracie, a spojenie s tymto grafom pre hladanie potencialnych priesecnikov
            Graph<SPoint> specialGraph = nextaddconf.InductedGraph.copyGraph();
            // The copy is tagged with the angle of conf, not that of nextaddconf.
            specialGraph.angleOfConf = conf.angle;
            //z jednej konfiguracie sa vytvoria zoznamy z konfiguracie tak, aby najprv boli spojene SP co maju rovnaky uhol
            foreach (SPoint spc in conf.SPs)
            {
                // lsp is the group of SPoints that coincide with spc when viewed at
                // nextaddconf.angle.
                List<SPoint> lsp = spc.getEqSPsWithAngle(nextaddconf.angle);

                //Vytvaranie nevyhnutnych a koncovych prerabok v grafe
                foreach (SPoint spi in lsp)
                {
                    foreach (SPoint spj in lsp)
                    {
                        // Each ordered pair of distinct SPoints in the group that are not already
                        // neighbours gets an extra edge. The edge is tagged with spc.GraphIndex,
                        // which computeIntersectionsINGraph later passes on to both halves when it
                        // splits the edge.
                        if (!spi.Equals(spj))
                        {
                            List<Vertex<SPoint>> neigh = specialGraph.neighbours(specialGraph.GetVertexWithData(spi));
                            Vertex<SPoint> eqVertex = specialGraph.GetVertexWithData(spj);
                            if (!neigh.Contains(eqVertex))
                            {
                                GraphOthers.addExtraEdge(spi, spj, spc.GraphIndex, specialGraph);
                            }
                        }
                    }
                }
            }
            computeIntersectionsINGraph(specialGraph); //Najdenie priesecnikov novo vytvorenej konf. a jej prerobok
            return specialGraph;
        }
    }
}
