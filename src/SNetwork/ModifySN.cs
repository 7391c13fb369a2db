/*
 * Inserts event locations as new points on the sensors. For an event with two acters the network
 * is rotated to the event angle, and the acter whose endpoints do not contain the location is
 * chosen. The location's distance from that acter's begin point is taken as a fraction of its
 * length. The network is then rotated back and the point at the same fraction along that sensor is
 * built, flagged AddedAsEventLocation, with an SPoint holding the event angle and location. The
 * batch method restores the starting angle before adding all points to their sensors.
 */
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WindowsFormsApplication1.SNetwork
{ 
    /// <summary>
    /// trieda sluzi pre pridanie specifickych bodov danej udalosti
    /// </summary>
    class ModifySN
    {
        /// <summary>
        /// Integrates events into sensor network.
        /// </summary>
        /// <param name="evs"></param>
        /// <param name="sn"></param>
        public static void IntegrateEventsInSN(List<Event> evs, SNetwork sn)
        {
            List<MPWDWithSensor> epwdToAdd = new List<MPWDWithSensor>();
            MPWDWithSensor mpwdwsToAdd = null;
            // The angle to restore, since the per-event calls rotate the network to each event
            // angle.
            double initialAngle = sn.actualAngle;
            foreach (Event ev in evs)
            {
                // IntegrateEventInSN would return null for overlaps too, after rotating.
                if (ev.type == Event.OVERLAP) continue;
                mpwdwsToAdd = IntegrateEventInSN(ev, sn, initialAngle);
                if (mpwdwsToAdd != null)
                    epwdToAdd.Add(mpwdwsToAdd);
            }
            // The calls above may return early while still at an event angle, so the starting
            // rotation is restored before any point is added; RSensor rotations clear
            // ActualSPsWithDist.
            sn.rotateNetworkAndSearchInters(initialAngle);

            foreach (MPWDWithSensor mpwd in epwdToAdd)
            {
                foreach (Sensor sensor in sn.Sensors)
                {
                    // Every sensor equal to the target receives the point, and the list is
                    // re-sorted after each insertion.
                    if (sensor.Equals(mpwd.sensor))
                    {
                        sensor.addMyPointWithDist(mpwd.mpwd);
                        sensor.ActualSPsWithDist.Sort();
                    }
                }
            }
        }

        /// <summary>
        /// Integrates the overlap in sn if exists.
        /// </summary>
        /// <param name="ev">The ev.</param>
        /// <param name="sn">The sn.</param>
        /// <param name="originalRotate"> Treba zmenit SN na pozadovany uhol naspat na povodny.</param>
        /// <returns></returns>
        private static List<MPWDWithSensor> IntegrateOverlapInSN(Event ev, SNetwork sn, double originalRotate)
        {
            if (ev == null) return null;

            sn.rotateNetwork(ev.angle);

            // Returns here leave the network at ev.angle.
            if (ev.Acters.Count() != 2 || ev.type==Event.UNDEFINED)
            {
                return null;
            }

            Sensor first = ev.Acters.ElementAt(0);
            Sensor second = ev.Acters.ElementAt(1);
            List<Overlap> allOverlaps = sn.getActualOverlaps();
            Overlap over = null;
            foreach (Overlap over2 in allOverlaps)
            {
                // The first overlap whose acters include both sensors is used.
                if (over2.Acters.Contains(first) && over2.Acters.Contains(second))
                {
                    over = over2;
                    break;
                }
            }
            if (over == null) return null;
            List<MPWDWithSensor> mpwdsToAdd = new List<MPWDWithSensor>(2);
            // Each flag is true when that end of the overlap segment is not an endpoint of the
            // sensor, and the e end is preferred, e.g. ls.b on first.e with ls.e inside first
            // gives ls.e.
            bool firsteToAdd = !(over.ls.e.Equals(first.b) || over.ls.e.Equals(first.e));
            bool seceToAdd = !(over.ls.e.Equals(second.b) || over.ls.e.Equals(second.e));

            bool firstbToAdd = !(over.ls.b.Equals(first.b) || over.ls.b.Equals(first.e));
            bool secbToAdd = !(over.ls.b.Equals(second.b) || over.ls.b.Equals(second.e));

            if (firsteToAdd || firstbToAdd)
            {
                MyPoint overlapPoint = firsteToAdd ? over.ls.e : over.ls.b;
                double dist = MyMath.Distances.distance(first.b, overlapPoint);
                double actLen = first.getLength();
                // Fraction along the sensor at the event angle, e.g. distance 3 on length 12 gives
                // 0.25.
                double jumpRatio = dist / actLen;
                // Rotating back before building jumpP places the point at the same fraction of the
                // sensor in the original rotation.
                sn.rotateNetwork(originalRotate);
                MyPoint jumpP = new MyPoint(first.b.x + jumpRatio * (first.e.x - first.b.x), first.b.y + jumpRatio * (first.e.y - first.b.y));
                MyMath.MyPointWithDist mpwd = new MyMath.MyPointWithDist(jumpP, dist);
                mpwd.AddedAsEventLocation = true;
                // The SPoint keeps the event angle and the location seen at that angle.
                mpwd.ForAddeqSPs.Add(new SPoint(null, null, null, ev.angle, overlapPoint));
                mpwdsToAdd.Add(new MPWDWithSensor(mpwd, first));
            }
            if (seceToAdd || secbToAdd)
            {
                // The first block may have rotated back already; the ratio is taken at the event
                // angle.
                sn.rotateNetwork(ev.angle);
                MyPoint overlapPoint = seceToAdd ? over.ls.e : over.ls.b;

                double dist = MyMath.Distances.distance(second.b, overlapPoint);
                double actLen = second.getLength();
                double jumpRatio = dist / actLen;
                sn.rotateNetwork(originalRotate);
                MyPoint jumpP = new MyPoint(second.b.x + jumpRatio * (second.e.x - second.b.x), second.b.y + jumpRatio * (second.e.y - second.b.y));
                MyMath.MyPointWithDist mpwd = new MyMath.MyPointWithDist(jumpP, dist);
                mpwd.AddedAsEventLocation = true;
                mpwd.ForAddeqSPs.Add(new SPoint(null, null, null, ev.angle, overlapPoint));
                mpwdsToAdd.Add(new MPWDWithSensor(mpwd, second));
            }
            return mpwdsToAdd;
        }

        /// <summary>
        /// Integrates the event in SN. Vrati ten concovy bod ktory je eventovy, ten povodny bod je ten co sme chceli
        /// pridat
        /// </summary>
        /// <param name="ev">The ev.</param>
        /// <param name="sn">The sn.</param>
        /// <param name="originalRotate">The original rotate.</param>
        /// <returns></returns>
        public static MPWDWithSensor IntegrateEventInSN(Event ev, SNetwork sn, double originalRotate)
        {
            if (ev == null) return null;

            sn.rotateNetwork(ev.angle);

            // Only events with exactly two acters and a type other than UNDEFINED and OVERLAP
            // pass; the network stays at ev.angle on this return.
            if (ev.Acters.Count() != 2 || ev.type == Event.UNDEFINED || ev.type == Event.OVERLAP)
            {
                return null;
            }

            Sensor first = ev.Acters.ElementAt(0);
            Sensor second = ev.Acters.ElementAt(1);

            // True when the location is an endpoint of that sensor; the other sensor then receives
            // the point.
            bool firstok = (ev.location.Equals(first.b) || ev.location.Equals(first.e));
            bool secok = (ev.location.Equals(second.b) || ev.location.Equals(second.e));

            Sensor jumpB = null;

            if (!firstok && !secok)
            {
                Program.cloud.WriteToLog("NEVYHODNOTÉ SPRÁVNE: skúste zvýšiť presnosť (počet delení)");

                double distanceFirstEnd = MyMath.Distances.distance(first.e, ev.location);
                double distanceFirstBegin = MyMath.Distances.distance(first.b, ev.location);

                double distanceSecondEnd = MyMath.Distances.distance(second.e, ev.location);
                double distanceSecondBegin = MyMath.Distances.distance(second.b, ev.location);

                double firstMin = Math.Min(distanceFirstBegin, distanceFirstEnd);
                double secMin = Math.Min(distanceSecondBegin, distanceSecondEnd);

                // Neither endpoint matches, so the sensor with the closer nearest endpoint is
                // treated as the one ending there; e.g. firstMin 0.1 and secMin 2 pick second for
                // the point, and ties pick first.
                jumpB = firstMin < secMin ? second : first;
            }
            else
            {
                if (firstok && !secok)
                {
                    jumpB = second;
                }
                if (secok && !firstok)
                {
                    jumpB = first;
                }
                if (secok && firstok)
                {
                    // Both sensors have the location as an endpoint, so no point is added and the
                    // network is left at ev.angle.
                    return null;
                }
            }

            if (jumpB == null) return null;
            double dist = MyMath.Distances.distance(jumpB.b, ev.location);
            double actLength = jumpB.getLength();
            // Fraction of jumpB's length, measured in the event rotation and reused after rotating
            // back.
            double jRatio = dist / actLength;

            sn.rotateNetwork(originalRotate);

            MyPoint jumpPoint = new MyPoint(jumpB.b.x + jRatio * (jumpB.e.x - jumpB.b.x), jumpB.b.y + jRatio * (jumpB.e.y - jumpB.b.y));

            MyMath.MyPointWithDist mpwd = new MyMath.MyPointWithDist(jumpPoint, dist);
            mpwd.AddedAsEventLocation = true;
            mpwd.ForAddeqSPs.Add(new SPoint(null, null, null, ev.angle, ev.location));
            return new MPWDWithSensor(mpwd, jumpB);
        }

        /// <summary>
        /// Pairs a point to insert with the sensor meant to receive it, matched later by
        /// Sensor.Equals.
        /// </summary>
        public class MPWDWithSensor
        {
            public MyMath.MyPointWithDist mpwd;
            public Sensor sensor;

            public MPWDWithSensor(MyPointWithDist mpwd, Sensor sensor)
            {
                this.mpwd = mpwd;
                this.sensor=sensor;
            }
        }
    }
}
