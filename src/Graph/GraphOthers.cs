/*
 * Graph helpers over SPoint data. One pair of methods tests whether two point cycles share a
 * directed edge. The other adds an edge between two vertices and records it as extra on both,
 * keyed by the other vertex's index with the value p.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Graph
{
    class GraphOthers
    {

       /// <summary>
       /// List1 is read as a closed cycle, so for [A,B,C] the pairs A→B, B→C and C→A are each
       /// looked up in List2Bigger; an empty List1 gives false.
       /// </summary>
       internal static bool hasCommonOriginalHalfEdge(List<SPoint> List1, List<SPoint> List2Bigger)
        {
            for (int i = 0; i < List1.Count(); i++)
            {
                if (hasEdge(List1.ElementAt(i), List1.ElementAt((i + 1) % List1.Count), List2Bigger))
                {
                    return true;
                }
            }
            return false;
        }

       /// <summary>
       /// Matches sPoint1 followed by sPoint2, wrapping from the last element to the first; the
       /// reversed order does not count.
       /// </summary>
       private static bool hasEdge(SPoint sPoint1, SPoint sPoint2,List<SPoint> List)
       {
           for (int i = 0; i < List.Count(); i++)
           {
               if (List.ElementAt(i).Equals(sPoint1) && List.ElementAt((i+1)%(List.Count())).Equals(sPoint2))
               {
                   return true;
               }
           }
           return false;
       }



       internal static void addExtraEdge(SPoint sp1, SPoint sp2, int p, Graph<SPoint> graph)
       {
           Vertex<SPoint> v1 = graph.GetVertexWithData(sp1);
           Vertex<SPoint> v2 = graph.GetVertexWithData(sp2);
           addExtraEdge(v1, v2, p, graph);
       }

       /// <summary>
       /// A vertex is never joined to itself. addEdge runs on every other call, but the extra-edge
       /// record is written only when v2 is not yet listed on v1, and then on both sides at once.
       /// </summary>
       internal static void addExtraEdge(Vertex<SPoint> v1, Vertex<SPoint> v2, int p, Graph<SPoint> graph)
       {

           if (v1.Equals(v2))
               return;
           graph.addEdge(v1, v2);
           if (!v1.ExtraEdges.Contains(v2))
           {
               v1.ExtraEdges.Add(v2);
               v2.ExtraEdges.Add(v1);
               v1.ExtraEdgeIndex.Add(v2.Index, p);
               v2.ExtraEdgeIndex.Add(v1.Index, p);
           }
       }


       private class NewEdges
       {
           public Vertex<SPoint> vv1;
           public Vertex<SPoint> vv2;
           public SPoint sp;
           public NewEdges(Vertex<SPoint> vv1, Vertex<SPoint> vv2, SPoint sp)
           {
               this.vv1 = vv1;
               this.vv2 = vv2;
               this.sp = sp;
           }
       }

    }
}
