/*
 * Starts the Windows Forms application. Main creates the main form and a Cloud, keeps both in
 * public static fields reachable through Program, and then runs the message loop on the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1.MyMath;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1
{
    static class Program
    {
        public static Form1 myForm;
        public static Cloud cloud;
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both objects exist before Application.Run, which blocks until the form closes.
            myForm = new Form1();
            cloud = new Cloud();
            Application.Run(myForm);
        }

        /// <summary>
        /// l2 is l1 reversed and l3 is three of the same points. The method exercises MyPoint
        /// equality, IndexOf and the MyList helpers SameLists and SubCycle on them, and keeps the
        /// results only in locals.
        /// </summary>
        static void test()
        {
            List<MyPoint> l1 = new List<MyPoint>{new MyPoint(1,1),
                new MyPoint(2,1),new MyPoint(3,1),new MyPoint(4,1),new MyPoint(5,1),new MyPoint(6,1)};

            List<MyPoint> l2 = new List<MyPoint> {new MyPoint(6,1),
                new MyPoint(5,1),new MyPoint(4,1),new MyPoint(3,1),new MyPoint(2,1),new MyPoint(1,1) };

            List<MyPoint> l3 = new List<MyPoint> {new MyPoint(4,1),
                new MyPoint(2,1),new MyPoint(1,1)};
            int vv = l2.Count(i => i.Equals(l1.First()) );

            int id = l2.IndexOf(new MyPoint(1, 1), 0);

            bool same = MyList<MyPoint>.SameLists(l1, l2);

            bool cyc = MyList<MyPoint>.SubCycle(l3, l1);
        }
    }
}
