/*
 * Graph node holding a data value, an integer Index and adjacency lists; identity rests solely on
 * Index, so equality and hashing ignore Data and the edge lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.Graph
{
    public class Vertex<T> 
    {
        public int Index;
        public T Data;
        public override int GetHashCode()
        {
            return Index;
        }
        public List<Vertex <T>> Edges=new List<Vertex<T>>(10);
        public List<Vertex<T>> ExtraEdges = new List<Vertex<T>>(10);
        public Dictionary<int, int> ExtraEdgeIndex = new Dictionary<int, int>();
        public List<EdgeWithAngle> EdgesWithAngles = new List<EdgeWithAngle>();

        /// <summary>
        /// Leaves Index at 0, so every vertex built this way equals every other vertex with Index
        /// 0.
        /// </summary>
        public Vertex()  { }
        public Vertex(T data)
        {
            Data = data;
        }
        public Vertex(T data,int id)
        {
            Data = data;
            Index = id;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Vertex<T>)) return false;
            if (((Vertex<T>)obj).Index == this.Index) return true;
            return false;
        }

        public override string ToString()
        {
            return "";
        }

    }
}
