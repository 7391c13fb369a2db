using System.Windows.Forms;
using Xunit;
using WindowsFormsApplication1.Main;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Tests
{
    public class AnalysisTests
    {
        [Fact]
        public void RunFindsEventsConfigurationsAndAClearOne()
        {
            App.Start();
            App.Open(App.Triangle);

            App.Field<Button>("buttonSpusti").PerformClick();

            Assert.NotEmpty(MainClass.AllEvents);
            Assert.NotEmpty(MainClass.Configurations);
            string log = App.Log();
            Assert.Contains("Hľadám udalosti... som na úseku medzi uhlami:\nčas hľadania udalostí:", log.Replace("\r", ""));
            Assert.DoesNotContain("0; 5", log);
            Assert.EndsWith("V konfigurácii pre uhol 450 sú čisté všetky vnútorné jedn. oblasti", log.TrimEnd());
        }

        [Fact]
        public void RunSaysWhenNoConfigurationIsClear()
        {
            App.Start();
            App.Open("<SNetwork>" +
                "<BSensor X1=\"2\" Y1=\"2\" X2=\"14\" Y2=\"2\" />" +
                "<BSensor X1=\"2\" Y1=\"2\" X2=\"8\" Y2=\"8\" />" +
                "<BSensor X1=\"14\" Y1=\"2\" X2=\"8\" Y2=\"8\" />" +
                "<RSensor X1=\"8\" Y1=\"2\" X2=\"8\" Y2=\"6\" O=\"1\" />" +
                "</SNetwork>");

            App.Field<Button>("buttonSpusti").PerformClick();

            Assert.NotEmpty(MainClass.Configurations);
            Assert.EndsWith("Ani jedna konfigurácia nemá vš. vnútorné jednoduché oblasti čisté", App.Log().TrimEnd());
        }

        [Fact]
        public void AngleControlRotatesOnlyTheRotatingSensors()
        {
            App.Start();
            App.Open(App.Triangle);
            var sensors = Program.cloud.sn.Sensors;

            App.Field<NumericUpDown>("numericUhol").Value = 450;

            Assert.Equal(1, Program.cloud.sn.Period);
            Assert.Equal(90, Program.cloud.sn.actualAngle);
            Assert.Equal(new MyMath.MyPoint(14 * Parameters.myconst, 2), sensors[0].e);
            // Counted from the spanning sensor's centre (8, 2): O="1" turns its end from below the
            // centre to its right, O="0" turns the other's end from the right to below.
            Assert.Equal(new MyMath.MyPoint(8 * Parameters.myconst + 6, 2), sensors[3].e);
            Assert.Equal(new MyMath.MyPoint(18 * Parameters.myconst, 4 + 4 * Parameters.myconst), sensors[4].e);
        }

        [Fact]
        public void AtAConfigurationsAngleItsGraphAndAreasAreLogged()
        {
            App.Start();
            App.Open(App.Triangle);
            App.Field<Button>("buttonSpusti").PerformClick();
            double angle = MainClass.Configurations[1].angle;
            Program.myForm.clearText();

            App.Field<NumericUpDown>("numericUhol").Value = (decimal)angle;

            Assert.Contains("Graf pre konfiguráciu", App.Log());
            Assert.Contains("blasti konfiguracie: ", App.Log());
        }

        [Fact]
        public void OptionFieldsReachParameters()
        {
            App.Start();

            App.Field<NumericUpDown>("numericRaster").Value = 2;
            App.Field<NumericUpDown>("numericRowHeight").Value = 30;
            App.Field<NumericUpDown>("numericPointDeviation").Value = 0.002m;
            App.Field<NumericUpDown>("numericAngleDeviation").Value = 0.003m;
            App.Field<NumericUpDown>("numericEpsilonConf").Value = 6;
            App.Field<NumericUpDown>("numericPseudostep").Value = 10;
            App.Field<NumericUpDown>("numericIterations").Value = 4;
            App.Field<NumericUpDown>("numericRounds").Value = 3;

            App.AssertOtherSettings();
            Assert.Equal(1080, App.Field<NumericUpDown>("numericUhol").Maximum);
        }

        [Fact]
        public void ViewSwitchesAndPanning()
        {
            App.Start();
            App.Open(App.Triangle);
            var draw = Program.cloud.draw;

            App.Field<CheckBox>("checkBoxHideSN").Checked = true;
            App.Field<CheckBox>("checkBoxPosunGrafu").Checked = true;
            App.Field<CheckBox>("checkBoxWriteGraph").Checked = false;
            Assert.True(draw.HideSN);
            Assert.True(draw.posunGrafu);
            Assert.False(draw.writeGraph);

            App.Mouse("OnMouseDown", MouseButtons.Right, 300, 200);
            App.Mouse("OnMouseUp", MouseButtons.Right, 250, 230);
            App.Mouse("OnMouseDown", MouseButtons.Right, 300, 200);
            App.Mouse("OnMouseUp", MouseButtons.Right, 290, 200);
            Assert.Equal(60, draw.posunX);
            Assert.Equal(-30, draw.posunY);

            // A switch keeps the view where it was panned; a plain draw brings it back.
            App.Field<CheckBox>("checkBoxHideSN").Checked = false;
            Assert.Equal(60, draw.posunX);
            Program.cloud.drawSN();
            Assert.Equal(0, draw.posunX);
        }

        [Fact]
        public void LogPrintWritesNetworkAndOverlaps()
        {
            App.Start();
            App.Open(App.Triangle);

            App.Click("sietToolStripMenuItem");
            App.Click("prekrytiaToolStripMenuItem");

            string log = App.Log();
            Assert.Contains("Aktualna siet senzorov:", log);
            foreach (Sensor s in Program.cloud.sn.Sensors)
                Assert.Contains(s.ToString(), log);
            Assert.Contains("Prekrytia siete senzorov:", log);
            Assert.Contains("Ovl: ", log);
        }
    }
}
