/*
 * Tests for loading and saving networks as XML and for starting a new network. Each test first
 * calls App.Start, then works through Program.cloud, the static MainClass and Parameters state,
 * the form's fields and the log text. The load test checks the sensors and the form fields. The
 * save test clicks the save menu item and reads the written file back. The new-network test checks
 * that sensors and analysis results are cleared.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using WindowsFormsApplication1.Main;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.XMLwork;

namespace WindowsFormsApplication1.Tests
{
    public class FileTests
    {
        /// <summary>
        /// One BSensor and two RSensors, followed by one element per setting. The tests below
        /// expect O="1" to read as RotDirection true, O="0" as false, and A as DetectAngle.
        /// </summary>
        const string WithSettings =
            "<SNetwork>" +
            "<BSensor Y2=\"2\" X2=\"8\" Y1=\"2\" X1=\"2\" />" +
            "<RSensor Y2=\"6\" X2=\"4\" Y1=\"4\" X1=\"4\" O=\"1\" />" +
            "<RSensor Y2=\"4\" X2=\"12\" Y1=\"4\" X1=\"10\" O=\"0\" A=\"30\" />" +
            "<Raster raster=\"2\" /><RowHeight height=\"30\" />" +
            "<PointDeviation value=\"0.002\" /><AngleDeviation value=\"0.003\" />" +
            "<EpsilonConf value=\"6\" /><Pseudostep value=\"10\" />" +
            "<Iterations value=\"4\" /><Rounds value=\"3\" />" +
            "</SNetwork>";

        [Fact]
        public void OpenReadsSensorsAndSettings()
        {
            App.Start();
            string path = App.Open(WithSettings);

            var sensors = Program.cloud.sn.Sensors;
            Assert.Equal(3, sensors.Count);
            Assert.IsType<BSensor>(sensors[0]);
            // The BSensor's eTriangleNetPoint.x is expected to equal X2 (8), not X1.
            Assert.Equal(8, sensors[0].eTriangleNetPoint.x);
            Assert.True(((RSensor)sensors[1]).RotDirection);
            Assert.False(((RSensor)sensors[2]).RotDirection);
            Assert.Equal(30, ((RSensor)sensors[2]).DetectAngle);
            // Ids are expected in document order, starting at 0.
            Assert.Equal(new[] { 0, 1, 2 }, sensors.Select(s => s.id));

            App.AssertOtherSettings();
            Assert.Equal(30, App.Field<NumericUpDown>("numericRowHeight").Value);
            Assert.Equal(0.003m, App.Field<NumericUpDown>("numericAngleDeviation").Value);
            Assert.Equal(3, App.Field<NumericUpDown>("numericRounds").Value);
            Assert.Contains("uspesne nacitana siet zo suboru xml:" + path, App.Log());
        }

        [Fact]
        public void OpenMissingFileGivesEmptyNetwork()
        {
            App.Start();

            // A missing file still returns a network, just with no sensors, and writes no success
            // line to the log.
            var sn = XMLRead.getSNetworkFromFile(Path.Combine(Path.GetTempPath(), "missing.xml"));

            Assert.Empty(sn.Sensors);
            Assert.DoesNotContain("uspesne nacitana", App.Log());
        }

        [Fact]
        public void SaveWritesWhatOpensAgain()
        {
            App.Start();
            string path = App.Open(WithSettings);
            // Deleting the input file means the read-back below can only find what the save itself
            // wrote.
            File.Delete(path);
            App.Field<NumericUpDown>("numericIterations").Value = 7;

            App.Click("ulozToolStripMenuItem");
            var saved = Program.cloud.sn.Sensors;
            // Setting 5 here makes the later check for 7 prove that reading the file sets
            // Parameters.iterations from the saved value, which came from the edited field.
            Parameters.iterations = 5;
            var read = XMLRead.getSNetworkFromFile(path).Sensors;

            Assert.Contains("uspesne zapisane do suboru:" + path, App.Log());
            Assert.Equal(7, Parameters.iterations);
            Assert.Equal(saved.Select(s => s.ToString()), read.Select(s => s.ToString()));
            Assert.Equal(saved.Select(s => s.GetType()), read.Select(s => s.GetType()));
            Assert.Equal(30, ((RSensor)read[2]).DetectAngle);
        }

        [Fact]
        public void NewNetworkClearsSensorsAndAnalysis()
        {
            App.Start();
            App.Open(App.Triangle);
            // Running the analysis first fills the sensors, intersections, configurations and
            // events, so the checks below show the new-network item clears them.
            App.Field<Button>("buttonSpusti").PerformClick();

            App.Click("novaSietToolStripMenuItem");

            Assert.Empty(Program.cloud.sn.Sensors);
            Assert.Empty(Program.cloud.sn.IntersectionsStatic);
            Assert.Empty(MainClass.Configurations);
            Assert.Null(MainClass.AllEvents);
        }
    }
}
