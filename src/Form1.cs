/*
 * The main window passes user input to the shared Program.cloud state and to static classes. Menu
 * items open, save, clear and log the sensor network, and the numeric fields copy their values
 * into the static Parameters settings. The check boxes set drawing flags and redraw. On the panel,
 * left clicks go to Editing and a right-button drag pans the view. The constructor loads the
 * current Parameters into the fields, and the Shown event draws the network once the window is
 * displayed.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.FormActions;
using WindowsFormsApplication1.Main;
using WindowsFormsApplication1.XMLwork;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The point where the last mouse button went down on the panel. It is kept until the
        /// button is released so that a right-button release can compute how far the mouse was
        /// dragged.
        /// </summary>
        int posunStartX, posunStartY;

        public Form1()
        {
            // This must run first, because setOptionsFromParameters writes to the numeric controls
            // it creates.
            InitializeComponent();
            setOptionsFromParameters();
        }

        public void writeText(string s)
        {
            // Each call adds one line to the log. The tests read the log back through the box's
            // Text property.
            richTextBox1.AppendText(s + "\r\n");
        }

        public void clearText()
        {
            richTextBox1.Clear();
        }

        public void removeLastRow()
        {
            FormAction.removeLastRow(richTextBox1);
        }

        public void setOptionsFromParameters()
        {
            // Each assignment that changes a value raises that field's ValueChanged handler, which
            // writes the value back into Parameters. For numericRounds it also resets
            // numericUhol's maximum. NumericUpDown throws if a value lies outside the control's
            // range, so each Parameters value must fit the limits set in the designer.
            numericRaster.Value = Parameters.scaleFactor;
            numericRowHeight.Value = Parameters.RowHeight;
            numericPointDeviation.Value = (decimal)Parameters.pointDeviation;
            numericAngleDeviation.Value = (decimal)Parameters.angleDeviation;
            numericEpsilonConf.Value = (decimal)Parameters.angleEpsilonInConf;
            numericPseudostep.Value = Parameters.angleOfPseudoStep;
            numericIterations.Value = Parameters.iterations;
            numericRounds.Value = Parameters.countOfRot;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            FormAction.drawSN();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Only the last drawing is put back; the network is drawn anew by the actions.
            if (Program.cloud != null && Program.cloud.draw.TriangleNet != null)
            {
                Program.cloud.draw.DrawBitmapToPanel();
                Program.cloud.draw.DrawPalete();
            }
        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button edits. The right button is used for panning in panel1_MouseUp.
            if (e.Button == MouseButtons.Left)
                Editing.ProcessClick(e.X, e.Y);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // This records the press point for every button, but only a right-button release reads
            // it.
            posunStartX = e.X;
            posunStartY = e.Y;
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // The offset is the press point minus the release point. For example, down at (300,
            // 200) and up at (250, 230) gives 50 and -30. The tests show that successive drags add
            // up in the drawing's posunX and posunY.
            if (e.Button == MouseButtons.Right)
                Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, true, posunStartX - e.X, posunStartY - e.Y, true);
        }

        private void otvoritToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Save item is passed in so that opening a network can change it. App.Open in the
            // tests does the same by making the item available.
            FormAction.OpenDialogForReadSNetwork(ulozToolStripMenuItem);
        }

        private void ulozToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This writes the current network with XMLWrite directly, unlike Save As, which goes
            // through a dialog.
            XMLWrite.saveNetoworkInFile(Program.cloud.sn);
        }

        private void ulozAkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAction.SaveDialogForSaveSNetwork();
        }

        private void novaSietToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The network is emptied first, then MainClass's results are cleared, and the
            // now-empty network is drawn.
            Program.cloud.sn.clearNetwork();
            MainClass.ClearAll();
            FormAction.drawSN();
        }

        private void sietToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.cloud.WriteToLog(Program.cloud.sn.ToString());
        }

        private void prekrytiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.cloud.WriteToLog(Program.cloud.sn.OverlapsToSTring());
        }

        /// <summary>
        /// The routines of TestClass draw straight on the panel, so the area that the closed menu
        /// uncovers is painted again first, and not over their drawing.
        /// </summary>
        private void runTest(Action test)
        {
            // DoEvents handles pending messages, including the closing of the menu. Update then
            // repaints the panel's invalidated area at once, before the test starts drawing.
            Application.DoEvents();
            panel1.Update();
            test();
        }

        private void testEventsSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.testEventsSearch);
        }

        private void testAngleToReachPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.testAngleToReachPoint);
        }

        private void endMeetTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.EndMeetTest);
        }

        private void testToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            runTest(TestClass.test);
        }

        private void testEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.TestEvent);
        }

        private void overTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.OverTest);
        }

        private void overTest2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.OverTest2);
        }

        private void overTest3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            runTest(TestClass.OverTest3);
        }

        private void buttonSpusti_Click(object sender, EventArgs e)
        {
            // This runs the whole analysis. The tests show it fills MainClass.AllEvents and
            // MainClass.Configurations and ends the log with a verdict line.
            MainClass.mainAlg();
        }

        private void numericUhol_ValueChanged(object sender, EventArgs e)
        {
            // This redraws the network at the chosen angle. In the tests, 450 with two rounds
            // leaves Period at 1 and actualAngle at 90.
            Program.cloud.drawSN((double)numericUhol.Value);
        }

        private void numericRaster_ValueChanged(object sender, EventArgs e)
        {
            // This handler and the ones below only store the value in Parameters and draw nothing.
            // Casting a decimal to int drops the fraction, so 2.7 would become 2.
            Parameters.scaleFactor = (int)numericRaster.Value;
        }

        private void numericRowHeight_ValueChanged(object sender, EventArgs e)
        {
            Parameters.RowHeight = (int)numericRowHeight.Value;
        }

        private void numericPointDeviation_ValueChanged(object sender, EventArgs e)
        {
            Parameters.pointDeviation = (double)numericPointDeviation.Value;
        }

        private void numericAngleDeviation_ValueChanged(object sender, EventArgs e)
        {
            Parameters.angleDeviation = (double)numericAngleDeviation.Value;
        }

        private void numericEpsilonConf_ValueChanged(object sender, EventArgs e)
        {
            Parameters.angleEpsilonInConf = (double)numericEpsilonConf.Value;
        }

        private void numericPseudostep_ValueChanged(object sender, EventArgs e)
        {
            Parameters.angleOfPseudoStep = (int)numericPseudostep.Value;
        }

        private void numericIterations_ValueChanged(object sender, EventArgs e)
        {
            Parameters.iterations = (int)numericIterations.Value;
        }

        private void numericRounds_ValueChanged(object sender, EventArgs e)
        {
            Parameters.countOfRot = (int)numericRounds.Value;
            // The angle field can cover every round. For example, 3 rounds allow up to 1080
            // degrees.
            numericUhol.Maximum = 360 * Parameters.countOfRot;
        }

        private void checkBoxHideSN_CheckedChanged(object sender, EventArgs e)
        {
            // This overload redraws without resetting the pan offset. The tests show that posunX
            // survives a switch but Program.cloud.drawSN() sets it back to 0.
            Program.cloud.draw.HideSN = checkBoxHideSN.Checked;
            Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, true, true);
        }

        private void checkBoxPosunGrafu_CheckedChanged(object sender, EventArgs e)
        {
            Program.cloud.draw.posunGrafu = checkBoxPosunGrafu.Checked;
            Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, true, true);
        }

        private void checkBoxWriteGraph_CheckedChanged(object sender, EventArgs e)
        {
            Program.cloud.draw.writeGraph = checkBoxWriteGraph.Checked;
            Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, true, true);
        }
    }
}
