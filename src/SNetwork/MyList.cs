/*
 * Compares lists as unordered sets and as cyclic sequences that may be rotated or reversed, so one
 * boundary stored from a different start or direction still matches. SameLists does the cyclic
 * comparison, and SubCycle and SameIndexes hand their checks to it. getListsTogether joins the
 * wrapped pieces that SubCycle cuts out. Equality throughout is each element's Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1.SNetwork
{
    class MyList<T>
    {
        //spojit 2 listy - v druhom nebudu tie body ak budu v prvom
        public static List<T> getListsTogether(List<T> l1, List<T> l2)
        {
            // The result is a new list holding l1's items, duplicates included, followed by l2's
            // items that are not already present, so a repeated item in l2 is added once.
            List<T> both = l1.ToList();
            foreach (T t in l2)
            {
                if (!both.Contains(t))
                {

                    both.Add(t);
                }
            }
            return both;
        }

        //ten isty usek v inom ipredstavasni, ale s inak poradim
        public static bool SameLists(List<T> l1, List<T> l2)
        {
            if (l1.Count != l2.Count) 
                return false;
            // One attempt is made per occurrence of l1's first element in l2, plus one more, and
            // start falls back to 0 when IndexOf finds no further match. Two empty lists reach
            // First() and throw.
            int count = l2.Count(i => i.Equals(l1.First()));

            int start = -1;
            for(int zac=0;zac<=count;zac++)
            {

                start =l2.IndexOf(l1.First(), start+1);
                if (start == -1) start = 0;
                bool sameForward = true;
                bool sameBackward = true;
                // Forward compares l1[i] with l2[start+i] and backward with l2[start-i], both
                // modulo the length. Example: for l1=[A,B,C] and l2=[C,B,A], start is 2; forward
                // fails at B against C, while backward matches A, B and C.
                for (int i = 0; i < l1.Count; i++)
                {
                    if(!l1.ElementAt(i).Equals(l2.ElementAt((i + start) % l2.Count)))
                        sameForward = false;
                    if (!l1.ElementAt(i).Equals(l2.ElementAt((-i +start+l2.Count) % l2.Count)))
                        sameBackward = false;
                }
                if (sameForward || sameBackward)
                    return true;
            }

            return false;
        }

        internal static bool ProperSubSet(List<T> SubList, List<T> List)
        {
            // Inside this generic method the generic SubSet overload is bound, so the speacial
            // exemption of the SPoint overload does not apply here.
            if (MyList<T>.SubSet(SubList, List) && List.Count() > SubList.Count())
                return true;
            else
                return false;
        }

        internal static bool SubSet(List<T> SubList, List<T> List)
        {
            foreach (T sp in SubList)
            {
                if(!List.Contains(sp))
                    return false;
            }
            return true;
        }

        internal static bool SubSet(List<SPoint> SubList, List<SPoint> List)
        {
            foreach (SPoint sp in SubList)
            {
                // Points flagged speacial count as contained even when List lacks them.
                if (!List.Contains(sp)&&!sp.speacial)
                    return false;
            }
            return true;
        }

        internal static bool SubCycle(List<T> SubList, List<T> List)
        {
            if (SubList.Count >= List.Count)
                return false;

            int count = List.Count(i => i.Equals(SubList.First()));

            int start = -1;
            // Search width around each match of SubList's first element; for a SubList of 3 and a
            // List of 8 it is max(2, 5/2+1) = 3.
            int odchylka=Math.Max(SubList.Count()-1,(List.Count()-SubList.Count())/2+1);
            
            for (int zac = 0; zac <= count; zac++)
            {

                start = List.IndexOf(SubList.First(), start + 1);
                if (start == -1) start = 0;
                for(int j=-odchylka;j<=odchylka;j++)
                {
                    // Checks a window of SubList.Count consecutive items starting at alleftChange.
                    // A window that would run past the end is built from the tail and the head and
                    // joined with getListsTogether, which drops head items already in the tail.
                    int alleftChange = (start + j + List.Count) % List.Count;
                    int alleft = alleftChange + SubList.Count;
                    if (alleft < List.Count)
                    {
                        if (MyList<T>.SameLists(SubList, List.GetRange(alleftChange, SubList.Count)))
                            return true;

                    }
                    else
                    {

                        List<T> listToZacak = List.GetRange(alleftChange, List.Count() - alleftChange);
                        List<T> listToKonec = List.GetRange(0, alleft - List.Count);
                        List<T> both = MyList<T>.getListsTogether(listToZacak, listToKonec);
                        if (MyList<T>.SameLists(SubList, both))
                            return true;
                    }
                }
                
                
            }
            return false;
        }

        internal static bool SameIndexes(List<SPoint> list1, List<SPoint> list2)
        {
            if (list1.Count() != list2.Count())
                return false;
            List<int> l1 = new List<int>(list1.Count());
            List<int> l2 = new List<int>(list2.Count());
            foreach (var sp in list1)
            {
                // Points are compared by GraphIndex, so distinct SPoint objects at the same graph
                // vertex match.
                l1.Add(sp.GraphIndex);
            }
            foreach (var sp in list2)
            {
                l2.Add(sp.GraphIndex);
            }
            return MyList<int>.SameLists(l1, l2);
        }
    }
}
