/*
 * Finds the faces of a planar graph of SPoints and wraps each one as a SimpleArea. searchAreas
 * first orders every vertex's edges by angle, then walks each unvisited directed edge around its
 * face through GetNextEdgeWithAngle, and the visited flags put each edge into one face. The static
 * cycles list gathers face vertex indexes during a call, while areaIndex keeps counting across
 * calls. Small extra areas are also built from configuration overlaps, from points shared by more
 * than two sensors and from undefined three-sensor events. searchSpecialAreas runs the face search
 * on each configuration's special graph, drops the areas that ItIsInCompletedGraph matches and
 * links the remaining areas that share extra edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Graph;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.SNetwork
{
    class SAreasSearch
    {
        /// <summary>
        /// This counter is not reset here, so every SimpleArea built by searchAreas gets a distinct
        /// index.
        /// </summary>
        public static int areaIndex = 0;
        static List<List<int>> cycles;

        public static List<SimpleArea> searchAreas(Graph<SPoint> IndGraph)
        {
            // Fills and orders each vertex's EdgesWithAngles, the list the face walk below
            // iterates, so this call has to come first.
            SortEdgesClockWise(IndGraph);

            // The list is replaced on each call so that faces from an earlier graph are not
            // carried over.
            cycles = new List<List<int>>(20);

            foreach (Vertex<SPoint> v1 in IndGraph.Vertices)
            {
                findNeighbouringFaces(v1, IndGraph);
            }

            List<SimpleArea> result = new List<SimpleArea>(20);

            foreach (List<int> area in cycles)
            {
                List<SPoint> sps = new List<SPoint>(20);

                foreach (int i in area)
                {
                    // Cycle entries are graph indexes, which are turned back into each vertex's
                    // SPoint data.
                    SPoint sp = IndGraph.GetByIndex(i).Data;
                    sps.Add(sp);
                }

                SimpleArea sa = new SimpleArea(sps);
                sa.actualIndex = areaIndex;
                sa.index = areaIndex;
                areaIndex++;
                
                result.Add(sa);
            }

            return result;

        }
        public static void SortEdgesClockWise(Graph<SPoint> G)
        {
            foreach (Vertex<SPoint> v1 in G.Vertices)
            {
                sortEdgesOfVertex(G, v1);
            }
        }
        private static void sortEdgesOfVertex(Graph<SPoint> g, Vertex<SPoint> v1)
        {
            List<Vertex<SPoint>> VertNeighbours = g.ListOfIndexesToListOfVertices(v1.Edges);

            

            MyPoint vPos = v1.Data.Location;
            // Reference point one unit below vPos in y; each neighbour's angle is measured at vPos
            // from this direction.
            MyPoint vmore = new MyPoint(vPos.x, vPos.y-1);

            foreach (Vertex<SPoint> v2 in VertNeighbours)
            {
                double angle = Angles.angleTriangle(vmore, vPos, v2.Data.Location);
                // Neighbours at smaller x are mirrored to 360 − angle, so directions on the two
                // sides of the reference get different values over a full turn.
                if (vPos.x > v2.Data.Location.x) angle = 360 - angle;
                EdgeWithAngle edgeWithAngle = new EdgeWithAngle(v1.Index, v2.Index, angle);
                // The Contains check stops repeated sorting from adding the same edge twice; the
                // list is then ordered by EdgeWithAngle's own comparison.
                if(!v1.EdgesWithAngles.Contains(edgeWithAngle)) v1.EdgesWithAngles.Add(edgeWithAngle);
            }
            v1.EdgesWithAngles.Sort();
        }


        private static void findNeighbouringFaces(Vertex<SPoint> v, Graph<SPoint> G)
        {
            // Each unvisited edge starts a new face, and edges met during the walk are flagged so
            // that later vertices skip them and no face is recorded twice. The inner loop ends
            // only when GetNextEdgeWithAngle leads back to C.
            foreach (EdgeWithAngle C in v.EdgesWithAngles)
            {
                if (!C.flagVisited)
                {
                    List<int> area = new List<int>(20);

                    C.flagVisited = true;

                    area.Add(C.indexBVertex); // zacina v mojom vycisleni v Data a nie v Data.Location a je to jedno
                    EdgeWithAngle prednaslednyWithAngle = G.GetNextEdgeWithAngle(C);
                    while (!C.Equals(prednaslednyWithAngle))
                    {
                        prednaslednyWithAngle.flagVisited = true;
                        area.Add(prednaslednyWithAngle.indexBVertex);

                        prednaslednyWithAngle = G.GetNextEdgeWithAngle(prednaslednyWithAngle);
                    }
                    cycles.Add(area);
                }
            }
        }


        public static List<SimpleArea> getEmptyAreas(Configuration conf)
        {
            List<SimpleArea> result = new List<SimpleArea>();
            // When Overlaps is null nothing is added, not even the three-owner areas; an empty
            // non-null list still lets those areas through.
            if (conf.Overlaps != null)
            {
                if (conf.Overlaps.Count > 0)
                {
                    result  = makeEmptyAreasFromOverlaps(conf);
                }

                foreach (SimpleArea s in searchIntersecionsOfThree(conf))
                {
                    result.Add(s);
                }
            }
                
            return result;
        }

        private static List<SimpleArea> makeEmptyAreasFromOverlaps(Configuration conf)
        {
            List<SimpleArea> result = new List<SimpleArea>(conf.Overlaps.Count);
            List<SPoint> sps;
            foreach (Overlap o in conf.Overlaps)
            {
                sps = new List<SPoint>(2);
                // Overlap endpoints are mapped back to the configuration's SPoints by location,
                // giving a two-point area.
                sps.Add(conf.GetSPWithLoc(o.ls.b));
                sps.Add(conf.GetSPWithLoc(o.ls.e));
                result.Add(new SimpleArea(sps, conf.angle));
            }
                return result;
        }

        private static List<SimpleArea> searchIntersecionsOfThree(Configuration conf)
        {
            List<SimpleArea> result = new List<SimpleArea>(4);
            
            List<SPoint> sps;

            foreach (SPoint sp in conf.SPs)
            {
                // A point owned by more than two sensors becomes a one-point area.
                if (sp.Owners.Count > 2)
                {
                    sps = new List<SPoint>() { sp };
                    result.Add(new SimpleArea(sps, conf.angle ));
                }
            }

            SimpleArea s;
            foreach (Events.Event ev in conf.Events)
            {
                if (ev.type == Events.Event.UNDEFINED)
                {
                    s = makeSAreasFromUndef(ev, conf);
                    if(s!=null)
                        result.Add(s);
                }
            }

            return result;
        }

        private static SimpleArea makeSAreasFromUndef(Events.Event ev, Configuration conf)
        {
            // Undefined events must involve exactly three sensors; any other count throws.
            if (ev.Acters.Count != 3)
            {
                throw new Exception("Akteri maju byt prave traja!");
            }
            List<SPoint> p1, p2, p3, sps;
            Sensor s1 = ev.Acters.ElementAt(0);
            Sensor s2 = ev.Acters.ElementAt(1);
            Sensor s3 = ev.Acters.ElementAt(2);

            p1 = conf.getCommonSP(s1, s2);
            p2 = conf.getCommonSP(s2, s3);
            p3 = conf.getCommonSP(s1, s3);

            // An area is built only when every pair of the three sensors shares exactly one
            // SPoint, and repeated points are dropped, so if all pairs share the same point P the
            // area is just [P].
            if (p1.Count == 1 && p2.Count == 1 && p3.Count == 1)
            {
                sps = new List<SPoint>(3);
                sps.Add(p1.ElementAt(0));
                if (!sps.Contains(p2.ElementAt(0)))
                {
                    sps.Add(p2.ElementAt(0));
                }
                if (!sps.Contains(p3.ElementAt(0)))
                {
                    sps.Add(p3.ElementAt(0));
                }
                return new SimpleArea(sps, conf.angle);
            }
            else return null;
                

        }

        private static SimpleArea getAreaWithSP(List<SimpleArea> result, SPoint sPoint)
        {
            // Returns the first area whose vertex list holds a point equal to sPoint, or null when
            // none does.
            foreach (SimpleArea s in result)
            {
                foreach (SPoint p in s.V)
                {
                    if (sPoint.Equals(p)) return s;
                }
            }
            return null;
        }


        internal static void searchSpecialAreas(List<Configuration> AdditionalConfigs)
        {
            List<SimpleArea> functionless=new List<SimpleArea>();
            foreach (Configuration conf in AdditionalConfigs)
            {
                if (conf.SpecialGraph != null)
                {
                    // functionless is rebuilt for each configuration. Matching areas are removed
                    // after the loop, because removing from SpecialSAreas while enumerating it
                    // would throw. Angle is still set on the areas that are later removed.
                    functionless = new List<SimpleArea>();
                    conf.SpecialSAreas = searchAreas(conf.SpecialGraph);
                    conf.SpecialParts = ConfigurationParts.makeParts(conf.SpecialSAreas, conf.SpecialGraph);
                    foreach (SimpleArea sa in conf.SpecialSAreas)
                    {
                        if(ItIsInCompletedGraph(sa,conf.SpecialGraph))
                            functionless.Add(sa);
                        sa.Angle = conf.angle;
                    }
                    foreach (SimpleArea sa in functionless)
                    {
                        conf.SpecialSAreas.Remove(sa);
                    }
                }
                
            }

            // The second pass starts only after every configuration's area list is final. Each
            // area's special-edge indexes are computed and its neighbour list cleared before any
            // pair is compared.
            foreach (Configuration conf in AdditionalConfigs)
            {
                if (conf.SpecialGraph != null)
                {
                    foreach (SimpleArea sa in conf.SpecialSAreas)
                    {
                        sa.computeIndexesOfSpecEgdes(conf.SpecialGraph);
                        sa.neighbours=new List<int>();
                    }
                    foreach (var sa1 in conf.SpecialSAreas)
                    {
                        foreach (var sa2 in conf.SpecialSAreas)
                        {
                            if (!sa1.Equals(sa2))
                            {
                                if (SimpleArea.hasCommonExtraEdge(sa1, sa2))
                                {
                                    // When two areas share an extra edge, each records the other
                                    // and then takes in the other's neighbours. Areas chained
                                    // through shared edges therefore gather common lists. Since
                                    // sa2 already holds sa1's index when its list is copied back,
                                    // an area can end up listing its own index.
                                    if (!sa2.neighbours.Contains(sa1.index))
                                    {
                                        sa2.neighbours.Add(sa1.index);
                                    }
                                    if (!sa1.neighbours.Contains(sa2.index))
                                    {
                                        sa1.neighbours.Add(sa2.index);
                                    }
                                    foreach (int otherSAIndex in sa1.neighbours)
                                    {
                                        if (!sa2.neighbours.Contains(otherSAIndex))
                                        {
                                            sa2.neighbours.Add(otherSAIndex);
                                        }
                                    }
                                    foreach (int otherSAIndex in sa2.neighbours)
                                    {
                                        if (!sa1.neighbours.Contains(otherSAIndex))
                                        {
                                            sa1.neighbours.Add(otherSAIndex);
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                }
                
            }
        }

        private static bool ItIsInCompletedGraph(SimpleArea sa, Graph<SPoint> SpecialGraph)
        {
            // These are the equivalents of the first vertex under the graph's angleOfConf. The
            // area needs one equivalent s that every vertex shares, with speacial points and
            // event-location points exempt; sa.V must not be empty.
            List<SPoint> sps = sa.V.First().getEqSPsWithAngle(SpecialGraph.angleOfConf);
            bool foundSPIndex = false;
            bool allEq = false;
            SPoint eqSP = null;
            foreach (SPoint s in sps)
            {
                allEq = true;
                foreach (SPoint sp in sa.V)
                {
                    if (!sp.hasEqSP(s)&&!sp.speacial&&!sp.AddedAsEventLocation)
                    {
                        allEq = false;
                        break;
                    }
                }
                if (allEq)
                {
                    foundSPIndex = true;
                    eqSP = s;
                    break;
                }
            }

            if (!foundSPIndex)
                return false;

            SPoint spB;
            SPoint spE;
            int index;
            // Walks each boundary edge, the closing edge included, and returns true when the
            // extra-edge index of that pair equals the matched point's GraphIndex.
            for (int i = 0; i < sa.V.Count; i++)
            {
                spB = sa.V.ElementAt(i);
                spE=sa.V.ElementAt((i+1) % sa.V.Count);
                index=SpecialGraph.getIndexOfExtraEdge(spB,spE);
                if(index==eqSP.GraphIndex)
                    return true;
                
            }
                
            return false;
        }
    }
}
