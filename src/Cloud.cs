/*
 * Holds the shared sensor network and its drawing surface, and forwards log, row-removal and
 * option-reset calls to the main form. The draw field is built from Program.myForm.panel1 when a
 * Cloud is created, so the form must already exist.
 */
namespace WindowsFormsApplication1
{
    public class Cloud
    {
        public string actualPathToSN;

        public SNetwork.SNetwork sn = new SNetwork.SNetwork();
        public Drawing.Draw draw = new Drawing.Draw(Program.myForm.panel1);

        public void WriteToLog(string s)
        {
            Program.myForm.writeText(s);
        }

        public void removeLastRow()
        {
            Program.myForm.removeLastRow();
        }

        public void resetOptionsValues()
        {
            Program.myForm.setOptionsFromParameters();
        }

        /// <summary>
        /// Redraws the global network at the angle where it stands, all periods counted.
        /// </summary>
        public void drawSN()
        {
            // Example: with actualAngle 30 and Period 2 this passes 750, and rotateNetwork splits
            // that back into Period 2 and angle 30.
            drawSN(Program.cloud.sn.actualAngle + Program.cloud.sn.Period * 360);
        }

        public void drawSN(double p)
        {
            // Works on Program.cloud's network and drawer, not on the fields of this instance.
            Program.cloud.sn.rotateNetworkAndSearchInters(p);
            Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, false, true);
        }
    }
}
