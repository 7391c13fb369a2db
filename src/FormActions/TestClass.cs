/*
 * Manual checks run against Program.cloud. Each routine builds sensors or reads the cloud's
 * network, then calls the overlap, angle or event code. It shows the outcome by drawing on
 * Program.cloud.draw or by writing to its log. The routines keep no state of their own; they use
 * only the cloud's network, drawer and log, and TestEvent also rotates that network.
 */
using System.Collections.Generic;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.Events;


namespace WindowsFormsApplication1.FormActions
{
    class TestClass
    {
        public static void testEventsSearch()
        {
            // The log gets the number of events first and then one line per event.
            List<WindowsFormsApplication1.Events.Event> events = EventSearch.getEvents(Program.cloud.sn, Parameters.angleOfPseudoStep, Parameters.iterations);
            Program.cloud.WriteToLog(events.Count.ToString());
            foreach (WindowsFormsApplication1.Events.Event ev in events)
            {
                Program.cloud.WriteToLog(ev.ToString());
            }
        }

        public static void testAngleToReachPoint()
        {
            MyPoint b = new MyPoint(1, 1);
            MyPoint e = new MyPoint(4, 1);
            MyPoint p = new MyPoint(2, 2);
            RSensor rs1 = new RSensor(b, e, false);
            // The sensor runs from (1,1) to (4,1) and the point is (2,2); drawing before and after
            // rotating by ang shows whether the rotated sensor reaches p.
            double ang = Angles.AngleToReachPoint(rs1, p);
            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawPoint(p);
            rs1.RotateSensor(ang);
            Program.cloud.draw.DrawSensor(rs1);
        }

        public static void EndMeetTest()
        {
            MyPoint rs1b = new MyPoint(0, 1);
            MyPoint rs1e = new MyPoint(1, 2);
            MyPoint rs2b = new MyPoint(4, 1);
            MyPoint rs2e = new MyPoint(3, 2);

            RSensor rs1 = new RSensor(rs1b, rs1e, false);
            RSensor rs2 = new RSensor(rs2b, rs2e, true);
        }

        public static void test()
        {
            MyPoint b = new MyPoint(1, 1);
            MyPoint e = new MyPoint(4, 1);
            MyPoint c = new MyPoint(2, 0);
            MyPoint p = new MyPoint(3, 2);
            RSensor rs1 = new RSensor(b, c, false);
            RSensor rs2 = new RSensor(e, p, false);
            MyPoint rs3b = new MyPoint(2, 2);
            MyPoint rs3e = new MyPoint(3, 2);
            MyPoint bsb = new MyPoint(2, 2);
            MyPoint bse = new MyPoint(3, 3);
            RSensor rs3 = new RSensor(rs3b, rs3e, true);
            BSensor bs1 = new BSensor(bsb, bse);
            // getOverlap for two RSensors returns a non-empty array or null.
            Overlap v = OverlapMath.getOverlap(rs1, rs2)?[0];
            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawSensor(rs2);
            // v is null both when getOverlap returns null and when it returns its one empty slot;
            // then the sensors are drawn unrotated a second time.
            if (v != null)
            {
                rs1.RotateSensor(v.angle);
                rs2.RotateSensor(v.angle);
                Program.cloud.draw.DrawMyLS(v.ls);
                rs3.RotateSensor(v.angle);
            }
            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawSensor(rs2);
        }

        public static void TestEvent()
        {
            SNetwork.SNetwork sn = Program.cloud.sn;
            sn.findIntersections();
            sn.findOverlaps();
            // The first step is made after intersections and overlaps are searched at the current
            // angle. The second is made after the network is turned 20 degrees further and
            // searched again, and st1.getEvents(st2) gives the events between them.
            Step st1 = Step.makeStep(sn.actualAngle);
            sn.rotateNetworkAndSearchInters(sn.actualAngle + 20);
            sn.findIntersections();
            Step st2 = Step.makeStep(sn.actualAngle);
            List<WindowsFormsApplication1.Events.Event> lsev = st1.getEvents(st2);
            foreach (WindowsFormsApplication1.Events.Event ev in lsev)
            {
                Program.cloud.WriteToLog(ev.ToString());
            }

        
        }

        internal static void OverTest()
        {
            MyPoint rs1b = new MyPoint(1, 2);
            MyPoint rs1e = new MyPoint(2, 3);
            MyPoint rs2b = new MyPoint(4, 2);
            MyPoint rs2e = new MyPoint(3, 3);//ked je 2 zadavam zostrane lebo -ve pcata cislo chce !!!

            // Each sensor is about 1.414 long and the centres (1,2) and (4,2) are 3 apart, so
            // getOverlap compares 3 with about 2.83 minus pointDeviation; when 3 is not smaller,
            // it returns one empty slot, leaving v null.
            RSensor rs1 = new RSensor(rs1b, rs1e, false);
            RSensor rs2 = new RSensor(rs2b, rs2e, true);

            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawSensor(rs2);

            Overlap[] ol = OverlapMath.getOverlap(rs1, rs2);
            Overlap v = ol[0];//pouzivane len pre id uhla a line segment
            if (v != null)
            {
                
                rs1.RotateSensor(v.angle);
                rs2.RotateSensor(v.angle);
                Program.cloud.draw.DrawMyLS(v.ls);
            }

        }

        /// <summary>
        /// Builds the same sensors as OverTest and runs the same steps.
        /// </summary>
        internal static void OverTest3()
        {
            MyPoint rs1b = new MyPoint(1, 2);
            MyPoint rs1e = new MyPoint(2, 3);
            MyPoint rs2b = new MyPoint(4, 2);
            MyPoint rs2e = new MyPoint(3, 3);//ked je 2 zadavam zostrane lebo -ve pcata cislo chce !!!

            RSensor rs1 = new RSensor(rs1b, rs1e, false);
            RSensor rs2 = new RSensor(rs2b, rs2e, true);

            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawSensor(rs2);

            Overlap[] ol = OverlapMath.getOverlap(rs1, rs2);
            Overlap v = ol[0];//pouzivane len pre id uhla a line segment
            if (v != null)
            {

                rs1.RotateSensor(v.angle);
                rs2.RotateSensor(v.angle);
                Program.cloud.draw.DrawMyLS(v.ls);
            }

        }

        internal static void OverTest2()
        {
            MyPoint center = new MyPoint(1, 1);
            MyPoint rs1e = new MyPoint(1, 2);
            MyPoint rs2e = new MyPoint(1, 0);

            // Both sensors turn about the shared centre (1,1) in opposite directions, so
            // getOverlap takes its equal-centre branch and returns two overlaps. The first is at
            // (step+180) mod 360 and the second at step, where step is half the angle rs1 needs to
            // reach (1,0).
            RSensor rs1 = new RSensor(center, rs1e, false);
            RSensor rs2 = new RSensor(center, rs2e, true);

            Overlap v = OverlapMath.getOverlap(rs1, rs2)[0];//pouzivane len pre id uhla a line segment
            Program.cloud.draw.DrawSensor(rs1);
            Program.cloud.draw.DrawSensor(rs2);
            if (v != null)
            {

                rs1.RotateSensorFromInitial(v.angle);
                rs2.RotateSensorFromInitial(v.angle);
                Program.cloud.draw.DrawMyLS(v.ls);
            }
            // getOverlap resets both sensors to their initial position before computing, so this
            // second call is not affected by the rotation just applied.
            v = OverlapMath.getOverlap(rs1, rs2)[1];//pouzivane len pre id uhla a line segment
            if (v != null)
            {

                rs1.RotateSensorFromInitial(v.angle);
                rs2.RotateSensorFromInitial(v.angle);
                Program.cloud.draw.DrawMyLS(v.ls);
            }

        }
    }
}
