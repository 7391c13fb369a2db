/*
 * A sensor segment from b to e, built from given points or from raw coordinates whose x values are
 * scaled by Parameters.myconst.
 */
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.SNetwork
{
   internal class BSensor : Sensor
    {
        public BSensor(MyPoint b, MyPoint e): base(b, e)
        { }

        public BSensor(double x1, double y1, double x2, double y2)
        {
            double myconst = Parameters.myconst;
            // Only x is scaled, so with x1 = 2 and myconst = 3, b.X is 6 while bTriangleNetPoint
            // keeps the unscaled 2.
            b = new MyPoint(x1 * myconst, y1);   
            e = new MyPoint(x2 * myconst, y2);

            bTriangleNetPoint = new MyPoint(x1, y1);
            eTriangleNetPoint = new MyPoint(x2, y2);
        }

        public override string ToString()
        {
            return "id=" + id + " [b: " + b.ToString() + ",e: " + e.ToString() + "]";
        }
    }
}
