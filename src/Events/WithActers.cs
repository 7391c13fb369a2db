/*
 * Holds a list of sensors kept free of duplicates by addActer, prints their ids, and compares two
 * holders by their sensors regardless of order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Events
{
    public class WithActers
    {
        public List<Sensor> Acters=new List<Sensor>(10);
        public void addActer(Sensor s)
        {
            if (!Acters.Contains(s))
                Acters.Add(s);
        }

        public void addActers(Sensor s1, Sensor s2)
        {
            addActer(s1);
            addActer(s2);
        }

        public void addActers(List<Sensor> listOfActers)
        {
            foreach (Sensor s in listOfActers)
                addActer(s);
        }

        public override string ToString()
        {
            // For sensors with ids 3 and 5 the result is "aktéry: 3,5,", with a comma after every
            // id.
            string s = "aktéry: ";
            foreach (Sensor se in Acters)
            {
                s = s + se.id.ToString() + ",";
            }
            return s;
        }

        public override bool Equals(object obj)
        {
            if(!(obj is WithActers))return false;
            WithActers inst = (WithActers)obj;
            // Equal counts plus every sensor of inst being found here make the lists equal as sets
            // when neither holds duplicates; order does not matter.
            if (inst.Acters.Count != Acters.Count)
                return false;
            foreach(Sensor s in inst.Acters)
            {
                if (!Acters.Contains(s))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
