/*
 * Captures the sensor network at one angle and compares two such snapshots to find events between
 * them. The constructor copies the static and dynamic intersections and merges them into one list,
 * copies the overlaps and saves each sensor's current point list by id; the sensor list itself is
 * read from the global network, not copied. getEvents orders the two steps by angle and emits
 * overlap, separation and meet events for each sensor pair. It then looks for three sensors whose
 * pairwise intersections converge between the two angles, and that search rotates sensors to the
 * earlier step's angle, changing shared sensor state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1;
using WindowsFormsApplication1.Events;

namespace WindowsFormsApplication1.SNetwork
{
    class Step
    {
        List<Intersection> IntersectionsStatic;

        List<Intersection> IntersectionsDynamic;

        /// <summary>
        /// Dynamic and static intersections merged; an intersection found in both is kept once,
        /// with the acters of both.
        /// </summary>
        List<Intersection> Intersections = new List<Intersection>(200);//vystupne, spojene dohromady
        
        List<Sensor> SensorsAll;

        /// <summary>
        /// Sensor id to a copy of that sensor's ActualSPsWithDist, taken when the step is built;
        /// SameOrderOfSPs compares these between steps.
        /// </summary>
        Dictionary<int, List<MyPointWithDist>> SensorsActualSPs = new Dictionary<int, List<MyPointWithDist>>();

        List<Overlap> Overlaps = new List<Overlap>(200);

        /// <summary>
        /// Angle of the snapshot; getEvents orders steps by it and derives event angles from it.
        /// </summary>
        public double angle;

        /// <summary>
        /// Reads the network as it is now and only stores angle, so the network has to be brought
        /// to that angle before this is called.
        /// </summary>
        public static Step makeStep(double angle)
        {
            SNetwork vAktualny = Program.cloud.sn;
            return new Step(vAktualny.IntersectionsStatic, vAktualny.IntersectionsDynamic, vAktualny.getActualOverlaps(), angle);
        }

        public override string ToString()
        {
            return "Step ; uhol: "+angle;
        }
        public Step(List<Intersection> IntersectionsStatic, List<Intersection> IntersectionsDynamic, List<Overlap> Overlaps, 
            double angle)
        {
             
            // ToList gives the step its own lists, so later additions or removals in the network's
            // lists do not change this step.
            this.IntersectionsStatic = IntersectionsStatic.ToList();
            this.IntersectionsDynamic = IntersectionsDynamic.ToList();
            
            this.angle = angle;
            this.SensorsAll = Program.cloud.sn.Sensors;
            this.Overlaps = Overlaps.ToList();
            // Needs both intersection lists set above; dynamic ones are taken first.
            getIntersectionsTogether();
            foreach (Sensor sen in Program.cloud.sn.Sensors)
            {
                // Dictionary.Add throws on a repeated key, so sensor ids must be unique.
                SensorsActualSPs.Add(sen.id, sen.ActualSPsWithDist.ToList());//vzdy si ked vytvorime novy krok si ulozime pozicie segmentov
            }
        }



        private void getIntersectionsTogether()
        {
            foreach (Intersection i in IntersectionsDynamic)
            {
                processInters(i);
            }
            foreach (Intersection i in IntersectionsStatic)
            {
                processInters(i);
            }
        }

        private void processInters(Intersection inters)
        {
            // Contains and IndexOf use the intersection's Equals, so an equal one from the later
            // list adds its acters to the entry already kept and is itself dropped.
            if (Intersections.Contains(inters))
            {
                foreach (Sensor s in inters.Acters)
                {
                    Intersections.ElementAt(Intersections.IndexOf(inters)).addActer(s);
                }

            }
            else
            {
                Intersections.Add(inters);
            }
        }

        /// <summary>
        /// Returns the point of the first merged intersection whose acters include both sensors, or
        /// null when they do not meet in this step.
        /// </summary>
        private MyPoint getIntersection(Sensor s1, Sensor s2)
        {
            foreach (Intersection i in Intersections)
            {
                if (i.Acters.Contains(s1) && i.Acters.Contains(s2))
                    return i.mp;
            }
            return null;
        }

        private bool gotIntersection(Sensor s1, Sensor s2)
        {
            if (getIntersection(s1, s2) != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the segment of the first overlap listing both sensors, or null; getEvents checks
        /// these before intersections.
        /// </summary>
        private MyLineSegment getOverlap(Sensor s1, Sensor s2)
        {
            foreach (Overlap i in Overlaps)
            {
                if (i.Acters.Contains(s1) && i.Acters.Contains(s2))
                    return i.ls;
            }
            return null;
        }

        /// <summary>
        /// Either step may be earlier: the one with the smaller angle becomes First, and on equal
        /// angles NextSetp does. Ordered pairs are walked, so each pair is seen twice;
        /// Events.Contains with Event's equality keeps the second visit from adding a duplicate
        /// event.
        /// </summary>
        public List<Event> getEvents(Step NextSetp)
        {

            Step First;
            Step Secound;
            if (this.angle < NextSetp.angle)
            {
                First = this;
                Secound = NextSetp;
            }
            else
            {
                First = NextSetp;
                Secound = this;
            }

            Event e = null;
            MyPoint interVV1, interVV2;
            List<Event> Events = new List<Event>(30);
            MyLineSegment overlapVV1, overlapVV2;
            foreach (Sensor vv1 in SensorsAll)
            {
                foreach (Sensor vv2 in SensorsAll)
                {
                    if (!vv1.Equals(vv2))
                    {
                        overlapVV1 = First.getOverlap(vv1, vv2);
                        overlapVV2 = Secound.getOverlap(vv1, vv2);
                        if (overlapVV1 != null || overlapVV2 != null)
                        {

                            // When both steps hold an overlap the second assignment wins, so the
                            // event carries the later angle and that overlap's b point; angles are
                            // reduced modulo 360, e.g. 370 gives 10.
                            if (overlapVV1 != null)
                                e = new Event(First.angle % 360, Event.OVERLAP, overlapVV1.b);
                            if (overlapVV2 != null)
                                e = new Event(Secound.angle % 360, Event.OVERLAP, overlapVV2.b);
                            if (!Events.Contains(e))
                                Events.Add(e);
                            Events.ElementAt(Events.IndexOf(e)).addActers(vv1, vv2);
                            Events.ElementAt(Events.IndexOf(e)).addActersPair(new PairOfActers(vv1, vv2));
                                
                        }

                        interVV1 = First.getIntersection(vv1, vv2);
                        interVV2 = Secound.getIntersection(vv1, vv2);
                        // A separation needs the intersection at First, none at Second and no
                        // overlap at Second; an overlap in its place is not a separation.
                        if (interVV1 != null && interVV2 == null && overlapVV2 == null)
                        {

                            e = new Event(First.angle % 360, Event.SEPARATION, interVV1);
                            if (!Events.Contains(e))
                                Events.Add(e);
                            Events.ElementAt(Events.IndexOf(e)).addActers(vv1, vv2);
                            Events.ElementAt(Events.IndexOf(e)).addActersPair(new PairOfActers(vv1, vv2));
                            
                        }
                        // The mirror case: a meet needs the intersection only at Second and no
                        // overlap at First, and takes Second's angle.
                        if (interVV1 == null && interVV2 != null && overlapVV1 == null)
                        {

                            e = new Event(Secound.angle % 360, Event.MEET, interVV2);
                            if (!Events.Contains(e))
                                Events.Add(e);
                            Events.ElementAt(Events.IndexOf(e)).addActers(vv1, vv2);
                            Events.ElementAt(Events.IndexOf(e)).addActersPair(new PairOfActers(vv1, vv2));
                        }

                    }
                }


            }
            //pozrieme vsetky intersections na pruhu a pozrieme ci nam sa tam nevyskytuju eventy ktore sa vyskytnu a su tyka sa troch senzorov
            List<WithActers> AlreadyChecked = new List<WithActers>(10);
            // RSensors whose triples are finished in the mesh branch; later triples that contain
            // any of them are skipped.
            List<Sensor> Checked = new List<Sensor>(Program.cloud.sn.Sensors.Count);
            List<Sensor>[,] SensorsInMash = Program.cloud.sn.SensorsInMash;
            // Without a mesh every rotating vv1, every vv2 meeting it at First and every vv3 are
            // tried, so work grows with the cube of the sensor count; vv3 may repeat vv1 or vv2,
            // which checkthreeSensors turns into no event.
            if (SensorsInMash == null)
            {
                foreach (Sensor vv1 in SensorsAll)
                {
                    if (vv1 is RSensor)
                    {
                        foreach (Sensor vv2 in SensorsAll)
                        {
                            MyPoint p;
                            if (!vv1.Equals(vv2))
                                p = First.getIntersection(vv1, vv2);
                            else
                                p = null;
                            if (p != null)
                            {

                                foreach (Sensor vv3 in SensorsAll)
                                {



                                    // A triple is tried once; it is skipped when an undefined event
                                    // already holds all three sensors or when the same set was
                                    // already checked in any order.
                                    if (!existWithActers(vv1, vv2, vv3, Events) && !existWithActers(vv1, vv2, vv3, AlreadyChecked))
                                    {
                                        WithActers w = new WithActers();
                                        w.addActers(vv1, vv2);
                                        w.addActer(vv3);
                                        AlreadyChecked.Add(w);
                                        checkthreeSensors(vv1, vv2, vv3, First, Secound, p, Events);
                                    }


                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With a mesh, candidates come from getCloseSensors for each cell, vv3 must differ
                // from both others, and a triple is skipped when any pair of it overlaps in this
                // step.
                for (int m = 0; m < SensorsInMash.GetLength(0); m++)
                {
                    for (int n = 0; n < SensorsInMash.GetLength(1); n++)
                    {
                        foreach (Sensor vv1 in SensorsInMash[m, n]) //musim prejst vsetky sensory lebo je mozne ze v mape ptu niecoho nemam, este je tu uloha ze pozrieme ci bola uz uz checkovana
                        {
                            if (!Checked.Contains(vv1))
                            {

                                if (vv1 is RSensor)
                                {
                                    List<Sensor> close = Program.cloud.sn.getCloseSensors(m, n);
                                    foreach (Sensor vv2 in close)
                                    {
                                        MyPoint p;
                                        if (!Checked.Contains(vv2))
                                        {
                                            if (!vv1.Equals(vv2))
                                                p = First.getIntersection(vv1, vv2);
                                            else
                                                p = null;
                                            if (p != null)
                                            {
                                                foreach (Sensor vv3 in close)
                                                {



                                                    if (!(Checked.Contains(vv3)) && !vv3.Equals(vv2) && !vv1.Equals(vv3))
                                                    {
                                                        if (!existWithActers(vv1, vv2, vv3, Events) && !existWithActers(vv1, vv2, vv3, AlreadyChecked))
                                                        {
                                                            WithActers w = new WithActers();
                                                            w.addActers(vv1, vv2);
                                                            w.addActer(vv3);
                                                            AlreadyChecked.Add(w);
                                                            if (getOverlap(vv1, vv2) == null && getOverlap(vv1, vv3) == null && getOverlap(vv3, vv2) == null)
                                                            checkthreeSensors(vv1, vv2, vv3, First, Secound, p, Events);
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    // Only rotating sensors are marked, and only after all their
                                    // triples in this cell were tried.
                                    Checked.Add(vv1);
                                }
                            }
                        }
                    }
                }
            }
            return Events;
        }
      

        /// <summary>
        /// Looks for a moment between the two steps when the three pairwise intersections of s1, s2
        /// and s3 coincide, and adds an undefined event for it; s1 is expected to be a rotating
        /// sensor.
        /// </summary>
        private void checkthreeSensors(Sensor s1, Sensor s2, Sensor s3, Step First, Step Secound, MyPoint FirstL1, List<Event> Events)
        {

            // Puts a rotating sensor before a fixed one, so the cases below are
            // rotating-fixed-fixed, rotating-rotating-fixed and three rotating.
            if (s2 is BSensor && s3 is RSensor)//predpoklada sa ze vzdy je prvy s4 rsenzor
            {
                RSensor temp = (RSensor)s3;
                s3 = s2;
                s2 = temp;
            }
            MyPoint FirstL2,FirstL3,SecondL1, SecondL2, SecondL3;
            Event e = null;
            // A repeated sensor clears all three points so nothing further happens.
            if (!s2.Equals(s3) && !s1.Equals(s3))
            {
                // FirstL1 is the s1–s2 point passed in, FirstL2 the s2–s3 point and FirstL3 the
                // s1–s3 point, all at First.
                FirstL2 = First.getIntersection(s2, s3);
                FirstL3 = First.getIntersection(s1, s3);
            }
            else
            {
                FirstL1 = null;
                FirstL2 = null;
                FirstL3 = null;
            }
            if (FirstL1 != null && FirstL2 != null && FirstL3 != null) //ideme zistit ci v danom uhle nieco extra nenastane
            {
                SecondL1 = Secound.getIntersection(s1, s2);
                SecondL2 = Secound.getIntersection(s2, s3);
                SecondL3 = Secound.getIntersection(s1, s3);
                // Every pair must intersect in both steps, otherwise no triple event is looked
                // for.
                if (SecondL1 == null || SecondL2 == null || SecondL3 == null)
                    return;

                // Each step's three crossings count as one point only when all three pairwise
                // MyPoint comparisons hold.
                bool sameInSecond = SecondL1.Equals(SecondL2) && SecondL1.Equals(SecondL3) && SecondL2.Equals(SecondL3);//ze sa zakoncujuoci uhol pretli dva segmendy
                bool sameInFirst = FirstL1.Equals(FirstL2) && FirstL1.Equals(FirstL3) && FirstL2.Equals(FirstL3);//to su body ktore zacali danu akciu



                // The three points became one only at Second, so the event takes Second's raw
                // angle, without modulo, and the s2–s3 point from First. If they were one already
                // at First, nothing is added.
                if (!sameInFirst && sameInSecond)
                {
                    e = new Event(Secound.angle, Event.UNDEFINED, FirstL2);
                    e.addActer(s1);
                    e.addActers(s2, s3);
                    if (!Events.Contains(e))
                        Events.Add(e);
                }



                if (!sameInFirst && !sameInSecond)
                {
                    double x1, x2;//priamka z priesecniku spajajucej ost snzorov s1,s2,s3 x1,x2 ako konce uhlu ktory bude skumany
                    double x;

                    // Both others are fixed, so their crossing FirstL2 stays put; s1 is turned to
                    // First's angle and x is the extra turn to reach it. With First 10, Second 20
                    // and x 4, the event lands at 14; x up to 10 plus angleDeviation is accepted.
                    if (s2 is BSensor && s3 is BSensor)
                    {
                        ((RSensor)s1).RotateSensorFromInitial(First.angle);
                        x = Angles.AngleToReachPoint((RSensor)s1, FirstL2);
                        if (x < Secound.angle - First.angle + Parameters.angleDeviation)//nerobim rovnost lebo tie segmenty sa budu pretat kazdopadne v inom dalsom uhle a budem mat event kedy silence nastane
                        {
                            e = new Event(First.angle + x, Event.UNDEFINED, FirstL2);
                            e.addActer(s1);
                            e.addActers(s2, s3);
                            if (!Events.Contains(e))
                                Events.Add(e);
                        }
                    }

                    if (s3 is BSensor && s2 is RSensor)
                    {
                        ((RSensor)s2).RotateSensorFromInitial(First.angle);
                        ((RSensor)s1).RotateSensorFromInitial(First.angle);
                        x1 = Angles.AngleToReachPoint((RSensor)s1, FirstL2);
                        x2 = Angles.AngleToReachPoint((RSensor)s2, FirstL3);
                        // A crossing more than three step widths away is left for later steps:
                        // with steps 10 apart, x1 or x2 above 30 ends the check.
                        if (x1 > 3 * (Secound.angle - First.angle) || x2 > 3 * (Secound.angle - First.angle))
                            return;
                        double dist12 = Distances.distance(FirstL2, FirstL3);
                        double t1 = dist12 / x1;
                        double t2 = dist12 / x2;
                        // The distance cancels, so d equals x1·x2/(x1+x2): x1 2 and x2 6 give 12/8
                        // = 1.5. The event point is (0,0), not the meeting place.
                        double d = dist12 / (t1 + t2);
                        if (d < Secound.angle - First.angle + Parameters.angleDeviation)//nerobim rovnost lebo tie segmenty sa budu pretat kazdopadne v inom dalsom uhle a budem mat event kedy silence nastane
                        {
                            e = new Event(First.angle + d, Event.UNDEFINED, new MyPoint(0, 0));
                            e.addActer(s1);
                            e.addActers(s2, s3);
                            if (!Events.Contains(e))
                                Events.Add(e);

                        }
                    }



                    // Each rotating sensor gets the turn needed to reach the crossing of the other
                    // two.
                    if (s3 is RSensor && s2 is RSensor)
                    {
                        ((RSensor)s3).RotateSensorFromInitial(First.angle);
                        ((RSensor)s2).RotateSensorFromInitial(First.angle);
                        ((RSensor)s1).RotateSensorFromInitial(First.angle);
                        x1 = Angles.AngleToReachPoint((RSensor)s1, FirstL2);
                        x2 = Angles.AngleToReachPoint((RSensor)s2, FirstL3);
                        double x3 = Angles.AngleToReachPoint((RSensor)s3, FirstL1);
                        double dist12 = Distances.distance(FirstL2, FirstL3);
                        double dist23 = Distances.distance(FirstL1, FirstL3);
                        double dist13 = Distances.distance(FirstL1, FirstL2);
                        double t1 = dist12 / x1;
                        double t2 = dist12 / x2;
                        double t2p = dist23 / x2;
                        double t3 = dist23 / x3;
                        double t3p = dist13 / x3;
                        double t1p = dist13 / x1;
                        // Three estimates, one per pairwise distance, combine those turns; the
                        // event goes at the midpoint of the smallest and largest, e.g. 1, 2 and 3
                        // give 2, and only if it is within the step width, with no angleDeviation
                        // margin here.
                        double e12 = dist12 / (t1 + t2 + t3);
                        double e23 = dist23 / (t2p + t3 + t1);
                        double e13 = dist13 / (t1p + t3p + t2);
                        double m = Secound.angle - First.angle;
                        double i1 = Math.Min(Math.Min(e12, e23), e13);
                        double i2 = Math.Max(Math.Max(e12, e23), e13);

                        if ((i1 + i2) / 2 <= m)
                        {
                            e = new Event(First.angle + (i1 + i2) / 2, Event.UNDEFINED, new MyPoint(0, 0));
                            e.addActer(s1);
                            e.addActers(s2, s3);
                            if (!Events.Contains(e))
                                Events.Add(e);

                        }



                    }






                }

            }


        }

        /// <summary>
        /// Only undefined events, the three-sensor kind, count here.
        /// </summary>
        private bool existWithActers(Sensor s1, Sensor s2, Sensor s3, List<Event> Events)
        {
            // A triple matches regardless of order, and an event holding more sensors besides
            // these three also matches.
            foreach (Event e in Events)
            {
                if (e.type == Event.UNDEFINED)
                    if (e.Acters.Contains(s1) && e.Acters.Contains(s2) && e.Acters.Contains(s3))
                    {

                        return true;
                    }
            }
            return false;
        }



        /// <summary>
        /// Same test over WithActers objects, here the triples already tried in getEvents.
        /// </summary>
        private bool existWithActers(Sensor s1, Sensor s2, Sensor s3, List<WithActers> WithActers)
        {
            foreach (WithActers w in WithActers)
            {
                if (w.Acters.Contains(s1) && w.Acters.Contains(s2) && w.Acters.Contains(s3))
                {

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the sensors whose saved point lists differ between the two steps, or null rather
        /// than an empty list when none differ. Every sensor id in First.SensorsAll must be a key
        /// in both steps' dictionaries, or the lookup throws.
        /// </summary>
        private List<Sensor> SameOrderOfSPs(Step First, Step Secound)
        {
            List<Sensor> Different = new List<Sensor>(5);
            List<MyPointWithDist> FirstListmpwd;
            List<MyPointWithDist> SecoundListmpwd;
            foreach (Sensor senzor in First.SensorsAll)
            {
                FirstListmpwd = First.SensorsActualSPs[senzor.id];
                SecoundListmpwd = Secound.SensorsActualSPs[senzor.id];
                if (!EqualsOrderInLists(FirstListmpwd, SecoundListmpwd))
                    Different.Add(senzor);//ak nebolo v tchto dvoch zoznamoch to same?
            }
            if (Different.Count > 0)
                return Different;
            return null;
        }

        /// <summary>
        /// Compares entry by entry: lengths must match and each pair of entries must hold the same
        /// sensors, in any order within the entry; [A,B],[C] against [B,A],[C] is equal, against
        /// [C],[A,B] is not.
        /// </summary>
        private bool EqualsOrderInLists(List<MyPointWithDist> FirstListmpwd, List<MyPointWithDist> SecoundListmpwd)
        {

            if (FirstListmpwd.Count != SecoundListmpwd.Count)//na krajoch je intersection odpovedajuc segmentu vseobecne mozne
                // tam kde su konce su iste intersectiony s ostatnymi segmentmi
                return false;
            for (int i = 0; i < FirstListmpwd.Count; i++)
            {
                WithActers fswact = FirstListmpwd.ElementAt(i);
                WithActers scwact = SecoundListmpwd.ElementAt(i);
                if (fswact.Acters.Count != scwact.Acters.Count)
                    return false;
                foreach (Sensor sen in fswact.Acters)
                {
                    if (!scwact.Acters.Contains(sen))
                        return false;
                }
            }
            return true;

        }




    }
}
