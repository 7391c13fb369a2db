using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.Graph;

namespace WindowsFormsApplication1.SNetwork
{
    /// <summary>
    /// Each returned part lines up by index with InductedGraph.Components, so parts[i] belongs to
    /// component i.
    /// </summary>
    class ConfigurationParts
    {

        /// <summary>
        /// Function makeParts rozdeli blizke okolie bodu X na takzvane particie. Particia je zakladna konfiguracna zlozka. 
        /// </summary>
        /// <param name="SAreas"> the neighborhood in which we recognize the particles</param>
        /// <param name="InductedGraph"> vnoreny graf so svojim rozdelenim na komponety</param>
        /// <returns>a list of particles</returns> 
        internal static List<List<SimpleArea>> makeParts(List<SimpleArea> SAreas, Graph<SPoint> InductedGraph)
        {
            List < List<SimpleArea>> parts = new List<List<SimpleArea>>();
            // vytvorenie particii
            for (int i = 0; i < InductedGraph.Components.Count(); i++)
            {
                // One list is made per component even if no area falls into it, which keeps the
                // indexes aligned.
                parts.Add(new List<SimpleArea>());
            }
            // rozdelenie jednotlivych ploch do particii
            foreach (SimpleArea SA in SAreas)
            {
                for (int i = 0; i < InductedGraph.Components.Count(); i++)
                {
                    // Only the first vertex decides the part; an area whose first vertex is in
                    // several components is added to each of them.
                    if (InductedGraph.Components.ElementAt(i).Contains(SA.V.First()))
                    {
                        parts.ElementAt(i).Add(SA);
                    }
                }
            }



            // hladanie oblasti pre particie 
            for (int i = 0; i < InductedGraph.Components.Count(); i++)
            {
                // Parts with no areas return at once in findOuterForPart, so empty components
                // raise no error.
                findOuterForPart(parts.ElementAt(i), InductedGraph.Components.ElementAt(i));
            }



            return parts;
        }



        /// <summary>
        /// function findOuterForPart, it injects outer and inner attributes into simple area.
        /// </summary>
        /// <param name="part"> list with simple areas which represents particle </param>
        /// <param name="component"> list of spoints which represents component </param>
        private static void findOuterForPart(List<SimpleArea> part, List<SPoint> component)
        {
            if (part.Count() == 0) return;
            SimpleArea outerSA = null;

            // An area already marked outer from an earlier call ends the scan at once, and the
            // loop below still marks the other areas inner.
            foreach (SimpleArea sa in part)
            {
                // if simple area has previous attribute outer set
                if (sa.outer)
                {
                    //premenna outer isn't null, than set to outer to usual area
                    if (outerSA != null)
                    {
                        outerSA.outer = false;
                    }
                    outerSA = sa;
                    break;
                }


                // Areas already marked inner are never promoted to outer, even when they enclose
                // the whole component.
                if (!sa.inner)
                {
                    bool allIn = AllSPInOrOnBorder(sa, component);
                    //if all sp points are in or on borders or covers border, inner attribute is true
                    if (allIn == true)
                    {

                        // previous not null
                        if (outerSA != null)
                        {
                            // The outer candidate is kept by polygon area, for example 4.0 beats
                            // 2.5; on a tie the earlier area stays outer.
                            double area = Possitions.PolygonArea(outerSA.V);
                            double areaSA = Possitions.PolygonArea(sa.V);

                            // the bigger one is set to the true outer area and the smaller one stays a normal area.
                            if (area < areaSA)
                            {
                                // switching previous outer area and normal area
                                outerSA.outer = false;
                                sa.outer = true;
                                //actual max area
                                outerSA = sa; 
                            }
                        }
                        else
                        {
                            // premenna outerSA is null 
                            sa.outer = true;

                            //actual max area
                            outerSA = sa;

                        }
                    }
                }
            }

            // A part with areas must have one that encloses every sensor of its component,
            // otherwise the whole makeParts call fails.
            if (outerSA == null)
            {
                throw new Exception("nenasli sme vonkajsiu oblast pre dany komponent/particiu");

            }

            //premena outerSArea isn't null , therefore all other simple areas aren't outer
            foreach (SimpleArea sa in part)
            {
                // After this loop every area in the part is either outer or inner, and only one of
                // them is outer.
                if (!sa.outer && !sa.inner)
                {
                    sa.inner = true;
                }

            }

                

        }



        /// <summary>
        /// a simple function, which decides if all sp points are in or on borders
        /// </summary>
        /// <param name="sa">simple area</param>
        /// <param name="component">one component</param>
        /// <returns>a true value if all sp point are in borders or lies on the border, otherwise return false </returns>
        private static bool AllSPInOrOnBorder(SimpleArea sa, List<SPoint> component)
        {
            foreach (SPoint sp in component)
            {
                // Points on the border count as enclosed, so an area whose edge passes through a
                // sensor can still become outer.
                if ( !( Possitions.lieInPolygon(sa.Polygon, sp) || Possitions.lieOnBorder(sa.Polygon, sp)))
                {
                    return false;
                }
            }

            // An empty component gives true for any area.
            return true;



        }
    }
}
