using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.Graph
{
   internal class GraphAlg<T>
    {
        /// <summary>
        /// The static state makes this non-reentrant, and calls from more than one thread would
        /// interfere.
        /// </summary>
        private static List<Vertex<T>> visited;
        private static List<T> component;

        /// <summary>
        /// vypocitania vsetkych komponent v grafe vracia ich zoznam
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public static List<List<T>> GetComponents(Graph<T> graph)
        {
            List<List<T>> components = new List<List<T>>();
            visited=new List<Vertex<T>>();
            foreach (Vertex<T> v in graph.Vertices)
            {
                if (!visited.Contains(v))
                {
                    component = new List<T>(); GetComponentWithVertex(v, graph); components.Add(component);
                }
            }
            return components;
        }
        /// <summary>
        /// dostane zadany vrchol z ktoreho rekurzivne zisti komponentu v ktorej sa tento vrchol nachadza, Data su v komponente ulozene
        /// </summary>
        /// <param name="v"></param>
        /// <param name="graph"></param>
        public static void GetComponentWithVertex(Vertex<T> v, Graph<T> graph)
        {
            if (!visited.Contains(v))
            {
                component.Add(v.Data);
                visited.Add(v);
                foreach (Vertex<T> k in graph.neighbours(v))
                {
                    // The recursion depth grows with the component size, so very large components
                    // can overflow the stack.
                    GetComponentWithVertex(k, graph);
                }
            }
        }

    }
}
