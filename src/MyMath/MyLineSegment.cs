/*
 * A line segment between points b and e whose equality ignores direction: two segments are equal
 * when their endpoints match within Parameters.pointDeviation, in the same or the reversed order.
 * The constructors that take points or another segment store new MyPoint objects built from them,
 * not the caller's instances.
 */
namespace WindowsFormsApplication1.MyMath
{
    public class MyLineSegment
    {
       public MyPoint b, e;

        public override bool Equals(object obj)
        {
            // The tolerance is read on every call, so a later change to Parameters.pointDeviation,
            // such as the XML loader's, affects later comparisons. Example: with epsilon 0.5,
            // [(0,0),(3,4)] equals [(3.1,4),(0,0.2)] through the reversed-order branch, with
            // distances 0.2 and 0.1.
            double epsilon = Parameters.pointDeviation;
            if (!(obj is MyLineSegment)) return false;
            MyLineSegment o = (MyLineSegment)obj;
            if (Distances.distance(b, o.b) < epsilon && Distances.distance(e, o.e) < epsilon)
                return true;
            else if (Distances.distance(b, o.e) < epsilon && Distances.distance(e, o.b) < epsilon)
                return true;
            return false;
        }
        public override string ToString()
        {
            return "[b: " + b.ToString() + ",e: " + e.ToString() + "]";
        }

        public MyLineSegment(MyPoint b, MyPoint e)
        {
            this.b = new MyPoint(b);
            this.e = new MyPoint(e);
        }
        public MyLineSegment(double x1, double y1, double x2, double y2)
        {
            b = new MyPoint(x1,y1);
            e = new MyPoint(x2,y2);
        }

        /// <summary>
        /// Leaves b and e null, so they must be set before Equals, ToString or getLength is called.
        /// </summary>
        public MyLineSegment()
        {}
        public MyLineSegment(MyLineSegment ls)
        {
            b = new MyPoint(ls.b);
            e = new MyPoint(ls.e);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        public double getLength()
        {
            return Distances.distance(b, e);
        }

    }
}
