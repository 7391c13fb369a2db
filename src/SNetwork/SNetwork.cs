/*
 * Keeps the sensor list and the data derived from it when the network is rotated. rotateNetwork
 * splits an angle into a full-turn Period and an angle below 360, resets the sensors, then rotates
 * each RSensor and BSensor. findIntersections rebuilds the mesh, the overlaps and the static
 * intersections only while changed is set, which AddSensor and deleteSensorWithActualPosition do.
 * It recomputes the dynamic intersections on every call. Overlaps and intersections are
 * deduplicated on insert by merging their acters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.SNetwork
{
    /// <summary>
    /// obsahuje senzory, ktore networks uz rozdelene na mriezky v pripade potreby (SepareteSensorsIntoMash)
    /// prekrytia senzorov (findOverlaps) a prieniky (findIntersections)
    /// vrati zarotovanu siet na zaklade aktualneho uhla - rotateNetwork(angle)
    /// </summary>
    public class SNetwork
    {
        public List<Sensor> Sensors;
        public double actualAngle = 0;
        /// <summary>
        /// Starts true so the first findIntersections builds the static data. findIntersections
        /// clears it before rebuilding.
        /// </summary>
        public bool changed = true;
        public List<Intersection> IntersectionsStatic; //statické, nezávislé od uhla otočenia
        public List<Intersection> IntersectionsDynamic; //závislé od uhla otočenia
        private List<Overlap> Overlaps;
        /// <summary>
        /// Buckets indexed [column, row], filled by SepareteSensorsIntoMash. It stays null until
        /// that runs.
        /// </summary>
        public List<Sensor>[,] SensorsInMash = null;
        public int Period = 0; //ukazuje, v ktorej otočke sa nachádza


        public void clearNetwork()
        {
            actualAngle = 0;
            Overlaps.Clear();
            IntersectionsStatic.Clear();
            IntersectionsDynamic.Clear();
            Sensors.Clear();
        }
        public SNetwork()
        {
            this.Sensors = new List<Sensor>(100);
            this.IntersectionsStatic = new List<Intersection>(400);
            this.IntersectionsDynamic = new List<Intersection>(400);
            this.Overlaps = new List<Overlap>(100);
        }
        public SNetwork CreateCopy()
        {
            SNetwork newSN = new SNetwork();
            // The copy gets a new list, but it holds the same sensor objects. Rotating the copy
            // therefore moves those sensors too.
            newSN.Sensors = this.Sensors.ToList();
            newSN.rotateNetworkAndSearchInters(this.actualAngle);
            return newSN;
        }
        /// <summary>
        /// The cell size is twice the longest sensor, and a sensor is placed by its begin point
        /// only. Example: longest 5 gives cells of 10. With maxX 42, floor(42/10 + 0.5 + 2) = 6
        /// columns, and a sensor starting at x 42 goes to column 4. The extra cells leave room on
        /// the far edges.
        /// </summary>
        public void SepareteSensorsIntoMash()
        {
            if (Sensors.Count == 0)
                return;
            double maxX = 0, maxY = 0, maxLength = 0;
            int colsInMash = 0, rowsInMash = 0;

            foreach (Sensor s in Sensors)
            {
                maxLength = Math.Max(maxLength, Distances.distance(s.b, s.e));
                maxX = Math.Max(maxX, s.b.x);
                maxY = Math.Max(maxY, s.b.y);
            }
            double newDataSize = maxLength * 2;
            double newMaxY = maxY / newDataSize + 0.5;
            double newMaxX = maxX / newDataSize + 0.5;
            rowsInMash = (int)Math.Floor(newMaxY + 2);
            colsInMash = (int)Math.Floor(newMaxX + 2);

            SensorsInMash = new List<Sensor>[colsInMash, rowsInMash];

            for (int i = 0; i < colsInMash; i++)
            {
                for (int j = 0; j < rowsInMash; j++)
                {
                    SensorsInMash[i, j] = new List<Sensor>();
                }
            }

            foreach (Sensor s in Sensors)
            {
                int row = (int)Math.Floor(s.b.y / newDataSize);
                int col = (int)Math.Floor(s.b.x / newDataSize);
                SensorsInMash[col, row].Add(s);
            }
        }

        public void addOverlap(Overlap ovl)
        {
            // Contains uses Overlap.Equals, so an overlap at a nearly equal angle merges its
            // acters into the stored one.
            if (!Overlaps.Contains(ovl))
                Overlaps.Add(ovl);
            else
                Overlaps.ElementAt(Overlaps.IndexOf(ovl)).addActers(ovl.Acters);
        }

        public List<Overlap> getActualOverlaps()
        {
            
            List<Overlap> retList = new List<Overlap>(5);
            foreach(Overlap ovl in Overlaps)
            {
                // The second test handles the wrap at 0/360. Example: overlap 359.99 and current
                // angle 0.005 differ by 359.985, and 360 minus that is 0.015.
                if(Math.Abs(ovl.angle - actualAngle) < Parameters.angleDeviation || 360 - Math.Abs(ovl.angle - actualAngle) < Parameters.angleDeviation)
                {
                    retList.Add(ovl);
                }
            }
            return retList;
        }
        
        public void addIntersectionDynamic(Intersection inters)
        {
            // A matching intersection is not added again. Its acters and acter pairs are merged
            // into the stored one.
            if (!IntersectionsDynamic.Contains(inters))
                IntersectionsDynamic.Add(inters);
            else
            {
                IntersectionsDynamic.ElementAt(IntersectionsDynamic.IndexOf(inters)).addActers(inters.Acters);
                IntersectionsDynamic.ElementAt(IntersectionsDynamic.IndexOf(inters)).addActersPairs(inters.ActersPairs);
            }
        }
        public void addIntersectionStatic(Intersection inters)
        {
            if (!IntersectionsStatic.Contains(inters))
                IntersectionsStatic.Add(inters);
            else
            {
                IntersectionsStatic.ElementAt(IntersectionsStatic.IndexOf(inters)).addActers(inters.Acters);
                IntersectionsStatic.ElementAt(IntersectionsStatic.IndexOf(inters)).addActersPairs(inters.ActersPairs);

            }
        }

        public void findIntersections()
        {
            foreach (Sensor s in Sensors)
            {
                // Clears the sensors' distance lists first, so old intersection data don't carry
                // over into this search.
                s.ActualSPsWithDist.Clear();
            }

            if (this.changed)
            {
                this.changed = false;
                this.SepareteSensorsIntoMash();
                this.findOverlaps();
                IntesectionsSearch.searchStaticIntersections(this);
            }

            // Runs after findOverlaps, because that call's rotateNetwork clears
            // IntersectionsDynamic.
            IntesectionsSearch.searchDynamicIntersections(this);
            IntesectionsSearch.sortIntersections(Sensors);
        }

        internal bool deleteSensorWithActualPosition(MyPoint p1, MyPoint p2)
        {
            bool erased = false;
            List<Sensor> delSensors = new List<Sensor>();

            // Both x coordinates are scaled by Parameters.myconst before comparison. A sensor
            // matches in either orientation.
            p1.x = p1.x * Parameters.myconst;
            p2.x = p2.x * Parameters.myconst;
            
                
            foreach (Sensor s in Sensors)
            {
                if (s.b.Equals(p1) && s.e.Equals(p2) ||
                    s.b.Equals(p2) && s.e.Equals(p1))
                {
                    delSensors.Add(s);
                    this.changed = true;
                }
            }
            erased = delSensors.Count() > 0;
            // Removal happens in a second loop because removing from Sensors inside the foreach
            // would throw.
            foreach (Sensor s in delSensors)
            {
                this.Sensors.Remove(s);
            }
            delSensors.Clear();
            return erased;
        }
        public void AddSensor(Sensor s)
        {
            // Duplicates found with Sensor.Equals are not added and do not set changed.
            if (!Sensors.Contains(s))
            {
                Sensors.Add(s);
                changed = true;
            }
            else
            {
                Console.WriteLine("sensor uz existuje, nebude pridany!!");
            }
        }
        public void resetActualNetwork()
        {
            actualAngle = 0;
            IntersectionsDynamic.Clear();

            foreach (Sensor s in Sensors)
            {
                if(s is RSensor)
                 ((RSensor)s).resetPosition();
                s.resetPosition();
            }
        }

        public void rotateNetworkAndSearchInters(double angle)
        {
            this.rotateNetwork(angle);
            this.findIntersections();
        }
        public void rotateNetwork(double angle)
        {
            // Negative angles are ignored, with no reset.
            if (angle < 0) return;
            this.Period = (int)Math.Floor(angle / 360);
            this.resetActualNetwork();
            // Example: 750 gives Period 2 and actualAngle 30. RotateSensor then receives this
            // absolute angle after the reset, not a difference from the previous angle.
            actualAngle = angle % 360;

            foreach (Sensor s in Sensors)
            {
                if (s is RSensor)
                    ((RSensor)s).RotateSensor(actualAngle);

                if (s is BSensor)
                    ((BSensor)s).RotateSensor(actualAngle);

                if (s is BSensor)
                {
                    s.IntersectionsDynamic.Clear();
                    s.ActualSPsWithDist.Clear();


                }

            }
        }

        internal void findOverlaps()
        {
            // OverlapsSearch may rotate the network, so the angle is saved and restored
            // afterwards.
            double angle = this.actualAngle; //ulozi si aktualnu pozíciu pootočenia
            OverlapsSearch.searchOverlaps(this);
            rotateNetwork(angle); //vráti pootočenie na uložený uhol
        }

        internal void OverlapsClear()
        {
            Overlaps.Clear();
        }

        public override string ToString()
        {
            string retValue = "_____________________________________ \r\n" +
              "  Aktualna siet senzorov:";
            foreach (Sensor s in this.Sensors)
            {
                retValue += "\r\n  " + s.ToString();
            }
            retValue += "\r\n_____________________________________";
            return retValue;
        }

        public string OverlapsToSTring()
        {
            string retValue = "_____________________________________ \r\n" +
                "  Prekrytia siete senzorov:";

            foreach (Overlap o in this.Overlaps)
            {
                retValue += "\r\n  " + o.ToString();
            }
            retValue += "\r\n_____________________________________";
            return retValue;
        }

  
        

        /// <summary>
        /// Gathers the 3×3 block of cells around (i, j), clipped at the grid edges. Example: corner
        /// (0, 0) gathers cells (0, 0), (1, 0), (0, 1) and (1, 1). An out-of-range cell gives an
        /// empty list. SensorsInMash must already be built. The returned list is new, so changing
        /// it does not touch the mesh.
        /// </summary>
        internal List<Sensor> getCloseSensors(int i, int j)
        {

            List<Sensor> Sensors = new List<Sensor>(20);
            if (i >= 0 && j >= 0 && i < SensorsInMash.GetLength(0) && j < SensorsInMash.GetLength(1))
            {
                Sensors = SensorsInMash[i, j].ToList();
                if (i > 0)
                {
                    foreach (Sensor s in SensorsInMash[i - 1, j])
                    {
                        Sensors.Add(s);
                    }
                }
                if (j > 0)
                {
                    foreach (Sensor s in SensorsInMash[i, j - 1])
                    {
                        Sensors.Add(s);
                    }
                }
                if (i + 1 < SensorsInMash.GetLength(0))
                {
                    foreach (Sensor s in SensorsInMash[i + 1, j])
                    {
                        Sensors.Add(s);
                    }
                }
                if (j + 1 < SensorsInMash.GetLength(1))
                {
                    foreach (Sensor s in SensorsInMash[i, j + 1])
                    {
                        Sensors.Add(s);
                    }
                }

                if (i + 1 < SensorsInMash.GetLength(0) && j + 1 < SensorsInMash.GetLength(1))
                {
                    foreach (Sensor s in SensorsInMash[i + 1, j + 1])
                    {
                        Sensors.Add(s);
                    }
                }

                if (i + 1 < SensorsInMash.GetLength(0) && j > 0)
                {
                    foreach (Sensor s in SensorsInMash[i + 1, j - 1])
                    {
                        Sensors.Add(s);
                    }
                }

                if (i > 0 && j + 1 < SensorsInMash.GetLength(1))
                {
                    foreach (Sensor s in SensorsInMash[i - 1, j + 1])
                    {
                        Sensors.Add(s);
                    }
                }

                if (i > 0 && j > 0)
                {
                    foreach (Sensor s in SensorsInMash[i - 1, j - 1])
                    {
                        Sensors.Add(s);
                    }
                }
            }
            return Sensors;

        }
        


        
    }
}
