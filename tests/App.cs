/*
 * Rebuilds the program's static state and window before a test and reaches Form1's private
 * controls by reflection. Parameters, MainClass, Program.myForm and Program.cloud are all static,
 * so the assembly attribute below makes xUnit run the tests one after another. Open loads a
 * network the same way the open dialog does. AssertOtherSettings checks the values that
 * OptionFieldsReachParameters types in.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using WindowsFormsApplication1.Main;
using WindowsFormsApplication1.XMLwork;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Starts the program the way Program.Main does and reaches its window's controls.
    /// </summary>
    static class App
    {
        public static void Start()
        {
            // These defaults differ from every value that AssertOtherSettings expects.
            Parameters.scaleFactor = 1;
            Parameters.RowHeight = 40;
            Parameters.pointDeviation = 0.0015;
            Parameters.angleDeviation = 0.002;
            Parameters.angleEpsilonInConf = 8;
            Parameters.angleOfPseudoStep = 5;
            Parameters.iterations = 5;
            Parameters.countOfRot = 2;
            MainClass.ClearAll();
            // The previous test's window is disposed before a new one is created.
            if (Program.myForm != null) Program.myForm.Dispose();
            Program.myForm = new Form1();
            Program.cloud = new Cloud();
            Program.myForm.Show();
            // This handles the pending messages so that the Shown event runs and the network is
            // drawn.
            Application.DoEvents();
        }

        public static T Field<T>(string name)
        {
            // GetField returns null for an unknown name, so GetValue then throws. The cast throws
            // if the field is of another type.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Program.myForm);
        }

        public static string Log()
        {
            return Field<RichTextBox>("richTextBox1").Text;
        }

        public static void Click(string menuItem)
        {
            // PerformClick runs the item's Click handler as a user's click would.
            Field<ToolStripMenuItem>(menuItem).PerformClick();
        }

        public static void Mouse(string onEvent, MouseButtons button, int x, int y)
        {
            // Control's OnMouse methods are protected. Invoking one on panel1 raises that event,
            // so Form1's panel handlers run with a one-click MouseEventArgs.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Program.myForm.panel1, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>
        /// Writes the network to a file and opens it as File, Open does.
        /// </summary>
        public static string Open(string xml)
        {
            // Every call overwrites the same temporary file.
            string path = Path.Combine(Path.GetTempPath(), "SNetworkTest.xml");
            File.WriteAllText(path, xml);
            // The network is read, its path remembered, Save enabled and the network marked
            // changed before it is drawn.
            Program.cloud.sn = XMLRead.getSNetworkFromFile(path);
            Program.cloud.actualPathToSN = path;
            Field<ToolStripMenuItem>("ulozToolStripMenuItem").Available = true;
            Program.cloud.sn.changed = true;
            Program.cloud.drawSN();
            return path;
        }

        /// <summary>
        /// The settings other than the defaults that the tests open or type in.
        /// </summary>
        public static void AssertOtherSettings()
        {
            Assert.Equal(2, Parameters.scaleFactor);
            Assert.Equal(30, Parameters.RowHeight);
            Assert.Equal(0.002, Parameters.pointDeviation);
            Assert.Equal(0.003, Parameters.angleDeviation);
            Assert.Equal(6, Parameters.angleEpsilonInConf);
            Assert.Equal(10, Parameters.angleOfPseudoStep);
            Assert.Equal(4, Parameters.iterations);
            Assert.Equal(3, Parameters.countOfRot);
        }

        /// <summary>
        /// Three barriers form a triangle with corners at (2, 2), (14, 2) and (8, 8). One rotating
        /// sensor, with O="1", turns about (8, 2) inside the triangle, and another, with O="0",
        /// turns about (18, 4) outside it.
        /// </summary>
        public const string Triangle =
            "<SNetwork>" +
            "<BSensor X1=\"2\" Y1=\"2\" X2=\"14\" Y2=\"2\" />" +
            "<BSensor X1=\"2\" Y1=\"2\" X2=\"8\" Y2=\"8\" />" +
            "<BSensor X1=\"14\" Y1=\"2\" X2=\"8\" Y2=\"8\" />" +
            "<RSensor X1=\"8\" Y1=\"2\" X2=\"8\" Y2=\"8\" O=\"1\" />" +
            "<RSensor X1=\"18\" Y1=\"4\" X2=\"22\" Y2=\"4\" O=\"0\" />" +
            "</SNetwork>";
    }
}
