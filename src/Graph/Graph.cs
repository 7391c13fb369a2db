/*
 * Undirected graph over data values, where each vertex gets an integer slot from 0 to 999. Edges
 * are recorded twice, in each vertex's Edges list and in a 1000×1000 boolean matrix, and the edit
 * methods keep both in step. addVertex returns the existing vertex for duplicate data. Cycle
 * search runs a backtracking DFS from every vertex and keeps only cycles that are not a rotation
 * or reversal of one already found. The clockwise helpers walk edges by the order of each vertex's
 * EdgesWithAngles list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;


namespace WindowsFormsApplication1.Graph
{
    public class Graph<T>
    {
        /// <summary>
        /// Nothing in this class clears this list, so repeated GetCycles calls keep earlier
        /// results. samecycle only filters out repeats.
        /// </summary>
        private List<List<Vertex<T>>> cycles = new List<List<Vertex<T>>>();
        
        #region properties

        /// <summary>
        /// Rows and columns are indexed by Vertex.Index. The 1000 size matches the slot limit in
        /// addVertex.
        /// </summary>
        private bool[][] matrix;
        public string name = "graph";   //pre kazdu konfiguraciu rozny nazov pri kresleni
        public double angleOfConf = 0; //uhol danej konfiguracie spojenej s grafom
        public List<Vertex<T>> Vertices;
        public List<Vertex<T>> SpecialVertices;
        public List<List<T>> Components = null;
        #endregion

        #region contructors

        public Graph()
        {
            SpecialVertices = new List<Vertex<T>>();
            // 400 is only the starting capacity. The hard limit of 1000 vertices is set by
            // addVertex.
            Vertices = new List<Vertex<T>>(400);
            matrix = new bool[1000][];

            for (int i = 0; i < matrix.Length; i++)
            {
                bool[] vl = new bool[1000];
                for (int j = 0; j < vl.Length; j++)
                {
                    vl[j] = false;
                }
                matrix[i] = vl;
            }
            visited = new List<Vertex<T>>();

        }
        /// <summary>
        /// Vertices are re-added in list order and get the lowest free slots, so indices can shift.
        /// For example, slots 0 and 2 in the original become 0 and 1 in the copy. In the second
        /// loop addVertex returns vertices that already exist. Only vertices and Edges are carried
        /// over; special vertices, extra edges, EdgesWithAngles, name and angleOfConf are not
        /// copied.
        /// </summary>
        public Graph<T> copyGraph()
        {
            Graph<T> graphTmp = new Graph<T>();
            foreach (Vertex<T> v in Vertices)
            {
                graphTmp.addVertex(v.Data);
            }
            foreach (Vertex<T> v in Vertices)
            {
                graphTmp.addVertex(v.Data);
                foreach (Vertex<T> n in v.Edges)
                {
                    graphTmp.addVertex(n.Data);
                    graphTmp.addEdge(n.Data, v.Data);
                }
            }
            return graphTmp;
        }

        #endregion

        #region methods


        public void findComponents()
        {
            Components = GraphAlg<T>.GetComponents(this);
        }

        #region geometric methods

        public void setName(string s)
        {
            this.name = s;
        }
        
        public double getDistanceOfVertices(int v1Id, int v2Id)
        {
            // Both indices must exist. The type check only covers the case where the data are not
            // MyPoint.
            Vertex<T> v1 = GetByIndex(v1Id);
            Vertex<T> v2 = GetByIndex(v2Id);
            if (v1.Data is MyPoint && v2.Data is MyPoint)
            {
                return Distances.distance(v1.Data, v2.Data);
            }
            else
                throw new Exception("Nevhodne volanie metody pre vzdialenost vrcholov - da sa len pre typ dat MyPoint");
        }
        #endregion

        public override string ToString()
        {
            string retValue = "_____________________________________ \r\n" +
                "  Graf pre konfiguráciu s uhlom " + this.angleOfConf.ToString();
            retValue += "\r\nVrcholy: ";
            foreach (Vertex<T> v in Vertices)
            {
                retValue += v.Index + ": " + v.ToString() + ",";
            }
            retValue += "\r\nHrany: ";
            foreach (Vertex<T> v in Vertices)
            {
                foreach (Vertex<T> neighbor in neighbours(v))
                {
                    retValue += " [" + v.Index + ";" + neighbor.Index + "] ";
                }
            }
            retValue += "\r\n_____________________________________";
            return retValue;
        }

        public void addVertexList(List<T> listOfVerexes)
        {
            foreach (T t in listOfVerexes)
            {
                this.addVertex(t);
            }
        }
        /// <summary>
        /// Returns a new list holding the same vertex objects in the same order.
        /// </summary>
        public List<Vertex<T>> ListOfIndexesToListOfVertices(List<Vertex<T>> l)
        {
            List<Vertex<T>> LL = new List<Vertex<T>>();
            foreach (Vertex<T> i in l)
            {
                LL.Add(i);
            }
            return LL;
        }
        
        public Vertex<T> addSpecialVertex(T t)
        {
            Vertex<T> v = this.addVertex(t);
            this.SpecialVertices.Add(v);
            return v;
        }

        /// <summary>
        /// Duplicates are found with Data.Equals, and the existing vertex is returned. Otherwise
        /// the lowest unused slot is taken. Example: with slots 0, 1 and 3 in use, the new vertex
        /// gets 2. Each probe is a linear scan, so adding is quadratic in the vertex count.
        /// </summary>
        public Vertex<T> addVertex(T t)
        {
            int id = this.GetIndexOfVertexWithData(t);
            if (id == -1)
            {
                for (int i = 0; i < 1000; i++)
                {
                    if (this.GetByIndex(i) == null)
                    {
                        Vertex<T> vNew = new Vertex<T>();
                        vNew.Data = t;
                        vNew.Index = i;
                        this.Vertices.Add(vNew);
                        return vNew;
                    }
                }
                throw new ArgumentException("Graph is full. It's allowed 1000 elements.");
            }
            return this.GetByIndex(id);
        }

        /// <summary>
        /// id must belong to an existing vertex. The EdgesWithAngles list of every vertex is
        /// emptied, so the clockwise helpers return null until those lists are rebuilt. ExtraEdges
        /// are left untouched.
        /// </summary>
        public void deleteVertex(int id)
        {
            Vertex<T> v = GetByIndex(id);

            foreach( Vertex<T> e in v.Edges)
            {
                e.Edges.Remove(v);
            }
            foreach (Vertex<T> ve in Vertices)
            {
                ve.EdgesWithAngles.Clear();
            }

            this.Vertices.Remove(v);
            this.SpecialVertices.Remove(v);
            for( int i = 0; i < 1000; i++)
            {
                this.matrix[i][id] = false;
                this.matrix[id][i] = false;
            }
        }
        public Vertex<T> GetByIndex(int id)
        {
            foreach (Vertex<T> v in this.Vertices)
            {
                if (v.Index == id)
                    return v;
            }
            return null;
        }
        /// <summary>
        /// Returns -1 when no vertex holds equal data.
        /// </summary>
        public int GetIndexOfVertexWithData(T t)
        {
            foreach (Vertex<T> v in this.Vertices)
            {
                if (v.Data.Equals(t))
                {
                    return v.Index;
                }
            }
            return -1;
        }

        public Vertex<T> GetVertexWithData(T t)
        {
            foreach (Vertex<T> v in this.Vertices)
            {
                if (v.Data.Equals(t))
                {
                    return v;
                }
            }
            return null;
        }

        public void addEdge(T t1, T t2)
        {
            Vertex<T> v1 = GetVertexWithData(t1);
            Vertex<T> v2 = GetVertexWithData(t2);

            // Self-loops are skipped silently. This check runs before the existence check, so a
            // self-loop on missing data does not throw.
            if (v1 != null && v1.Equals(v2)) //nmiem mat hranu na sam seba
                return;

            if (v1 != null && v2 != null)
            {
                this.matrix[v1.Index][v2.Index] = true;
                this.matrix[v2.Index][v1.Index] = true;

                if (!v1.Edges.Contains(v2))
                {
                    v1.Edges.Add(v2);
                    v2.Edges.Add(v1);
                }
            }
            else
            {
                throw new ArgumentException("t1 or t2 doesn't exist in the graph");
            }
        }

        /// <summary>
        /// Nothing checks that these vertices belong to this graph, but their Index values are
        /// written into the matrix.
        /// </summary>
        public void addEdge(Vertex<T> v1, Vertex<T> v2)
        {


            if(v1.Equals(v2)) //nemozne mat hranu na sam seba
                return;



            if (!v1.Edges.Contains(v2))
            {
                v1.Edges.Add(v2);
                v2.Edges.Add(v1);
                this.matrix[v1.Index][v2.Index] = true;
                this.matrix[v2.Index][v1.Index] = true;
            }
        }

        /// <summary>
        /// Also removes any extra edge and its ExtraEdgeIndex entry in both directions.
        /// </summary>
        public void deleteEdge(Vertex<T> v1, Vertex<T> v2)
        {
            v1.Edges.Remove(v2);
            v2.Edges.Remove(v1);

            v1.ExtraEdges.Remove(v2);
            v2.ExtraEdges.Remove(v1);

            v1.ExtraEdgeIndex.Remove(v2.Index);
            v2.ExtraEdgeIndex.Remove(v1.Index);

            this.matrix[v1.Index][v2.Index] = false;
            this.matrix[v2.Index][v1.Index] = false;
        }

        /// <summary>
        /// Returns a fresh list, so callers such as dfs can edit edges while they iterate. A null
        /// vertex gives an empty list.
        /// </summary>
        public List<Vertex<T>> neighbours(Vertex<T> v)
        {
            if (v == null)
            {
                return new List<Vertex<T>>();
            }
            return v.Edges.ToList<Vertex<T>>();
        }

        public List<Vertex<T>> extraNeighbours(Vertex<T> v)
        {
            return v.ExtraEdges.ToList<Vertex<T>>();
        }

        /// <summary>
        /// Returns -1 when v1 has no extra edge to v2.
        /// </summary>
        public int getIndexOfExtraEdge(Vertex<T> v1, Vertex<T> v2)
        {
            if (v1.ExtraEdgeIndex.ContainsKey(v2.Index))
            {
                return v1.ExtraEdgeIndex[v2.Index];
            }
            else return -1;
        }
        public int getIndexOfExtraEdge(T t1, T t2)
        {
            Vertex<T> v1 = GetVertexWithData(t1);
            Vertex<T> v2 = GetVertexWithData(t2);
            return getIndexOfExtraEdge(v1, v2);

        }
        /// <summary>
        /// The current DFS path, shared by dfs and checkExistAndAddCycle.
        /// </summary>
        List<Vertex<T>> visited; // hladanie cyklov
        /// <summary>
        /// Enumerates every simple path from initial by backtracking, so the cost can grow
        /// exponentially. When a neighbour is the start and the path already has at least three
        /// vertices, the path is a cycle. Example with triangle a-b-c: the path [a,b,c] sees a and
        /// records the cycle. Later [a,c,b] is rejected as its reversal. Removing v on exit lets
        /// other paths reuse it.
        /// </summary>
        public void dfs(Vertex<T> v, Vertex<T> initial)
        {
            visited.Add(v);
            foreach (Vertex<T> u in neighbours(v))
            {
                if (u.Equals(initial) && (visited.Count > 2))
                {
                    checkExistAndAddCycle();
                }
                if (!visited.Contains(u))
                {
                    dfs(u, initial);
                }
            }
            visited.Remove(v);
        }
        /// <summary>
        /// Runs the search again each time and returns the internal list itself, not a copy.
        /// </summary>
        public List<List<Vertex<T>>> GetCycles()
        {
             searchCycles();
             return cycles;
        }

        /// <summary>
        /// prida cyklus do zoznamu cyklov, len ak sa este nenachadza
        /// </summary>
        /// <returns></returns>
        private void checkExistAndAddCycle()
        {
            foreach (List<Vertex<T>> c in cycles)
            {
                if (samecycle(c, visited))
                {
                    return;
                }
            }
            List<Vertex<T>> newCycle = new List<Vertex<T>>();
            foreach (Vertex<T> vt in visited)
            {
                newCycle.Add(vt);
            }
            cycles.Add(newCycle);
        }

        

        public void searchCycles()
        {
            visited = new List<Vertex<T>>();
            List<Vertex<T>> initialPoints = this.Vertices;
            foreach (Vertex<T> v in initialPoints)
            {
                visited.Clear();
                this.dfs(v, v);
            }
        }

        /// <summary>
        /// dvojice bodov sa zhoduju len v poradi a v orientacii, cyklus moze zaciat v inom bode
        /// a ísť napríklad v záporne orientacii
        /// </summary>
        /// <returns></returns>
        public bool samecycle(List<T> cycle1, List<T> cycle2)
        {
            if (!(cycle1.Count == cycle2.Count))
            {
                return false;
            }
            List<Vertex<T>> l1 = new List<Vertex<T>>();
            List<Vertex<T>> l2 = new List<Vertex<T>>();
            foreach (T a in cycle1)
            {
                l1.Add(new Vertex<T>(a));
            }
            foreach (T a in cycle2)
            {
                l2.Add(new Vertex<T>(a));
            }
            return samecycle(l1, l2);
        }

        /// <summary>
        /// Only start positions in cycle2 that equal cycle1[0] are tried. Each one is checked
        /// forward and then reversed. Example: [a,b,c,d] matches [c,d,a,b] at start 2, and matches
        /// [a,d,c,b] in reverse at start 0. Two empty lists compare as false.
        /// </summary>
        private static bool samecycle(List<Vertex<T>> cycle1, List<Vertex<T>> cycle2)
        {
            bool equals = false;
            if (!(cycle1.Count == cycle2.Count))
            {
                return equals;
            }
            for (int startPositiononInCycle2 = 0; startPositiononInCycle2 < cycle1.Count; startPositiononInCycle2++)
            {
                equals = false;
                if (cycle1.ElementAt(0).Equals(cycle2.ElementAt(startPositiononInCycle2)))
                {
                    equals = true;
                    for (int i = 0; i < cycle1.Count; i++)
                    {
                        if (!cycle1.ElementAt(i).Equals(cycle2.ElementAt((startPositiononInCycle2 + i) % cycle1.Count)))
                        {
                            equals = false;
                        }
                    }
                    if (equals)
                    {
                        return equals;
                    }
                    equals = true;
                    for (int i = 0; i < cycle1.Count; i++)
                    {
                        if (!cycle1.ElementAt(((cycle1.Count - i)) % cycle1.Count).Equals
                            (cycle2.ElementAt((startPositiononInCycle2 + i) % cycle1.Count)))
                        {
                            equals = false;
                        }
                    }
                    if (equals)
                    {
                        return equals;
                    }
                }
            }
            return equals;
        }

        /// <summary>
        /// Finds the entry leading back to the vertex we came from and returns the vertex of the
        /// next entry, wrapping to the start. Example: entries to vertices 3, 7 and 9, coming from
        /// 9, give 3. With one entry it turns back to the vertex we came from. It returns null if
        /// that vertex is missing from the list.
        /// </summary>
        internal Vertex<T> getFirstRightNeighbourClockwise(Vertex<T> actual, Vertex<T> VertexFromWeCome)
        {
            int pos;
            EdgeWithAngle e0;
            foreach (EdgeWithAngle eTmp in actual.EdgesWithAngles)
            {
                if (eTmp.indexEVertex == VertexFromWeCome.Index)
                {
                    pos = actual.EdgesWithAngles.IndexOf(eTmp);
                    pos++;
                    pos %= actual.EdgesWithAngles.Count;
                    e0 = actual.EdgesWithAngles.ElementAt(pos);
                    return GetByIndex(e0.indexEVertex);
                }
            }
            return null;
        }

        internal EdgeWithAngle getFirstRightEdgeClockwise(Vertex<T> actual, Vertex<T> VertexFromWeCome)
        {
            int pos;
            EdgeWithAngle e0;

            foreach (EdgeWithAngle eTmp in actual.EdgesWithAngles)
            {
                if (eTmp.indexEVertex == VertexFromWeCome.Index)
                {
                    pos = actual.EdgesWithAngles.IndexOf(eTmp);
                    pos++;
                    pos %= actual.EdgesWithAngles.Count;
                    e0 = actual.EdgesWithAngles.ElementAt(pos);
                    return e0;
                }
            }
            return null;
        }

        /// <summary>
        /// Continues the walk from edge b→e at vertex e, treating b as the incoming vertex.
        /// </summary>
        internal EdgeWithAngle GetNextEdgeWithAngle(EdgeWithAngle e0)
        {
            return getFirstRightEdgeClockwise(GetByIndex(e0.indexEVertex), GetByIndex(e0.indexBVertex));
        }

        internal EdgeWithAngle GetNextEdgeWithAngle(Vertex<T> previous, EdgeWithAngle e0)
        {
            return getFirstRightEdgeClockwise(GetByIndex(e0.indexEVertex), previous);
        }
 
        #endregion
    }
}
