/*
 * Plain holder pairing a point with an angle, both set once by the constructor.
 */
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.Events
{
    class EndsMeeting
    {

        public MyPoint mp;
        public double angle;

        public EndsMeeting(MyPoint myPoint, double angle) 
        {
            mp = myPoint;
            this.angle = angle;
        }
    }
}
