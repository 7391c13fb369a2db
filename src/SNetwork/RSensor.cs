/*
 * A sensor that rotates its end point e about its begin point b. Its starting endpoints are kept,
 * with x scaled by Parameters.myconst. Rotations given from the initial position first reset to
 * those endpoints, so their angles are absolute. Each rotation clears the sensor's dynamic
 * intersections and distance-sorted points, adds its degrees to actualRotAngle, and turns in the
 * direction held by RotDirection.
 */
using WindowsFormsApplication1.Events;
using WindowsFormsApplication1.MyMath;
using System;

namespace WindowsFormsApplication1.SNetwork
{
    /// <summary>
    /// Otacajuci senzor....
    /// </summary>
    public class RSensor : Sensor
    {
        public MyPoint InitialBegin;
        public MyPoint InitialEnd;
        public double DetectAngle;
        /// <summary>
        /// true means clockwise, as CLOCKWISE shows.
        /// </summary>
        public bool RotDirection;
        public static readonly bool CLOCKWISE=true;
        public static readonly bool COUNTERCLOCKWISE=false;
        public static bool PreDefinedDirection = CLOCKWISE;


        public RSensor(MyPoint bT, MyPoint eT,bool direction) : base(bT, eT)
        {
            SetFields(bT,eT, direction, 0);
        }

        public RSensor(double x1, double y1, double x2, double y2,  bool direction)
        {
            SetFields(new MyPoint(x1, y1), new MyPoint(x2, y2), direction, 0);
        }

        /// <summary>
        /// rotate this sensor by angle
        /// </summary>
        /// <param name="angleRadian"></param>
        public void RotateSensorFromInitialRadian(double angleRadian) 
        {
            // Resetting first makes the angle absolute: two calls with 30 leave the sensor at 30,
            // not 60.
            resetPosition();
            RotateSensorRadian(angleRadian);
        }

        internal override void RotateSensorFromInitial(double angle)
        {
            resetPosition();
            RotateSensor(angle);
        }

        internal override void RotateSensor(double angle)
        {
            RotateSensorRadian(Angles.DegreeToRadian(angle));
        }

        /// <summary>
        /// rotate this sensor by angle
        /// </summary>
        /// <param name="angleRadian"></param>
        public void RotateSensorRadian(double angleRadian)
        {
            actualRotAngle += MyMath.Angles.RadianToDegree(angleRadian);
            // Intersections and points found at the old angle no longer apply.
            this.IntersectionsDynamic.Clear();
            this.ActualSPsWithDist.Clear();

            // Vector from the fixed pivot b to e; only e moves.
            double myDy = e.y - b.y;
            double myDx = e.x - b.x;

            double cos = Math.Cos(angleRadian);
            double sin = Math.Sin(angleRadian);

            if (RotDirection==COUNTERCLOCKWISE) 
            {
                e.x = myDx * cos - myDy * sin + b.x;
                e.y = myDx * sin + myDy * cos + b.y;
            } 
            else
            {
                // Clockwise applies the rotation with the angle negated: dx=1, dy=0 turned by 90
                // degrees gives b+(0,-1), while counterclockwise gives b+(0,1).
                e.x = myDx * cos + myDy * sin + b.x;
                e.y = -(myDx*sin)+ myDy*cos+ b.y;
            }
        }


        /// <summary>
        /// Sets the begining,end bObj, eObj to parameter values. And Initial variables aswell. After all reset rest
        /// of variables
        /// </summary>
        /// <param name="bT"></param>
        /// <param name="eT"></param>
        public void SetFields(MyPoint bT, MyPoint eT, Boolean direction, double angle)
        {
            double myconst = Parameters.myconst;
            RotDirection = direction;
            this.DetectAngle = 0;
            // Only x is scaled by myconst; the triangle-net points keep the unscaled inputs.
            this.InitialBegin = new MyPoint(bT.x * myconst, bT.y);
            this.InitialEnd = new MyPoint(eT.x * myconst, eT.y);
            this.eTriangleNetPoint = eT;
            this.bTriangleNetPoint = bT;
            
        }


        public override string ToString()
        {
            return "id=" + id + "[center: " + b.ToString() + ",pos: " + e.ToString() + ", rot:" + RotDirection.ToString() + "]";
        }


        internal override void resetPosition()
        {
            this.ActualSPsWithDist.Clear();
            // Fresh MyPoint objects, so later changes to e.x and e.y do not reach InitialEnd.
            this.e = new MyPoint(InitialEnd);
            this.b = new MyPoint(InitialBegin);
            actualRotAngle = 0;
        }
    }
}
