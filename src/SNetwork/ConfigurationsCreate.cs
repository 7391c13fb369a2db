/*
 * Turns the angles of all events into configurations, one for each distinct angle in each of
 * Parameters.countOfRot full turns. It then adds three extra configurations between each
 * neighbouring pair: one just after the first angle, one halfway, and one just before the second.
 * The extra configurations carry the events that EventSearch.getEventsToAdd picks for that pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.SNetwork
{
    class ConfigurationsCreate
    {


        public static List<Configuration> configurationsCreate(List<Event> allEvents)
        {
            SNetwork sn = Program.cloud.sn;
            List<Configuration> Configurations = new List<Configuration>(20);

            // Resets this static counter so each run starts from 0.
            SAreasSearch.areaIndex = 0;
            List<double> Angles = getAnglesOfEvents(allEvents);
            Angles.Sort();

            // The loop below works on this copy because adding to Angles while enumerating it
            // would throw. Example: angles 10 and 200 with countOfRot 3 give 10, 200, 370, 560,
            // 730, 920.
            List<double> AnglesTmp = Angles.ToList();
            for (int i = 1; i < Parameters.countOfRot; i++)
            {
                foreach (double d in AnglesTmp)
                {
                    Angles.Add(d + i * 360);
                }
             }

            Program.cloud.WriteToLog("NÁJDENÉ KROKY: ");
            foreach (double d in Angles)
            {
                // Only angles up to the first turn, plus angleOfPseudoStep, are logged.
                if (d < 360 + Parameters.angleOfPseudoStep)
                    Program.cloud.WriteToLog(d.ToString());
            }

            foreach (double d in Angles)
            {
                Configurations.Add(Configuration.makeConfiguration(d, sn, allEvents, null));
            }
            return Configurations;
        }

        /// <summary>
        /// Keeps the first event angle from each group that Angles.sameAngles treats as equal, in
        /// event order.
        /// </summary>
        public static List<double> getAnglesOfEvents(List<Event> listEv)
        {
            List<double> Angles = new List<double>(20);
            foreach (Event e in listEv)
            {
                if (!existAngleInList(e.angle, Angles))
                {
                    Angles.Add(e.angle);
                }
            }
            return Angles;
        }

        private static bool existAngleInList(double p, List<double> allAngles)
        {
            foreach (double d in allAngles)
            {
                if (Angles.sameAngles(p, d))
                    return true;
            }
            return false;
        }

        internal static List<Configuration> additionalConfigsCreate(List<Configuration> Configurations, List<Event> AllEvents)
        {
            List<Event> addEvents = new List<Event>();
            List<Configuration> additionalConfigs = new List<Configuration>(Configurations.Count * 3);
            double newAngle;
            
            SNetwork sn = Program.cloud.sn;
            double delta = Parameters.angleEpsilonInConf;
            // With fewer than two configurations there are no pairs, so the result is empty.
            if (Configurations.Count < 2)
                return additionalConfigs;

            for (int i = 0; i < Configurations.Count; i++)
            {
                
                Configuration fConf = Configurations.ElementAt(i);
                // The modulo pairs the last configuration with the first.
                Configuration sConf = Configurations.ElementAt((i + 1) % Configurations.Count);

                addEvents = EventSearch.getEventsToAdd(fConf, sConf, AllEvents);
               
                newAngle = fConf.angle + delta;
                newAngle %= 360 * Parameters.countOfRot;
                additionalConfigs.Add(Configuration.makeConfiguration(newAngle, sn, null, addEvents));

                if (fConf.angle < sConf.angle)
                {
  
                    newAngle = fConf.angle + (sConf.angle -fConf.angle) / 2;
                }
                else
                {// kedze do nuly obchadzam cyklicky, ak zaciatocny uhol je stvrtdy kvadrant a koncovy prvy, 
                    //potom musim rozdiel rata od zakaciatku do nuly a z nuly do konca 

                    newAngle = (fConf.angle + (360 * Parameters.countOfRot - fConf.angle + sConf.angle) / 2)
                                % (360 * Parameters.countOfRot);
                }
                additionalConfigs.Add(Configuration.makeConfiguration(newAngle, sn, null, addEvents));
                
                newAngle = sConf.angle - delta;
                // Example with countOfRot 1: a second angle of 0.5 with delta 1 gives −0.5, which
                // becomes 359.5.
                if (newAngle < 0)
                    newAngle = 360 * Parameters.countOfRot + newAngle;
                additionalConfigs.Add(Configuration.makeConfiguration(newAngle, sn, null, addEvents));
            }
            return additionalConfigs;
        }
    }
}
