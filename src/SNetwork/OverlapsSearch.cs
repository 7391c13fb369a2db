/*
 * Builds the overlap lists of the sensor network. Each pair of distinct sensors is examined once,
 * as judged by PairOfActers equality against the pairs already seen. Up to two overlaps returned
 * for the pair are registered on both sensors and on the network. The first method compares every
 * sensor with every other. The second limits candidates to the sensors returned for each mesh cell
 * and falls back to the first when no mesh exists.
 */
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.SNetwork
{
    class OverlapsSearch
    {
        public static void searchOverlapsOld(SNetwork sn)
        {
            // Existing overlaps are cleared first, so the lists reflect only this search.
            sn.OverlapsClear();
            Overlap[] overs;

            // Capacity covers the n(n-1)/2 pairs, e.g. 20 sensors reserve 200 slots for 190 pairs.
            List<PairOfActers> pairsByMySelf = new List<PairOfActers>(sn.Sensors.Count*sn.Sensors.Count/2);

            foreach (Sensor sensor1 in sn.Sensors)
            {
                foreach (Sensor sensor2 in sn.Sensors)
                {
                    if (!sensor2.Equals(sensor1))
                    {
                        overs = OverlapMath.getOverlap(sensor1, sensor2);

                        // The overlap result is used only when this pair has not been seen;
                        // PairOfActers equality decides whether the reversed order counts as seen.
                        if (!pairsByMySelf.Contains(new PairOfActers(sensor1, sensor2)))
                        {
                            pairsByMySelf.Add(new PairOfActers(sensor1, sensor2));
                            if (overs != null)
                            {
                                // Slot 0 is registered when present and non-null, slot 1 when the
                                // array has two entries.
                                if (overs.Count() > 0 && overs[0] != null)
                                {
                                    sensor1.addOverlap(overs[0]);
                                    sensor2.addOverlap(overs[0]);
                                    sn.addOverlap(overs[0]);
                                }
                                if (overs.Count() > 1)
                                {
                                    sensor1.addOverlap(overs[1]);
                                    sensor2.addOverlap(overs[1]);
                                    sn.addOverlap(overs[1]);
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void searchOverlaps(SNetwork sn)
        {
            Overlap[] overs;
            List<PairOfActers> pairsByMySelf = new List<PairOfActers>(sn.Sensors.Count * sn.Sensors.Count / 2);
            // The mesh is read from the shared network in Program.cloud, and a null mesh uses the
            // all-pairs search.
            List<Sensor>[,] mash = Program.cloud.sn.SensorsInMash;

            if (mash == null)
            {
                searchOverlapsOld(sn);
                return;
            }
            // Cleared only on this path, since the fallback clears for itself.
            sn.OverlapsClear();
            List<Sensor> senzList;
            // Dimension 0 is iterated as columns and dimension 1 as rows.
            for (int col = 0; col < mash.GetLength(0); col++)
            {
                for (int row = 0; row < mash.GetLength(1); row++)
                {
                    foreach (Sensor sensor1 in mash[col, row])
                    {
                        // Candidates for every sensor of a cell come from getCloseSensors for that
                        // cell.
                        senzList = Program.cloud.sn.getCloseSensors(col, row);
                        foreach (Sensor sensor2 in senzList)
                        {
                            if (!sensor2.Equals(sensor1))
                            {
                                overs = OverlapMath.getOverlap(sensor1, sensor2);

                                if (!pairsByMySelf.Contains(new PairOfActers(sensor1, sensor2)))
                                {
                                    pairsByMySelf.Add(new PairOfActers(sensor1, sensor2));
                                    if (overs != null)
                                    {
                                        if (overs.Count() > 0 && overs[0] != null)
                                        {
                                            sensor1.addOverlap(overs[0]);
                                            sensor2.addOverlap(overs[0]);
                                            sn.addOverlap(overs[0]);
                                        }
                                        if (overs.Count() > 1)
                                        {
                                            sensor1.addOverlap(overs[1]);
                                            sensor2.addOverlap(overs[1]);
                                            sn.addOverlap(overs[1]);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                
            }
        }




    }
}
