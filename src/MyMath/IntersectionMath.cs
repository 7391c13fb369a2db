/*
 * Computes where sensor segments cross each other and where a segment crosses a circle given by a
 * centre and a rim point, and returns null when there is no hit. intersectionBeamSensors
 * intersects the two infinite lines, then rejects a point that lies outside either segment's
 * coordinate range by more than a small fixed tolerance. It returns a stored endpoint instead of a
 * new point when the result lies within Parameters.pointDeviation of one. Intersection divides x
 * coordinates by Parameters.myconst before calling it. Circle queries go through
 * intersectionMyLSAndRotSensors into intersectionsLineCircle, which keeps only the roots that
 * lieOn finds near the segment.
 */
using System;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.MyMath
{
    class IntersectionMath
    {
        public static MyPoint intersectionBeamSensors(Sensor beams1, Sensor beams2)
        {
            // Tolerance for the range checks below; it is replaced by Parameters.pointDeviation
            // once the point has passed them.
            double epsilon = 0.000001;
            double x1 = beams1.b.x;
            double y1 = beams1.b.y;
            double x2 = beams1.e.x;
            double y2 = beams1.e.y;
            double x3 = beams2.b.x;
            double y3 = beams2.b.y;
            double x4 = beams2.e.x;
            double y4 = beams2.e.y;

            // Shared endpoints are returned before the determinant is used, so collinear segments
            // that share an endpoint still return that endpoint object rather than null.
            if (beams1.b.Equals(beams2.b))
                return beams1.b;

            if (beams1.e.Equals(beams2.e))
                return beams1.e;

            if (beams1.b.Equals(beams2.e))
                return beams1.b;

            if (beams1.e.Equals(beams2.b))
                return beams1.e;

            // Cross determinant of the two direction vectors; zero means the lines have no single
            // meeting point, so overlapping collinear segments without a shared endpoint also give
            // null.
            double zmenovatel = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);
            if (zmenovatel == 0)
            {
                //usecky su rovnobezne, ale nemusia byt z jednej priamky
                return null;
            }
            
            // Line-line intersection from the determinant formula. Example: (0,0)-(2,2) and
            // (0,2)-(2,0) give a determinant of -8, and px = py = -8 / -8 = 1, so the result is
            // (1,1).
            double px= ((x3 - x4) * (x1 * y2 - y1 * x2) - (x1 - x2) * (x3 * y4 - y3 * x4)) / zmenovatel;
            double py = ((y3 - y4) * (x1 * y2 - y1 * x2) - (y1 - y2) * (x3 * y4 - y3 * x4)) / zmenovatel;

            // Each of the eight checks rejects the point only when it lies beyond both endpoints
            // on one axis and is farther than epsilon from each, which keeps the point inside each
            // segment's bounding box widened by epsilon; the first four test segment one, the rest
            // segment two.
            if (px < x1 && px < x2)
            {
                if (Math.Abs(x1 - px) > epsilon && Math.Abs(x2 - px) > epsilon)
                    return null;

            }
            if (px > x1 && px > x2)
            {
                if (Math.Abs(px - x1) > epsilon && Math.Abs(px - x2) > epsilon)
                    return null;
            }
            if (py < y1 && py < y2)
            {
                if (Math.Abs(y1 - py) > epsilon && Math.Abs(y2 - py) > epsilon)
                    return null;

            }
            if (py > y1 && py > y2)
            {
                if (Math.Abs(py - y1) > epsilon && Math.Abs(py - y2) > epsilon)
                    return null;
            }

            if (px < x3 && px < x4)
            {
                if (Math.Abs(x3 - px) > epsilon && Math.Abs(x4 - px) > epsilon)
                    return null;

            }
            if (px > x3 && px > x4)
            {
                if (Math.Abs(px - x3) > epsilon && Math.Abs(px - x4) > epsilon)
                    return null;
            }
            if (py < y3 && py < y4)
            {
                if (Math.Abs(y3 - py) > epsilon && Math.Abs(y4 - py) > epsilon)
                    return null;

            }
            if (py > y3 && py > y4)
            {
                if (Math.Abs(py - y3) > epsilon && Math.Abs(py - y4) > epsilon)
                    return null;
            }

            // Snaps a result near an endpoint to that endpoint, tested in the order b then e of
            // the first sensor, then b then e of the second, so a point near several endpoints
            // goes to the first match.
            epsilon = Parameters.pointDeviation;

            if (Distances.distance(px, py, x1, y1) < epsilon)
                return beams1.b;

            if (Distances.distance(px, py, x2, y2) < epsilon)
                return beams1.e;

            if (Distances.distance(px, py, x3, y3) < epsilon)
                return beams2.b;

            if (Distances.distance(px, py, x4, y4) < epsilon)
                return beams2.e;


            return new MyPoint(px, py);
        }

        //parameter "beams" is sensor 
        public static MyPoint[] intersectionBeamRotSensors(Sensor beams, Sensor rots)
        {
            // The sensor is passed on as a line segment through its b and e points.
            return intersectionMyLSAndRotSensors(beams, rots);
        }

        /// <summary>
        /// Vypocita priesecniky myLS s rotSensorom
        /// </summary>
        /// <param name="ls">usecka, s ktorou sa pocita priesecnik</param>
        /// <param name="rots">otacajuci sa sensor</param>
        /// <returns></returns>
        public static MyPoint[] intersectionMyLSAndRotSensors(MyLineSegment ls, Sensor rots)
        {
            // The segment is flattened into the [x1, y1, x2, y2] layout that
            // intersectionsLineCircle expects; the rotating sensor's b becomes the circle centre
            // and its e a point on the rim.
            double[] ls1 = new double[4];
            ls1[0] = ls.b.x;
            ls1[1] = ls.b.y;
            ls1[2] = ls.e.x;
            ls1[3] = ls.e.y;

            double[] circle = new double[4];
            circle[0] = rots.b.x;
            circle[1] = rots.b.y;
            circle[2] = rots.e.x;
            circle[3] = rots.e.y;

            return intersectionsLineCircle(ls1, circle);
        }

        /// <summary>
        /// Vypocita priesecniky priamky s kruznicnicou
        /// </summary>
        /// <param name="line">Usecka, ktora pretina kruznicu. Je zapisana pomocou 4 cisel. [0][1] je jej prvy bod a [2][3] je jej druhy bod</param>
        /// <param name="circle">Kruznica, ktoru pretina priamka. Je zapisana pomocou 4 cisel. Stredom kruznice je bod [0][1], ktore bud [x][y] bodu [i][i+1]. [j][j+1] je najvzdialenejsi bod kruznice</param>
        /// <returns></returns>
        public static MyPoint[] intersectionsLineCircle(double[] line, double[] circle)
        {
            //returns null pokial nie je, ani jeden priesecnik
            //returns priesecnik, ked je priesecnik len jeden

            //najprv si bod kruznice posuniem do pociatku a rovnakym pohybom ten zvysny bod na priamke
            //potom, co dostanem priesecnik si ho spat posuniem
            double x1 = line[0] - circle[0];
            // Shifting by the centre places the circle at the origin, which the formula below
            // assumes; the roots are shifted back afterwards.
            double y1 = line[1] - circle[1];
            double x2 = line[2] - circle[0];
            double y2 = line[3] - circle[1];
            // The radius is the distance from the centre to the rim point, so a rim point equal to
            // the centre gives a zero radius.
            double r = Distances.distance(circle[0], circle[1], circle[2], circle[3]);

            double dx = x2 - x1;
            double dy = y2 - y1;
            double dr = Math.Sqrt(dx * dx + dy * dy);
            double d = x1 * y2 - x2 * y1;
            // a stands for the sign of dy and is taken as +1 when dy is zero, which keeps the two
            // roots distinct for horizontal lines.
            int a = 1;
            if (dy < 0)
            {
                a = -1;
            }
            // A negative discriminant r²·dr² − d² means the infinite line misses the circle.
            if (r * r * dr * dr - d * d < 0)
            {
                return null;
            }

            double[] result = new double[4];
            // Worked case: line (-2,0)-(2,0) and a circle centred at (0,0) with rim point (1,0)
            // give dx=4, dy=0, dr=4, d=0 and discriminant 16, so the roots are (1,0) and (-1,0).
            result[0] = (d * dy + a * dx * Math.Sqrt(r * r * dr * dr - d * d)) / (dr * dr);
            result[1] = (-d * dx + Math.Abs(dy) * Math.Sqrt(r * r * dr * dr - d * d)) / (dr * dr);
            result[2] = (d * dy - a * dx * Math.Sqrt(r * r * dr * dr - d * d)) / (dr * dr);
            result[3] = (-d * dx - Math.Abs(dy) * Math.Sqrt(r * r * dr * dr - d * d)) / (dr * dr);

            result[0] += circle[0];
            result[1] += circle[1];
            result[2] += circle[0];
            result[3] += circle[1];

            MyPoint m1 = new MyPoint(result[0], result[1]);
            MyPoint m2 = new MyPoint(result[2], result[3]);

            // The roots lie on the infinite line; lieOn keeps only those within
            // Parameters.pointDeviation of the segment itself, so one, both or neither may remain.
            if (!lieOn(m1, line) && lieOn(m2, line))
            {
                //prvy nelezi na timto line a druhy lezi
                MyPoint[] result2 = new MyPoint[1];
                result2[0] = m2;
                return result2;
            }
            else if (lieOn(m1, line) && !lieOn(m2, line))
            {
                //je to naopak. Prvy lezi, ale druhy nie je
                MyPoint[] result2 = new MyPoint[1];
                result2[0] = m1;
                return result2;
            }
            else if (lieOn(m1, line) && lieOn(m2, line))
            {
                // A tangent line gives a zero discriminant and two equal roots, which are reported
                // once when Equals matches them.
                if (m1.Equals(m2))
                {
                    //oba bodi sa prekryvaju a lezia na danom line
                    MyPoint[] result3 = new MyPoint[1];
                    result3[0] = m1;
                    return result3;
                }
                //oba lezia na danom line
                MyPoint[] result2 = new MyPoint[2];
                result2[0] = m1;
                result2[1] = m2;
                return result2;
            }
                return null;
        }



        public static MyPoint Intersection(MyPoint mp1, MyPoint mp2, MyPoint mp3, MyPoint mp4)
        {
            // Only the x coordinates are divided by Parameters.myconst, and the returned point
            // keeps the divided x.
            double c = Parameters.myconst;
            MyPoint mp1_1 = new MyPoint(mp1.x / c, mp1.y);
            MyPoint mp2_1 = new MyPoint(mp2.x / c, mp2.y);
            MyPoint mp3_1 = new MyPoint(mp3.x / c, mp3.y);
            MyPoint mp4_1 = new MyPoint(mp4.x / c, mp4.y);

            return intersectionBeamSensors( new BSensor(mp1_1, mp2_1), new BSensor(mp3_1, mp4_1));
        }

        
        private static bool lieOn(MyPoint m1, double[] line)
        {
            MyPoint LSB = new MyPoint(line[0], line[1]);
            MyPoint LSE = new MyPoint(line[2], line[3]);
            // Measures distance to the finite segment, not to the line, so points beyond an end
            // are rejected.
            if (Distances.distancePointLineSegment(LSB, LSE, m1) < Parameters.pointDeviation)
            {
                return true;
            }
            else
                return false;
        }
    }
}
