/*
 * Renders a sensor network onto a WinForms panel through an off-screen bitmap.
 * DrawSensorsOfNetwork is the main path. It updates the pan offset and calls makeMesh to clear the
 * back buffer and paint the cached triangle grid. It then draws overlaps, sensors and
 * intersections, followed by the areas, equivalence arrows and graph of the configuration that
 * matches the network's current angle. Finally it copies the buffer to the panel and paints the
 * colour palette straight onto the panel. The pan offset in posunX/posunY is shared state
 * subtracted from scaled coordinates, and the boolean fields switch layers on or off between
 * calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.Graph;
using System.Drawing.Drawing2D;
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.Main;
using System.Linq;


namespace WindowsFormsApplication1.Drawing
{
    public class Draw
    {
        Panel paintPanel;
        /// <summary>
        /// Off-screen image that each full redraw is composed into before being copied to the panel
        /// in one DrawImage call; makeMesh creates it lazily at the panel's client size.
        /// </summary>
        Bitmap backBuffer;
        Pen coloredPen;
        /// <summary>
        /// Scratch coordinates shared by several drawing methods; they carry nothing meaningful
        /// from one call to the next.
        /// </summary>
        int x1, y1, x2, y2;
        /// <summary>
        /// Accumulated pan offset in pixels, subtracted from the scaled coordinates of sensors,
        /// intersections, overlaps and arrows.
        /// </summary>
        public int posunX,posunY;
        bool posun;
        /// <summary>
        /// Pending pan delta set by the six-argument DrawSensorsOfNetwork; the four-argument
        /// overload adds it to posunX/posunY once and zeroes it, so repeating a redraw does not
        /// shift the picture again.
        /// </summary>
        int actualposunX,actualposunY;
        /// <summary>
        /// Cached grid image, rebuilt only when it is null or Parameters.RowHeightChanged is set,
        /// and otherwise reused on every redraw.
        /// </summary>
        public Bitmap TriangleNet = null;
        /// <summary>
        /// Palette of 21 colours used for the swatch strip and, indexed modulo its length, to fill
        /// simple areas.
        /// </summary>
        static Color[] Colors = { Color.Fuchsia, Color.Aqua, Color.Yellow, Color.Purple, Color.Teal, Color.Olive, Color.Silver,
                                  Color.Blue, Color.Lime, Color.RosyBrown, Color.Navy, Color.Green, Color.Maroon, Color.Black, 
                                  Color.Tomato,Color.Orange, Color.DarkGoldenrod, Color.YellowGreen, Color.Crimson, Color.LightSteelBlue, Color.BlueViolet };
        public Draw(Panel panel1)
        {
            paintPanel = panel1;
        }
        /// <summary>
        /// Draws one 20-pixel swatch per palette colour directly on the panel: a 20-wide pen
        /// stroked vertically from y 700 to 720 at x = i*20 + 30, so swatch 0 spans x 20..40 and
        /// swatch 1 spans 40..60. Because it is not part of the back buffer, it is repainted after
        /// every full redraw.
        /// </summary>
        public void DrawPalete()
        {
            Graphics gr = paintPanel.CreateGraphics();
            for (int i = 0; i < Colors.Length; i++)
            {
                coloredPen = new Pen(Colors[i], 20);
                x1 = i*20 + 30;
                y1 = 700;
                x2 = i*20 + 30;
                y2 = 720;
                gr.DrawLine(coloredPen, x1, y1, x2, y2);
                coloredPen.Dispose();
            }
            gr.Dispose();
        }
        
        
        /// <summary>
        /// Copies the back buffer to the panel at the origin; makeMesh must have created the buffer
        /// first.
        /// </summary>
        public void DrawBitmapToPanel()
        {
            Graphics gr = paintPanel.CreateGraphics();
            gr.DrawImage(backBuffer, 0, 0);
            gr.Dispose();
        }
        /// <summary>
        /// Records the pan mode and the new pan delta before delegating; the delta is applied only
        /// when posun is true.
        /// </summary>
        public void DrawSensorsOfNetwork(SNetwork.SNetwork sn, bool inters, bool posun, int posunX, int posunY, bool arrows)
        {
            this.posun = posun;
            actualposunX = posunX;
            actualposunY = posunY;
            DrawSensorsOfNetwork(sn, inters, posun,arrows);
        }
        /// <summary>
        /// Layer order matters: the mesh clears the buffer, 8-pixel black overlaps go under the
        /// 3-pixel sensor lines so they show as an outline, and intersection dots go on top. With
        /// posunn false the pan offset resets to zero; otherwise a delta of (10, -5) on an offset
        /// of (30, 0) gives (40, -5).
        /// </summary>
        public void DrawSensorsOfNetwork(SNetwork.SNetwork sn, bool inters, bool posunn, bool arrows)
        {
            drawArrows = arrows;
            if (posunn)
            {
                posunX += actualposunX;
                posunY += actualposunY;
                actualposunX = 0;
                actualposunY = 0;
            }
            else
            {
                posunX = 0;
                posunY = 0;
            }
            // Pixels per network unit; network coordinates are multiplied by this before the pan
            // offset is subtracted.
            double m = Parameters.RowHeight * Parameters.scaleFactor;
            makeMesh();
            Graphics graphics = Graphics.FromImage(backBuffer);

            if (!HideSN)
            {
                if (inters)
                {
                    DrawOverlaps(sn, graphics, m);
                }
                foreach (Sensor s in sn.Sensors) { DrawSensorInGraphics(s, graphics, m); }
                
                if (inters)
                {
                    DrawIntersections(sn, graphics, m);
                }
                
            }
            // Configuration layers follow the sensors and are drawn even when HideSN hides the
            // network.
            DrawConf(sn, m, graphics);
            if(drawAddConf)DrawAddConf(sn, m, graphics);
            DrawBitmapToPanel();
            graphics.Dispose();
            DrawPalete();
        }
        /// <summary>
        /// Finds each configuration whose angle lies within half a degree of the network's angle
        /// plus its completed periods (Period * 360). It draws that configuration paired with the
        /// next one in the list, wrapping so that with 3 configurations index 2 pairs with index 0.
        /// Nothing is drawn unless there are at least two configurations.
        /// </summary>
        private void DrawConf(SNetwork.SNetwork sn, double m,Graphics graphics)
        {
            List<Configuration> l = MainClass.Configurations;
            if (l != null && l.Count > 1)
            {
                Configuration conf,nextconf;
                for (int i= 0; i < l.Count; i++)
                {
                    conf = l.ElementAt(i);
                    nextconf = l.ElementAt((i+1) % l.Count);
                    if (Math.Abs(conf.angle - (sn.actualAngle + sn.Period * 360)) < 0.5)
                        drawNextEqOfSPs(conf,nextconf,graphics);
                }
            }
        }
        /// <summary>
        /// Uses the same angle test over the additional configurations, but takes the partner from
        /// the main list by integer division. Additional entries 0..2 pair with main configuration
        /// 1, entries 3..5 with configuration 2, and so on, wrapping modulo the main list's length.
        /// </summary>
        private void DrawAddConf(SNetwork.SNetwork sn, double m, Graphics graphics)
        {
            List<Configuration> ls =  MainClass.AdditionalConfigs;
            if (ls != null && ls.Count > 1)
            {
                Configuration conf, nextconf;
                int act = MainClass.Configurations.Count;
                for (int i = 0; i < ls.Count; i++)
                {
                    conf = ls.ElementAt(i);
                    nextconf = MainClass.Configurations.ElementAt((i /3 + 1) % act);
                    if (Math.Abs(conf.angle - (sn.actualAngle + sn.Period * 360)) < 0.5)
                        drawNextEqOfSPs(conf, nextconf, graphics);
                }
            }
        }
        /// <summary>
        /// Marks every static and dynamic intersection with a 4x4 black circle centred on its
        /// scaled, panned position.
        /// </summary>
        private void DrawIntersections(SNetwork.SNetwork sn, Graphics gr, double m)
        {
            int x, y;
            
            foreach (Intersection inters in sn.IntersectionsStatic)
            {
                x = (int)(inters.mp.x * m) - posunX;
                y = (int)(inters.mp.y * m) - posunY;
                coloredPen = new Pen(Color.Black, 3);
                gr.DrawEllipse(coloredPen, x - 2, y - 2, 4, 4);
                coloredPen.Dispose();
            }
            foreach (Intersection inters in sn.IntersectionsDynamic)
            {
                x = (int)(inters.mp.x * m) - posunX;
                y = (int)(inters.mp.y * m) - posunY;
                coloredPen = new Pen(Color.Black, 3);
                gr.DrawEllipse(coloredPen, x - 2, y - 2, 4, 4);
                coloredPen.Dispose();
            }
        }
        /// <summary>
        /// Anti-aliasing set here stays on the shared Graphics for the layers drawn after it.
        /// </summary>
        private void DrawOverlaps(SNetwork.SNetwork sn, Graphics gr, double m)
        {
            
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            coloredPen = new Pen(Color.Black, 8);
            foreach (Overlap ls in sn.getActualOverlaps())
            {
                x1 = (int)(ls.ls.b.x * m) - posunX;
                y1 = (int)(ls.ls.b.y * m) - posunY;
                x2 = (int)(ls.ls.e.x * m) - posunX;
                y2 = (int)(ls.ls.e.y * m) - posunY;
                gr.DrawLine(coloredPen, x1, y1, x2, y2);
            }
            coloredPen.Dispose();
        }
        /// <summary>
        /// Draws on the panel directly with the current pan offset, so the next DrawBitmapToPanel
        /// paints over it.
        /// </summary>
        public void DrawSensor(Sensor s)
        {
            double m = Parameters.RowHeight * Parameters.scaleFactor;
            Graphics graphics = paintPanel.CreateGraphics();
            DrawSensorInGraphics(s, graphics, m);
            graphics.Dispose();
        }
        /// <summary>
        /// Draws on the panel directly and, unlike buffered drawing, applies no pan offset.
        /// </summary>
        public void DrawPoint(MyPoint p)
        {
            double m = Parameters.RowHeight * Parameters.scaleFactor;
            x1 = (int)(p.x * m);
            y1 = (int)(p.y * m);
            Graphics graphics = paintPanel.CreateGraphics();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            coloredPen = new Pen(Color.Black, 3);
            
            graphics.DrawEllipse(coloredPen, x1 - 2, y1 - 2, 4, 4);
            graphics.Dispose();
        }
        /// <summary>
        /// Draws the segment like DrawPoint: unpanned, on the panel, and covered by the next buffer
        /// copy.
        /// </summary>
        public void DrawMyLS(MyLineSegment ls)
        {
            double m = Parameters.RowHeight * Parameters.scaleFactor;
            Graphics graphics = paintPanel.CreateGraphics();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            
            x1 = (int)(ls.b.x * m);
            y1 = (int)(ls.b.y * m);
            x2 = (int)(ls.e.x * m);
            y2 = (int)(ls.e.y * m);
            coloredPen = new Pen(Color.Black, 4);
            graphics.DrawLine(coloredPen, x1, y1, x2, y2);
            
            graphics.Dispose();
        }
        public void DrawGraph(Graph<SPoint> graph)
        {
            Graphics graphics = paintPanel.CreateGraphics();
            DrawGraph(graph,graphics);
            graphics.Dispose();
        }
        /// <summary>
        /// Endpoints are scaled and panned by MyPoint.ToPoint. A BSensor is drawn as a blue
        /// segment, and an RSensor as a red segment with a green dot at its start b and a yellow
        /// dot at its end e; a sensor of neither type draws nothing.
        /// </summary>
        private void DrawSensorInGraphics(Sensor s, Graphics graphics,double m)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Point b = s.b.ToPoint(posunX,posunY), e = s.e.ToPoint(posunX, posunY);
            if (s is BSensor)
            {
                coloredPen = new Pen(Color.Blue, 3);
                graphics.DrawLine(coloredPen, b.X, b.Y, e.X, e.Y);
                coloredPen.Dispose();
            }
            if (s is RSensor)
            {
                coloredPen = new Pen(Color.Red, 3);
                graphics.DrawLine(coloredPen, b.X, b.Y, e.X, e.Y);
                coloredPen.Dispose();
                coloredPen = new Pen(Color.Green, 3);//blade
                graphics.DrawEllipse(coloredPen, b.X - 2, b.Y - 2, 4, 4);
                coloredPen.Dispose();
                coloredPen = new Pen(Color.Yellow, 3);//koniec
                graphics.DrawEllipse(coloredPen, e.X - 2, e.Y - 2, 4, 4);
                coloredPen.Dispose();
            }
        }
        /// <summary>
        /// Resets the back buffer to the light grey background and paints the grid over it. The
        /// grid bitmap is sized from the panel's outer Size, while the buffer uses ClientSize.
        /// </summary>
        public void makeMesh()
        {
            if (backBuffer == null) backBuffer = new Bitmap(paintPanel.ClientSize.Width, paintPanel.ClientSize.Height);
            Graphics graph = Graphics.FromImage(backBuffer);
            if (TriangleNet == null || Parameters.RowHeightChanged)
            {
                int pw = paintPanel.Size.Width, ph = paintPanel.Size.Height;
                graph.Clear(Color.FromArgb(240, 240, 240));
                
                // Releases the previous grid bitmap before replacing it.
                if (TriangleNet != null) TriangleNet.Dispose();
                TriangleNet = new Bitmap(pw, ph);
                Graphics gr = Graphics.FromImage(TriangleNet);
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                
                drawTraingleNetInGraphic(gr, pw, ph);
                gr.Dispose();
                graph.DrawImage(TriangleNet, 0, 0);
            }
            else
            {
                graph.Clear(Color.FromArgb(240, 240, 240));
                graph.DrawImage(TriangleNet, 0, 0);
            }
            
            
            graph.Dispose();
        }
        /// <summary>
        /// Draws rows of upward triangles, each rowHeight pixels tall and stepping rH = rowHeight *
        /// myconst horizontally, with row numbers down the left edge and column numbers along the
        /// top row. Each inner pass advances j by two, labels two columns and draws one triangle.
        /// The apex sits at (j+wPosun)*rH on the row's top line, and the base runs from one step
        /// left to one step right on the bottom line, so neighbouring triangles share base corners.
        /// </summary>
        private void drawTraingleNetInGraphic(Graphics gr, int pw, int ph)
        {
            Pen pen = new Pen(Color.Gray, 1);
            Font font = new Font("Arial", 7);
            int rowHeight = Parameters.RowHeight;
            double conBetwME = Parameters.myconst;
            double rH = rowHeight * conBetwME;
            //tato cast kodu zobrazi mriezku trianglu
            int hPosun = 0;
            bool odd = false;
            while (hPosun <= ph)
            {
                odd = !odd;//striedave bude jeden riadok o jeden trojuholnik kratsi
                // Odd rows start one step further right than even rows, staggering the rows by rH:
                // the first triangle's apex is at x = 0 on the first row (base -rH..rH) and at x =
                // -rH on the second.
                double wPosun = odd ? -1 : -2;
                int j = 0;
                gr.DrawString((hPosun / rowHeight).ToString(), font, Brushes.Gray, new PointF(0f, hPosun + 2));
                while (rH * j <= pw - rH)//vykresluje na sirku
                {
                    // Column labels appear only on the first row, where hPosun is 0, each drawn 6
                    // pixels left of its column.
                    if (hPosun <= rowHeight - 2)
                        gr.DrawString((j - 1).ToString(), font, Brushes.Gray, new PointF((int)((j + wPosun) * rH - 6), hPosun + 2));
                    j++;
                    if (hPosun <= rowHeight - 2)
                        gr.DrawString((j - 1).ToString(), font, Brushes.Gray, new PointF((int)((j + wPosun) * rH - 6), hPosun + 2));

                    gr.DrawLine(pen, (int)((j + wPosun) * rH), hPosun, (int)((j + wPosun + 1) * rH), hPosun + rowHeight);
                    gr.DrawLine(pen, (int)((j + wPosun) * rH), hPosun, (int)((j + wPosun - 1) * rH), hPosun + rowHeight);
                    gr.DrawLine(pen, (int)((j + wPosun + 1) * rH), hPosun + rowHeight, (int)((j + wPosun - 1) * rH), hPosun + rowHeight);
                    j++;
                }
                // On odd rows from the third onward, adds one slanted edge at the right end,
                // running from the row's top line up to the line above.
                if (odd && hPosun > rowHeight)
                    gr.DrawLine(pen, (int)((j + wPosun - 1) * rH), hPosun, (int)((j + wPosun) * rH), hPosun - rowHeight);
                hPosun = hPosun + rowHeight;
            }
            font.Dispose();
            pen.Dispose();

        }

        /// <summary>
        /// Fills the areas first, preferring the special areas when present, so the arrows and
        /// graph drawn afterwards stay visible. Arrows run from each SPoint to each of its
        /// equivalents at the next configuration's angle. Equivalents at the same location, within
        /// MyPoint.Equals tolerance, are skipped because they would give zero-length arrows.
        /// </summary>
        internal void drawNextEqOfSPs(Configuration conf, Configuration nextconf, Graphics gr)
        {
            double angle = nextconf.angle;
            if (conf.SpecialSAreas != null)
            {
                foreach (SimpleArea sa in conf.SpecialSAreas)
                {
                    drawSimpleArea(sa, gr);
                }
            }
            else if (conf.SAreas != null)
            {
                foreach (SimpleArea sa in conf.SAreas)
                {
                    drawSimpleArea(sa, gr);
                }
            }
            if (!HideSN && drawArrows)
            {
                foreach (SPoint sp in conf.SPs)
                {
                    double m = Parameters.RowHeight * Parameters.scaleFactor;
                    gr.SmoothingMode = SmoothingMode.AntiAlias;

                    coloredPen = new Pen(Color.Magenta, 4);
                    coloredPen.DashStyle = DashStyle.Dot;
                    coloredPen.EndCap = LineCap.ArrowAnchor;
                    foreach (SPoint esp in sp.getEqSPsWithAngle(angle))
                    {
                        if (!sp.Location.Equals(esp.Location))
                        {
                            x1 = (int)(sp.Location.x * m) - posunX;
                            y1 = (int)(sp.Location.y * m) - posunY;
                            x2 = (int)(esp.Location.x * m) - posunX;
                            y2 = (int)(esp.Location.y * m) - posunY;
                            gr.DrawLine(coloredPen, x1, y1, x2, y2);
                        }
                    }
                    coloredPen.Dispose();
                }

            }
            // Draws the special graph when one is set, otherwise the induced graph.
            if (conf.SpecialGraph != null)//ak je specialny graf
            {
                DrawGraph(conf.SpecialGraph, gr);
            }
            else//ak nemame special graf tak vykreslime klasicky
                DrawGraph(conf.InductedGraph, gr);
            // While writeGraph is on, every redraw that reaches this configuration logs its graph
            // and areas again.
            if (writeGraph)//zapise do logu
            {
                if (conf.SpecialGraph != null)
                {
                    Program.cloud.WriteToLog(conf.SpecialGraph.ToString());
                    Program.cloud.WriteToLog(conf.SpecialSAreasToString());
                }
                else
                {
                    Program.cloud.WriteToLog(conf.InductedGraph.ToString());
                    Program.cloud.WriteToLog(conf.SAreasToString());
                }
            }
        }
        /// <summary>
        /// drawArrows is overwritten by each DrawSensorsOfNetwork call; drawEdges and drawAddConf
        /// keep their values.
        /// </summary>
        private bool drawEdges = true, drawAddConf = true, drawArrows = true;
        /// <summary>
        /// Labels each vertex with its index at its scaled location, in red if it was added as an
        /// event location and black otherwise. When drawEdges is on, it also draws a 1-pixel green
        /// line to each neighbour and a brown one to each extra neighbour. The pan offset is
        /// applied only with posunGrafu set, so by default the graph stays put while the sensors
        /// pan.
        /// </summary>
        private void DrawGraph(Graph<SPoint> graph, Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            double m = Parameters.RowHeight * Parameters.scaleFactor;
            int x, y;
            int zx = 0, zy = 0;
            if (posunGrafu)
            {
                zx = - posunX;
                zy = - posunY;
            }
            
            Font font = new Font("Tahoma", 15);
            foreach (Vertex<SPoint> v in graph.Vertices)
            {
                x1 = (int)(v.Data.Location.x * m) + zx;
                y1 = (int)(v.Data.Location.y * m) + zy;
                if (v.Data.AddedAsEventLocation)
                    graphics.DrawString(v.Index.ToString(), font, Brushes.Red, new PointF(x1, y1));
                else
                    graphics.DrawString(v.Index.ToString(), font, Brushes.Black, new PointF(x1, y1));
                if (drawEdges)
                {
                    foreach (Vertex<SPoint> v2 in graph.neighbours(v))
                    {
                        coloredPen = new Pen(Color.Green, 1);
                        x = (int)(v2.Data.Location.x * m) + zx;
                        y = (int)(v2.Data.Location.y * m) + zy;
                        graphics.DrawLine(coloredPen, x1, y1, x, y);
                        coloredPen.Dispose();
                    }
                    foreach (Vertex<SPoint> v2 in graph.extraNeighbours(v))
                    {
                        coloredPen = new Pen(Color.Brown, 1);
                        x = (int)(v2.Data.Location.x * m) + zx;
                        y = (int)(v2.Data.Location.y * m) + zy;
                        graphics.DrawLine(coloredPen, x1, y1, x, y);
                        coloredPen.Dispose();
                    }
                }
            }
            font.Dispose();
        }
        /// <summary>
        /// Fills the polygon with the palette colour at actualIndex modulo 21, so index 23 gives
        /// Yellow. A clear area is white, while a non-inner area gets alpha 0; that check runs
        /// last, overrides clear and leaves the area invisible. Polygons with fewer than three
        /// points are skipped.
        /// </summary>
        private void drawSimpleArea(SimpleArea SArea, Graphics gr)
        {

            SolidBrush brush = new SolidBrush(System.Drawing.Color.Blue);
            Point[] p = new Point[SArea.Polygon.Count];
            int i = 0;
            int zx = 0, zy = 0;
            if (posunGrafu)
            {
                // Positive here because ToPoint subtracts its arguments, matching the negated
                // offset that DrawGraph adds.
                zx = posunX;
                zy = posunY;
            }
            foreach(SPoint sp in SArea.Polygon)
            {
                p[i] = sp.Location.ToPoint(zx, zy);
                i++;
            }
            Color pcolor = Colors[SArea.actualIndex % Colors.Length];
            int r = pcolor.R;
            int g = pcolor.G;
            int b = pcolor.B;
            brush.Color = pcolor;
            if (SArea.clear) { brush.Color = Color.White;  }
            if (!SArea.inner) { brush.Color = System.Drawing.Color.FromArgb(0, r, g, b); } 
                    
            
                
            if (p.Length > 2)gr.FillPolygon(brush, p);
            brush.Dispose();

        }
        /// <summary>
        /// When true, each configuration draw writes its graph and areas to the log.
        /// </summary>
        public bool writeGraph = true;
        /// <summary>
        /// Makes the graph and filled areas follow the pan offset as well.
        /// </summary>
        public bool posunGrafu = false;
        /// <summary>
        /// Hides sensors, overlaps, intersections and arrows, while areas and graphs are still
        /// drawn.
        /// </summary>
        public bool HideSN = false;
        public bool drawGraph = true;
    }
}
