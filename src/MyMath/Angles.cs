using System;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.MyMath
{
    public class Angles
    {
        public static double RadianToDegree(double angleRadian)
        {
            return (angleRadian * (180.0 / Math.PI));
        }

        public static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }       

        public static bool sameAngles(double angle1, double angle2)
        {
            if (Math.Abs(angle1 - angle2) < Parameters.angleDeviation)
                return true;
            return false;           
        }

        /// <summary>
        /// Result is in [0, 360]: with the sensor direction at 30 and the point at 10,
        /// counterclockwise gives 360 - 30 + 10 = 340, and for the opposite RotDirection 360 - 340
        /// = 20.
        /// </summary>
        public static double AngleToReachPoint(RSensor rs, MyPoint mp)
        {
            // Angle of the sensor segment b to e measured from the downward vertical at b.
            double OpposedAngle = angleWithVerticalAxis(rs.b, rs.e, rs.b);
            if(mp.Equals(rs.b))
            {
                throw new Exception("Body sa nemozu rovnat");
            }
            double currentAngle = angleWithVerticalAxis(rs.b, mp, rs.b);

            double diffAngle;
            if (currentAngle > OpposedAngle)
            {
                diffAngle = currentAngle - OpposedAngle;
            }
            else
            {
                // Equal angles fall here and give 360, not 0.
                diffAngle = 360 - OpposedAngle + currentAngle;
            }
            if (rs.RotDirection)
                diffAngle = 360 - diffAngle;
            return diffAngle;
        }
        
        //
        // Summary:
        //     computes the angle of triangle defined by point P1, P2, P3
        //
        // Parameters:
        //   x1:
        //    coordinate X of point P1
        //   y1:
        //    coordinate Y of point P1
        //   x2:
        //    coordinate X of point P2
        //     
        //   y2:
        //    coordinate Y of point P2
        //   x3:
        //    coordinate X of point P3
        //     
        //   y3:
        //    coordinate Y of point P3
        /// 
        /// angle is measured on the EDGE starting in P2
        // Returns:
        //     angle in degree
        public static double angleTriangle(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            double d1 = MyMath.Distances.distance(x1, y1, x2, y2);
            double d2 = MyMath.Distances.distance(x2, y2, x3, y3);
            double d3 = MyMath.Distances.distance(x1, y1, x3, y3);
            if (d2 == 0)
            {                
                throw new Exception("distance cannot be 0");
            }
            // Law of cosines for the angle at P2: sides 3 and 4 with opposite side 5 give cosB =
            // 0, so 90 degrees.
            double cosB = (d2 * d2 + d1 * d1 - d3 * d3) / (2 * d2 * d1);
            // Clamped because rounding can push the ratio just past 1 or -1, and Acos would then
            // return NaN.
            if (cosB > 1)            
                cosB = 1;
            if (cosB < -1)
                cosB = -1;
            double B = Math.Acos(cosB);
            if (d1 * Math.Sin(B) != 0 && d3 == 0)
            {                
                throw new Exception("distance cannot be 0");
            }
            // A is computed and rounded but never returned; only B reaches the caller.
            double sinA = d1 * Math.Sin(B) / d3;
            double A = Math.Asin(sinA);
            A = RadianToDegree(A);
            B = RadianToDegree(B);
            A = Math.Round(A);            
            if (Double.IsNaN(B))
            {                
                throw new Exception("B is not a number");
            }            
            return B;
        }

        public static double angleTriangle(MyPoint p1, MyPoint p2, MyPoint p3)
        {
            return angleTriangle(p1.x, p1.y, p2.x, p2.y, p3.x, p3.y);
        }

        //
        // Summary:
        //     Computes the angle from vertical axis created with two input points and
        //      axisPoint defines x coordinate and any y where x coordinate is constant 
        //      and y changes. Opposed vertex of angle is made by axisPoint and any of axisPoint
        //
        // Parameters:
        //   p1:
        //    point defining edge that creates angle for the vertical axis created with p2 and same x of axisPoint
        //   p2:
        //    point defining edge that creates angle for the vertical axis created with p1 and same x of axisPoint 
        //   addPoint
        ///   Point defines center of angle, it's an opposed vertex of creating angle
        /// ///           p2
        ///              |
        ///              | 
        ///              |
        ///              |------->addPoint
        ///              |
        ///              |
        ///              p1 
        ///              ///  angle is measured COUNTER clockwise
        // Returns:
        //     angle in degree or throws exception
        //
        public static double angleWithVerticalAxis(MyPoint p1, MyPoint p2, MyPoint axisPoint)
        {
            // One of the two points must be the angle centre; the other gives the direction.
            if (!p1.Equals(axisPoint) && !p2.Equals(axisPoint))
            {
                throw new Exception("Ani jeden bod sa nezhoduje so stredovym bodom");
            }
            MyPoint newP2 = p2.Equals(axisPoint) ? p1 : p2;
                
            // A reference point 10 below the centre fixes the vertical axis; the distance is
            // irrelevant as long as it is nonzero.
            MyPoint verticalPoint = new MyPoint(axisPoint.x, (axisPoint.y - 10));
            if (p1.Equals(p2))
            {
                throw new Exception("nemozu sa rovnat body");
            }
            double forAngle = Angles.angleTriangle(verticalPoint, axisPoint, newP2);

            // angleTriangle only returns 0 to 180, so points left of the axis are mirrored to 360
            // minus the angle to cover the full turn.
            if (axisPoint.x > newP2.x)
                forAngle = 360 - forAngle;
            return forAngle;
        }

        internal static double angleToReachVerticalAxis(RSensor rs1)
        {
            double OpposedAngle = angleWithVerticalAxis(rs1.b, rs1.e, rs1.b);
            if (rs1.RotDirection)
                OpposedAngle = 360 - OpposedAngle;
            return OpposedAngle;
        }
    }
}
