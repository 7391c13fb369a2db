using System;
namespace WindowsFormsApplication1
{
    class Parameters
    {

        public static double width = 1;
        
        /// <summary>
        /// the reference height of triangles.
        /// </summary>
        public static double height = 1/Math.Sqrt(3);

        /// <summary>
        /// mierka aktualneho vykreslenia.
        /// </summary>
        public static int scaleFactor = 1;

        /// <summary>
        /// vyska riadku sa vedie v tychto premennych.
        /// </summary>
        public static int RowHeight = 40;


        /// <summary>
        /// Starts true, so the first check reads RowHeight as changed.
        /// </summary>
        public static bool RowHeightChanged = true;

        /// <summary>
        /// presnost zhodnoty oboch celych dvojic.
        /// </summary>
        public static double pointDeviation =0.0015;


        public static double myconst = 1 / Math.Sqrt(3);
        public static double stepangle = 1;
        public static double angleDeviation = 0.002;
        public static bool vypis = false;
        public static bool eventSerach = false;

        public static bool stepsEv = false;

        /// <summary>
        /// Resolved from the current directory two levels up, so it moves if the working directory
        /// changes.
        /// </summary>
        public static string path = System.IO.Path.Combine(Environment.CurrentDirectory, @"..\..\SensorNetwork\SNetwork.xml");
        /// <summary>
        /// Resolved from the executable's folder, unlike path.
        /// </summary>
        public static string path2 = System.Windows.Forms.Application.StartupPath + "\\SNetwork.xml";

        public static double ConfEpsilon = 0.1;
        public static int iterations =5;
        public static int angleOfPseudoStep = 5;
        public static double angleEpsilonInConf = 8;
        public static int countOfRot = 2;
    }
}
