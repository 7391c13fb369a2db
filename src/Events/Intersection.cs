/*
 * A point where sensors meet, holding the sensors involved (Acters, from WithActers) and pairs of
 * them. Two instances are equal when their points are equal, whatever their sensors.
 * GetListsTogether copies every entry of both lists and folds entries at the same point into one,
 * joining their sensor lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Events
{
    public class Intersection : WithActers
    {
        public MyPoint mp;
        public List<PairOfActers> ActersPairs = new List<PairOfActers>(10);
        /// <summary>
        /// Pairs are matched by PairOfActers.Equals, so a pair given in reverse order is not added
        /// again.
        /// </summary>
        public void addActersPair(PairOfActers s)
        {
            if (!ActersPairs.Contains(s))
                ActersPairs.Add(s);
        }
        public Intersection(double x,double y)
        {
            mp = new MyPoint(x, y);
        }
        public Intersection(MyPoint mp)
        {
            this.mp = mp;
        }
        /// <summary>
        /// The given list itself becomes Acters, so later addActer calls also change the caller's
        /// list.
        /// </summary>
        public Intersection(MyPoint mp, List<Sensor> acters)
        {
            this.mp = mp;
            Acters = acters;
        }
        
        /// <summary>
        /// The copy keeps the same point object but gets a new list of the same sensors, so merging
        /// sensors into it leaves inters unchanged.
        /// </summary>
        public static Intersection GetIntersection(Intersection inters)
        {
            return new Intersection(inters.mp, inters.Acters.ToList());
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Intersection))
                return false;
            Intersection inst = (Intersection)obj;
            if (mp == null || inst.mp == null)
                return false;
            if (mp.Equals(inst.mp))
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static List<Intersection> GetListsTogether(List<Intersection> ls1,List<Intersection> ls2)
        {
            List<Intersection> ret = new List<Intersection>(ls1.Count+ls2.Count);
            foreach(Intersection i in ls1)
            {
                processInters(GetIntersection(i),ret);
            }
            foreach(Intersection i in ls2)
            {
                processInters(GetIntersection(i), ret);
            }
            return ret;
        }

        private static void processInters(Intersection inters, List<Intersection> list)
        {
            // Contains and IndexOf both go by Equals, that is by the point; for example (1,1) with
            // A from ls1 and (1,1) with B from ls2 end as one entry holding A and B.
            if (list.Contains(inters))//jedna bez draw...
            {
                foreach (Sensor se in inters.Acters)
                {
                    list.ElementAt(list.IndexOf(inters)).addActer(se);
                }
            }
            else
            {
                list.Add(inters);
            }
        }

        internal void addActersPairs(List<PairOfActers> list)
        {
            foreach (PairOfActers peo in list)
            {
                addActersPair(peo);
            }
        }
    }
}
