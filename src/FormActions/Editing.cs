/*
 * Turns two mouse clicks on the drawing into a pair of grid points and then adds or deletes a
 * sensor between them. ProcessClick maps pixels to a row and column. ProcessChosingPoints collects
 * the two points across calls in the static fields p1 and p2. Once both are set and differ,
 * AddSensor or DellSensor reads those fields, and then ProcessClick clears them. A selection
 * therefore spans two calls, and the first click of each pair also clears the form's text.
 */
using System;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.FormActions
{
    class Editing
    {
        /// <summary>
        /// Pending first point of the current selection; null means the next click starts a new
        /// pair.
        /// </summary>
        static MyPoint p1 = null;
        static MyPoint p2 = null;

        /// <summary>
        /// Returns true only on the second click of a pair whose points differ. Column s and row r
        /// are divided by Parameters.scaleFactor, so with scaleFactor 2 the cell (s=3, r=5) becomes
        /// the point (1.5, 2.5). Equal points clear both fields and return false, so the next click
        /// starts over.
        /// </summary>
        static bool ProcessChosingPoints(int r, int s)
        {
            int scaleFactor = Parameters.scaleFactor;
            if (p1 == null) 
            {
                Program.myForm.clearText();
                Program.myForm.writeText("prvy bod (stlpec,riadok):(" + s +", " + r + ")");
                p1 = new MyPoint((double)s / (double)scaleFactor, (double)r / (double)scaleFactor);
                return false;
            }
            else
            {
                Program.myForm.writeText("druhy bod (stlpec,riadok):(" + s +", " + r + ")");
                p2 = new MyPoint((double)s / (double)scaleFactor, (double)r / (double)scaleFactor);
                if (p1.Equals(p2)) 
                {
                    Program.myForm.writeText("!!!vybarali ste rovnake body : AKCIA NEUSPESNA ");
                    p1 = null;
                    p2 = null;
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        internal static void ProcessClick(int x, int y)
        {
            int RowHeight = Parameters.RowHeight;
            double myconst = Parameters.myconst;
            double scalar = RowHeight * myconst;
            // Math.Round with zero digits rounds halves to even. With RowHeight 20 and myconst
            // 0.5, scalar is 10, and a click at (34, 51) gives r = round(2.55) = 3 and s =
            // round(3.4) = 3. A y of 50 gives round(2.5) = 2.
            int r = (int) Math.Round((double) y / (double) RowHeight, 0);
            int s = (int) Math.Round((double) x / scalar, 0); // doesnt work with (int)
            bool makeAction = ProcessChosingPoints(r,s);
            if (makeAction)
            {
                if (Program.myForm.radioAdd.Checked)
                    AddSensor();
                else
                    DellSensor();
                // Clearing after the action makes the next click start a new pair.
                p1 = null;
                p2 = null; 
            }
        }

        private static void DellSensor()
        {

            SNetwork.SNetwork sn = Program.cloud.sn;
            // The form shows success and the network is redrawn only when the delete call reports
            // a match; otherwise the network is left as it was.
            if (sn.deleteSensorWithActualPosition(p1, p2))
            {
                sn.resetActualNetwork();
                Program.myForm.writeText("!!! AKCIA USPESNA : senzor vymazany");
                Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, false, true);
            }
            else
            {
                Program.myForm.writeText("!!! AKCIA NEUSPESNA : ziadny senzor sa nezhodoval");
            }
        }


        private static void AddSensor()
        {

            SNetwork.SNetwork sn = Program.cloud.sn;
            Sensor sensor = new Sensor();
            // If none of the three radio buttons is checked, the plain Sensor created above is the
            // one added.
            if (Program.myForm.radioBS.Checked)
                sensor = new BSensor(new MyPoint(p1), new MyPoint(p2));
            if (Program.myForm.radioRSCCW.Checked)
                sensor = new RSensor(new MyPoint(p1), new MyPoint(p2), true);
            if (Program.myForm.radioRSCW.Checked)
                sensor = new RSensor(new MyPoint(p1), new MyPoint(p2), false);
            sn.AddSensor(sensor);
            sn.resetActualNetwork();
            Program.myForm.writeText("!!! AKCIA USPESNA : pridany senzor " + sensor.ToString());
            Program.cloud.drawSN();
        }


    }
}
