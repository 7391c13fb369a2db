/*
 * These tests drive the program through its window and its static classes to check the analysis,
 * the graph helpers and the drawing state. Most tests call App.Start, which rebuilds Form1, Cloud
 * and Parameters. The tests share that static state, so they rely on the assembly setting in App
 * that stops them running in parallel. Log checks read the form's rich text box. Private members,
 * such as GraphCreate.computeIntersectionsINGraph and Control's OnMouse methods, are reached by
 * reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using WindowsFormsApplication1.Graph;
using WindowsFormsApplication1.Main;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Tests
{
    public class AnalysisTests
    {
        [Fact]
        public void RunFindsEventsConfigurationsAndAClearOne()
        {
            // Start must come before Open, because Open uses Program.cloud and the form's menu
            // item.
            App.Start();
            App.Open(App.Triangle);

            App.Field<Button>("buttonSpusti").PerformClick();

            Assert.NotEmpty(MainClass.AllEvents);
            Assert.NotEmpty(MainClass.Configurations);
            string log = App.Log();
            // Carriage returns are removed so the match does not depend on line-end style. The two
            // messages must be on consecutive lines.
            Assert.Contains("Hľadám udalosti... som na úseku medzi uhlami:\nčas hľadania udalostí:", log.Replace("\r", ""));
            Assert.DoesNotContain("0; 5", log);
            // The last line of the log must name the configuration at angle 450 as the clear one.
            Assert.EndsWith("V konfigurácii pre uhol 450 sú čisté všetky vnútorné jedn. oblasti", log.TrimEnd());
        }

        [Fact]
        public void RunSaysWhenNoConfigurationIsClear()
        {
            App.Start();
            // This is the triangle network, but with the inner rotating sensor ending at (8, 6)
            // instead of (8, 8) and without the outer rotating sensor.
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
        public void EqualVerticesAndEdgesHashAlike()
        {
            // The assertion requires EdgeWithAngle(3, 2, 30) to match EdgeWithAngle(1, 2, 30) in a
            // hash set, so for these values equality and hashing ignore the first argument.
            var edges = new HashSet<EdgeWithAngle> { new EdgeWithAngle(1, 2, 30) };
            // Vertices with null data and the same number must compare and hash as equal.
            var vertices = new HashSet<Vertex<SPoint>> { new Vertex<SPoint>(null, 4) };

            Assert.True(edges.Contains(new EdgeWithAngle(3, 2, 30)));
            Assert.True(vertices.Contains(new Vertex<SPoint>(null, 4)));
        }

        static Vertex<SPoint> AddVertex(Graph<SPoint> g, double x, double y)
        {
            // Only the position matters here. Sensor lists and the other SPoint fields are left
            // null or zero. The tests call this again at an existing position to get that vertex
            // back, which relies on addVertex returning the existing vertex for an equal point.
            return g.addVertex(new SPoint(null, null, null, 0, new MyPoint(x, y)));
        }

        /// <summary>
        /// Splits the graph's extra edges where they cross its other edges, as the special graphs
        /// of the analysis are made.
        /// </summary>
        static void SplitAtCrossings(Graph<SPoint> g)
        {
            // GetMethod returns null if the private method is renamed, so the Invoke call would
            // then throw.
            typeof(GraphCreate).GetMethod("computeIntersectionsINGraph", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { g });
        }

        [Fact]
        public void CrossingsOfExtraEdgesAreChained()
        {
            // One extra edge across two edges.
            var g = new Graph<SPoint>();
            // The extra edge runs along y = 0 from s1 to s2 and crosses the vertical edges at x =
            // 2 and x = 4.
            Vertex<SPoint> s1 = AddVertex(g, 0, 0), s2 = AddVertex(g, 6, 0);
            g.addEdge(AddVertex(g, 2, -1), AddVertex(g, 2, 1));
            g.addEdge(AddVertex(g, 4, -1), AddVertex(g, 4, 1));
            GraphOthers.addExtraEdge(s1, s2, 7, g);

            SplitAtCrossings(g);

            // These calls return the vertices created at the two crossings. After the split, s1
            // and s2 each touch only the nearest crossing, and the middle piece keeps extra-edge
            // index 7.
            Vertex<SPoint> p = AddVertex(g, 2, 0), q = AddVertex(g, 4, 0);
            Assert.Equal(new[] { p }, g.neighbours(s1));
            Assert.Equal(new[] { q }, g.neighbours(s2));
            Assert.Equal(7, g.getIndexOfExtraEdge(p, q));

            // Two extra edges across one edge.
            g = new Graph<SPoint>();
            // The ordinary edge from (0, 0) to (4, 0) is crossed by extra edges at x = 1 and x =
            // 3. It must end up as the chain o1, p, q, o2.
            Vertex<SPoint> o1 = AddVertex(g, 0, 0), o2 = AddVertex(g, 4, 0);
            g.addEdge(o1, o2);
            GraphOthers.addExtraEdge(AddVertex(g, 1, -1), AddVertex(g, 1, 1), 1, g);
            GraphOthers.addExtraEdge(AddVertex(g, 3, -1), AddVertex(g, 3, 1), 2, g);

            SplitAtCrossings(g);

            p = AddVertex(g, 1, 0);
            q = AddVertex(g, 3, 0);
            Assert.Equal(new[] { p }, g.neighbours(o1));
            Assert.Equal(new[] { q }, g.neighbours(o2));
            Assert.Contains(q, g.neighbours(p));

            // An extra edge through a vertex that also lies inside another edge.
            g = new Graph<SPoint>();
            // The extra edge at x = 2 passes through v. Vertex v ends the edge to (3, 2) and also
            // lies inside the edge from (0, 0) to (4, 0). The split must reuse v instead of adding
            // a second vertex there, so both o1 and e1 lead only to v.
            Vertex<SPoint> e1 = AddVertex(g, 2, -2), e2 = AddVertex(g, 2, 2), v = AddVertex(g, 2, 0);
            g.addEdge(v, AddVertex(g, 3, 2));
            g.addEdge(o1 = AddVertex(g, 0, 0), o2 = AddVertex(g, 4, 0));
            GraphOthers.addExtraEdge(e1, e2, 3, g);

            SplitAtCrossings(g);

            Assert.Equal(new[] { v }, g.neighbours(o1));
            Assert.Equal(new[] { v }, g.neighbours(e1));
        }

        [Fact]
        public void SubCycleFindsARunThatWrapsPastTheEnd()
        {
            // The run 3, 4, 0 appears only if the list is read as a cycle that wraps from 4 back
            // to 0.
            Assert.True(MyList<int>.SubCycle(new List<int> { 3, 4, 0 }, new List<int> { 0, 1, 2, 3, 4 }));
        }

        [Fact]
        public void AreaIsInnerOrOuterByItsPolygonWithoutRunsOfOneOwner()
        {
            Sensor s = new BSensor(0, 0, 1, 0), r = new BSensor(0, 0, 0, 1), t = new BSensor(1, 0, 1, 1),
                u = new BSensor(1, 1, 0, 1), w = new BSensor(0, 1, 0, 0);
            // The points' coordinates do not lie on their sensors. Each point's list of owning
            // sensors is what the area uses.
            SPoint a = new SPoint(new List<Sensor> { s, r, w }, null, null, 0, new MyPoint(0, 0));
            SPoint b = new SPoint(new List<Sensor> { s }, null, null, 0, new MyPoint(2, -4));
            SPoint c = new SPoint(new List<Sensor> { s, t }, null, null, 0, new MyPoint(4, 0));
            SPoint d = new SPoint(new List<Sensor> { t, u }, null, null, 0, new MyPoint(4, 4));
            SPoint e = new SPoint(new List<Sensor> { u, w }, null, null, 0, new MyPoint(0, 4));
            // A spike of sensor r into the corner that b, off the line of s, would add.
            SPoint tip = new SPoint(new List<Sensor> { r }, null, null, 0, new MyPoint(2, -1));

            // The walk goes out to tip and back to a, then visits b. Vertex b is owned only by s
            // and lies between a and c, which both hold s. Both the spike and b are dropped,
            // leaving a, c, d, e.
            SimpleArea area = new SimpleArea(new List<SPoint> { a, tip, a, b, c, d, e });

            Assert.Equal(new[] { a, c, d, e }, area.Polygon);
            Assert.True(area.outer);
            Assert.False(area.inner);

            // The face around two rotating sensors that overlap along one line keeps its spike.
            SPoint p8 = new SPoint(new List<Sensor> { s }, null, null, 0, new MyPoint(0, 8));
            SPoint p10 = new SPoint(new List<Sensor> { s, r }, null, null, 0, new MyPoint(0, 10));
            SPoint p11 = new SPoint(new List<Sensor> { s, r }, null, null, 0, new MyPoint(0, 11));
            SPoint p13 = new SPoint(new List<Sensor> { r }, null, null, 0, new MyPoint(0, 13));

            // The walk goes from (0, 8) out to (0, 13) and back along the same line. The area
            // built from it must still count as outer.
            area = new SimpleArea(new List<SPoint> { p8, p10, p11, p13, p11, p10 });

            Assert.True(area.outer);
        }

        [Fact]
        public void OverlapsAlongTheStartDirectionAreFoundWhole()
        {
            // A barrier on one side of the pivot.
            App.Start();
            // The barrier from (11, 12) to (12, 14) runs in direction (1, 2). That is the same
            // line as the rotating sensor's start direction (3, 6) from (10, 10), so exactly one
            // overlap is expected: the barrier itself.
            App.Open("<SNetwork>" +
                "<RSensor X1=\"10\" Y1=\"10\" X2=\"13\" Y2=\"16\" O=\"0\" />" +
                "<BSensor X1=\"11\" Y1=\"12\" X2=\"12\" Y2=\"14\" />" +
                "</SNetwork>");

            App.Click("prekrytiaToolStripMenuItem");

            Assert.Single(Regex.Matches(App.Log(), "Ovl: "));
            Sensor barrier = Program.cloud.sn.Sensors.OfType<BSensor>().Single();
            // The barrier's b and e, as read from the file, must appear in the log exactly as a
            // MyLineSegment prints them.
            Assert.Contains("Ovl: " + new MyLineSegment(barrier.b, barrier.e), App.Log());

            // Two rotating sensors that face each other.
            App.Open("<SNetwork>" +
                "<RSensor X1=\"10\" Y1=\"10\" X2=\"8\" Y2=\"12\" O=\"1\" />" +
                "<RSensor X1=\"7\" Y1=\"13\" X2=\"9\" Y2=\"11\" O=\"1\" />" +
                "</SNetwork>");
            // The log is cleared so the count below sees only the second network's overlaps.
            Program.myForm.clearText();

            App.Click("prekrytiaToolStripMenuItem");

            Assert.Single(Regex.Matches(App.Log(), "Ovl: "));
        }

        [Fact]
        public void AngleControlRotatesOnlyTheRotatingSensors()
        {
            App.Start();
            App.Open(App.Triangle);
            var sensors = Program.cloud.sn.Sensors;

            // With countOfRot set to 2, the angle 450 is one full turn plus 90 degrees. The
            // barrier sensors[0] must not move.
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
            // Index 1 requires the run to have found at least two configurations.
            double angle = MainClass.Configurations[1].angle;
            Program.myForm.clearText();

            // Setting the field to a configuration's exact angle makes the redraw log that
            // configuration's graph and areas.
            App.Field<NumericUpDown>("numericUhol").Value = (decimal)angle;

            Assert.Contains("Graf pre konfiguráciu", App.Log());
            Assert.Contains("blasti konfiguracie: ", App.Log());
        }

        [Fact]
        public void OptionFieldsReachParameters()
        {
            App.Start();

            // Each assignment fires its ValueChanged handler. Every value differs from the default
            // set by Start, so each handler is checked.
            App.Field<NumericUpDown>("numericRaster").Value = 2;
            App.Field<NumericUpDown>("numericRowHeight").Value = 30;
            App.Field<NumericUpDown>("numericPointDeviation").Value = 0.002m;
            App.Field<NumericUpDown>("numericAngleDeviation").Value = 0.003m;
            App.Field<NumericUpDown>("numericEpsilonConf").Value = 6;
            App.Field<NumericUpDown>("numericPseudostep").Value = 10;
            App.Field<NumericUpDown>("numericIterations").Value = 4;
            App.Field<NumericUpDown>("numericRounds").Value = 3;

            App.AssertOtherSettings();
            // 3 rounds times 360 gives the 1080-degree maximum.
            Assert.Equal(1080, App.Field<NumericUpDown>("numericUhol").Maximum);
        }

        [Fact]
        public void ViewSwitchesAndPanning()
        {
            App.Start();
            App.Open(App.Triangle);
            var draw = Program.cloud.draw;

            // Setting Checked raises each box's CheckedChanged handler, which stores the flag and
            // redraws.
            App.Field<CheckBox>("checkBoxHideSN").Checked = true;
            App.Field<CheckBox>("checkBoxPosunGrafu").Checked = true;
            App.Field<CheckBox>("checkBoxWriteGraph").Checked = false;
            Assert.True(draw.HideSN);
            Assert.True(draw.posunGrafu);
            Assert.False(draw.writeGraph);

            // Right-button drags of (300, 200) to (250, 230) and (300, 200) to (290, 200) give
            // offsets of (50, -30) and (10, 0). Together these make the expected totals of 60 and
            // -30.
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

            // The first click logs the network and the second logs its overlaps. Every sensor's
            // ToString text must appear in the log.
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
