/*
 * Links equivalent SPoints between neighbouring configurations around the rotation. For each
 * configuration the outer method takes the next one cyclically plus three additional
 * configurations and collects the separation events lying between their angles. It hands each pair
 * to the inner method, which records matches on both sides. A separate check reports whether some
 * two distinct sensors share no separation event.
 */
using WindowsFormsApplication1.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.SNetwork
{
    public class EquivalenceSearch
    {
        /// <summary>
        /// prida do konfiguracie X Ekv. SP vo vsetkych stvoruholnikoch, ktore kontruolovala druha konfiguracia
        /// </summary>
        /// <param name="Configurations"></param>
        /// <param name="AdditionalConfigs"></param>
        /// <param name="AllEvents"></param>
        internal static void computeSPEquivalences(List<Configuration> Configurations, List<Configuration> AdditionalConfigs, List<Event> AllEvents)
        {

            // With fewer than two configurations there is no distinct neighbour to compare with.
            if (Configurations.Count < 2) return;

            Configuration First, AddFirst, AddSecFirst, AddTrdFirst, Secound;
            List<Event> SeparationsBetween;
            for (int i = 0; i < Configurations.Count; i++)
            {   
                First = Configurations.ElementAt(i);
                // AdditionalConfigs holds three entries per configuration: configuration i uses
                // indices 3i, 3i+1 and 3i+2, so i=2 reads 6, 7 and 8.
                AddFirst = AdditionalConfigs.ElementAt(i * 3);
                AddSecFirst = AdditionalConfigs.ElementAt(i * 3 + 1);
                AddTrdFirst = AdditionalConfigs.ElementAt(i * 3 + 2);
                // Cyclic successor: with 4 configurations, i=3 pairs with index 0, and the
                // separation search then wraps past 360.
                Secound = Configurations.ElementAt((i + 1) % Configurations.Count);

                SeparationsBetween = Event.getSepartionsBetweenAngles(First.angle, Secound.angle, AllEvents);
                computeSPEquivalences(First, Secound, SeparationsBetween);
                SeparationsBetween = Event.getSepartionsBetweenAngles(First.angle, AddSecFirst.angle, AllEvents);
                computeSPEquivalences(First, AddSecFirst, SeparationsBetween);
                SeparationsBetween = Event.getSepartionsBetweenAngles(AddSecFirst.angle, Secound.angle, AllEvents);
                computeSPEquivalences(AddSecFirst, Secound, SeparationsBetween);
                SeparationsBetween = Event.getSepartionsBetweenAngles(First.angle, AddFirst.angle, AllEvents);
                computeSPEquivalences(First, AddFirst, SeparationsBetween);
                SeparationsBetween = Event.getSepartionsBetweenAngles(AddFirst.angle, Secound.angle, AllEvents);
                SeparationsBetween = Event.getSepartionsBetweenAngles(First.angle, AddTrdFirst.angle, AllEvents);
                SeparationsBetween = Event.getSepartionsBetweenAngles(AddTrdFirst.angle, Secound.angle, AllEvents);
                computeSPEquivalences(AddTrdFirst, Secound, SeparationsBetween);
            }
        }

        /// <summary>
        /// prida si sPS z tejto konfiguracie rovnake body s z druhej konfingiracie
        /// </summary>
        /// <param name="conf1"></param>
        /// <param name="conf2"></param>
        /// <param name="SeparEvents"></param>
        internal static void computeSPEquivalences(Configuration conf1, Configuration conf2, List<Event> SeparEvents)
        {

            List<SPoint> eqSps;
            foreach (var sps1 in conf1.SPs)
            {
                // The points found are added to sps1 and sps1 is added to each of them, so the
                // relation is stored in both directions.
                eqSps = sps1.ComputeEqSPointsNext(conf2.SPs, SeparEvents);
                sps1.addEqSPs(eqSps);
                foreach (var eqSp in eqSps)
                {
                    eqSp.addEqSP(sps1);
                }
            }
        }

        /// <summary>
        /// zisti ci nemali  a a nema stvorcol ktory by bol bez separacni  (t.j nejako su si dva senzory rovne)
        /// </summary>
        /// <param name="list"></param>
        /// <param name="Separations"></param>
        /// <returns></returns>
        internal static bool areTwoWithoutSepar(List<Sensor> list, List<Event> Separations)
        {
            // Returns true at the first ordered pair of distinct sensors for which no separation
            // event lists that pair. A null Separations makes any two distinct sensors qualify,
            // and a list with fewer than two sensors gives false.
            bool hasSepar;
            foreach (Sensor first in list)
            {
                foreach (Sensor secound in list)
                {
                    hasSepar = false;
                    // Distinctness is decided by Sensor.Equals.
                    if (!first.Equals(secound))
                    {
                        if (Separations != null)
                        {
                            foreach (Event ev in Separations)
                            {
                                // A fresh PairOfActers is built for each test, so the match
                                // depends on PairOfActers equality, not on reference.
                                if ((ev.ActersPairs.Contains(new PairOfActers(first, secound)))) 
                                {
                                    hasSepar = true;
                                    break;
                                }
                            }
                        }
                        if (!hasSepar)
                        {
                            return true;
                        }
                    }
                }

            }
            return false;
        }


    }

}
