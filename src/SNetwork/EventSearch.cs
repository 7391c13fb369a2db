/*
 * Finds the events of a full rotation of the sensor network by sweeping it in fixed angular steps.
 * For each arc the shared network is rotated to both ends and a Step is made at each. When
 * comparing the Steps reports events, the arc is bisected recursively, up to the given number of
 * levels, and the halves' results are merged with Event.getListsTogether. Events from all arcs are
 * collected without duplicates. Further helpers select events at an exact angle and those to carry
 * between two configurations.
 */
using WindowsFormsApplication1.Events;
using System.Linq;
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1.SNetwork
{
    class EventSearch
    {
        /// <summary>
        /// vracia zoznam udalosti na danom uhle modre Udalost prekrytu, eventove body a zelene stretnutia a rozdelenia
        /// </summary>
        /// <param name="step1"></param>
        /// <param name="step2"></param>
        /// <param name="jumpsRemains"></param>
        /// <returns></returns>
        public static List<Event> getEvents(Step step1, Step step2, int jumpsRemains)
        {
            List<Event> lista1 = new List<Event>(20);
            List<Event> lista2 = new List<Event>(20);

            // Null or empty means nothing happens on this arc, and the method returns null.
            List<Event> lista = step1.getEvents(step2);
            if (lista != null)
            {
                if (lista.Count > 0)
                {
                    if (jumpsRemains > 0)
                    {
                        // Midpoint of the arc, e.g. 10 and 20 give 15; with step 10 and three
                        // levels the arcs shrink to 1.25 degrees.
                        double middleAngle = (step1.angle + step2.angle) / 2;
                        // The shared network is rotated before makeStep, and each level leaves it
                        // at the last angle rotated to.
                        Program.cloud.sn.rotateNetworkAndSearchInters(middleAngle);
                        Step middleStep = Step.makeStep(middleAngle);
                        lista1 = EventSearch.getEvents(step1, middleStep, jumpsRemains - 1);
                        lista2 = EventSearch.getEvents(middleStep, step2, jumpsRemains - 1);
                        // A half that reports nothing returns null, so the other half's list is
                        // returned alone.
                        if (lista1 != null && lista2 != null)
                            return Event.getListsTogether(lista1, lista2);
                        else if (lista1 != null)
                            return lista1;
                        else if (lista2 != null)
                            return lista2;
                        else return null;
                    }
                    else // je naposledy a tak moze - vraj vratit zoznam udalosti
                    {
                        return lista;
                    }
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        private static double anglest = 0;
        /// <summary>
        /// vracia vsetky eventy v sensor sietis, zelene(stretnutie a rozdelenie) eventove body 
        /// </summary>
        /// <param name="sn1"></param>
        /// <param name="AngleStep"></param>
        /// <param name="jumps"></param>
        /// <returns></returns>
        public static List<Event> getEvents(SNetwork sn1, int AngleStep, int jumps)
        {
            anglest = AngleStep;
            List<Event> listOfEvents = new List<Event>();
            List<Event> eventsOnArc;

            // The sweep rotates the shared network held in Program.cloud.
            SNetwork sn = Program.cloud.sn;

            sn.findOverlaps();

            // The loop runs one step past 360: with step 30 the last arc is 360 to 390, whose
            // events reduce modulo 360 and fall onto the first arc's angles.
            for (int i = 0; (i * AngleStep) < (360 + AngleStep); i++)
            {
                int angle1 = i * AngleStep;
                int angle2 = (i + 1) * AngleStep;
           
                // The row logged here is removed at the end of the iteration.
                Program.cloud.WriteToLog(angle1.ToString() + "; " + angle2.ToString());

                sn.rotateNetworkAndSearchInters(angle1);
                Step st1 = Step.makeStep(angle1);
                sn.rotateNetworkAndSearchInters(angle2);
                Step st2 = Step.makeStep(angle2);

                eventsOnArc = getEvents(st1, st2, jumps);
                if (eventsOnArc != null)
                {
                    foreach (Event e1 in eventsOnArc)
                    {
                        // Duplicates by Event.Equals are dropped without merging their acters.
                        if (!listOfEvents.Contains(e1))
                        {
                            listOfEvents.Add(e1);
                        }
                    }
                }
                Program.cloud.removeLastRow();

            }
            return listOfEvents;
        }


        internal static List<Event> getEventsToAdd(Configuration First, Configuration Secound, List<Event> AllEvents)
        {
            List<Event> toReturn = new List<Event>(10);
            // Angles are reduced modulo 360, so a configuration at 370 matches events at 10.
            List<Event> FirstList = getEventsOfAngle(First.angle % 360, AllEvents);
            List<Event> SecoundList = getEventsOfAngle(Secound.angle % 360, AllEvents);
            foreach (Event ev in FirstList)
            {
                // && binds tighter than ||: separations need exactly two acters, while overlaps
                // are taken with any count.
                if (ev.type == Event.SEPARATION && ev.Acters.Count() == 2 || ev.type == Event.OVERLAP)
                {
                    toReturn.Add(ev);
                }
            }
            foreach (Event ev in SecoundList)
            {
                if ((ev.type == Event.MEET && ev.Acters.Count() == 2) || ev.type == Event.OVERLAP)
                {
                    toReturn.Add(ev);
                }
            }
            return toReturn;
        }

        public static List<Event> getEventsOfAngle(double angle, List<Event> allEvents)
        {
            List<Event> eventsOfAngle = new List<Event>(10);
            if (allEvents != null)
            {
                foreach (Event e in allEvents)
                {
                    // Exact match, without the angle tolerance used by Event.Equals.
                    if (e.angle == angle)
                    {
                        eventsOfAngle.Add(e);
                    }
                }
            }
            return eventsOfAngle;
        }



    }
}
