/*
 * Two-dimensional vector with public coordinates. Each operator returns a new vector and leaves
 * its operands unchanged. Distances are Euclidean: from (0, 0) to (3, 4) the squared distance is
 * 25 and the distance is 5.
 */
using System;

namespace WindowsFormsApplication1.MyMath
{
    public class Vector
    {
        public double _x;
        public double _y;
        private Vector()
        {
            _x = 0;
            _y = 0;
        }

        public Vector(double x, double y)
        {
            _x = x;
            _y = y;
        }
        
        #region operators

        public static Vector operator +(Vector v1, Vector v2)
        {
            return new Vector(v1._x + v2._x, v1._y + v2._y);
        }

        public static Vector operator -(Vector v1, Vector v2)
        {
            return new Vector(v1._x - v2._x, v1._y - v2._y);
        }

        public static Vector operator *(Vector v1, double f)
        {
            return new Vector(v1._x * f, v1._y * f);
        }
        #endregion
        /// <summary>
        /// Returns the sum of squared differences without a square root; DistanceTo takes the root
        /// of this value.
        /// </summary>
        public double DistanceToSquared(Vector p)
        {
            double diffX = p._x - _x;
            double diffY = p._y - _y;
            return diffX * diffX + diffY * diffY;
        }


        public double DistanceTo(Vector p)
        {
            return Math.Sqrt(DistanceToSquared(p));
        }

        public double DotProduct(Vector p)
        {
            return (this._x * p._x + this._y * p._y);
        }
    }
}
