/*
 * Loads a sensor network and global Parameters values from an XML file. BSensor and RSensor
 * elements become sensors in the network. The settings elements overwrite static values in
 * Parameters, and options are refreshed afterwards. A successful load then clears the main state
 * and resets the network.
 */
using System;
using System.Xml;
using System.IO;

namespace WindowsFormsApplication1.XMLwork
{
    class XMLRead
    {
        public static WindowsFormsApplication1.SNetwork.SNetwork getSNetworkFromFile(string filename)
        {
            SNetwork.SNetwork sn = new SNetwork.SNetwork();
            // Resetting the shared counter makes sensor ids of the new network start at 0.
            SNetwork.Sensor.maxid = 0;
            addSensorsFromFile(sn, filename);
            return sn;
        }
        public static bool addSensorsFromFile(WindowsFormsApplication1.SNetwork.SNetwork sn, string filename)
        {
            // The flag is set before reading, so it stays set even when the file is missing.
            sn.changed = true;
            string filepath;
            // An empty name falls back to a path relative to the working directory.
            if (filename.CompareTo("") == 0)
                filepath = Path.Combine(Environment.CurrentDirectory, @"..\..\SensorNetwork\SNetwork.xml");
            else
                filepath = filename;
            try
            {
                string content = File.ReadAllText(filepath);
                XmlDocument xmlDoc = new XmlDocument();
                // With a null XmlResolver, external resources referenced by the document are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filepath);

                SNetwork.Sensor ss;
                XmlNodeList nodelistB = xmlDoc.SelectNodes("//BSensor");
                double X1, X2, Y1, Y2;
                bool fleft;
                foreach (XmlNode xn in nodelistB)
                {
                    // Double.Parse uses the current culture, so the file's decimal separator must
                    // match it. A missing attribute or bad number throws an exception that this
                    // method does not catch.
                    X1 = Double.Parse(xn.Attributes["X1"].Value);
                    X2 = Double.Parse(xn.Attributes["X2"].Value);
                    Y1 = Double.Parse(xn.Attributes["Y1"].Value);
                    Y2 = Double.Parse(xn.Attributes["Y2"].Value);
                    ss = new SNetwork.BSensor(X1, Y1, X2, Y2);
                    sn.AddSensor(ss);
                }
                XmlNodeList nodelistR = xmlDoc.SelectNodes("//RSensor");
                foreach (XmlNode xn in nodelistR)
                {
                    X1 = Double.Parse(xn.Attributes["X1"].Value);
                    X2 = Double.Parse(xn.Attributes["X2"].Value);
                    Y1 = Double.Parse(xn.Attributes["Y1"].Value);
                    Y2 = Double.Parse(xn.Attributes["Y2"].Value);
                    // fleft is true only when attribute O is exactly "1".
                    fleft = xn.Attributes["O"].Value == "1";
                    ss = new SNetwork.RSensor(X1, Y1, X2, Y2, fleft);
                    // The detection angle is written only when it is positive.
                    if (xn.Attributes["A"] != null)
                        ((SNetwork.RSensor)ss).DetectAngle = Double.Parse(xn.Attributes["A"].Value);
                    sn.AddSensor(ss);
                }
                // Each settings element overwrites one Parameters value. When an element appears
                // more than once the last one wins, and when it is absent the old value stays.
                XmlNodeList nodelistScaleFactor = xmlDoc.SelectNodes("//Raster");
                foreach (XmlNode xn in nodelistScaleFactor)
                {
                    Parameters.scaleFactor = Int32.Parse(xn.Attributes["raster"].Value);
                }
                XmlNodeList nodelistRowHeight = xmlDoc.SelectNodes("//RowHeight");
                foreach (XmlNode xn in nodelistRowHeight)
                {
                    Parameters.RowHeight = Int32.Parse(xn.Attributes["height"].Value);
                }
                XmlNodeList nodelistPointDev = xmlDoc.SelectNodes("//PointDeviation");
                foreach (XmlNode xn in nodelistPointDev)
                {
                    Parameters.pointDeviation = Double.Parse(xn.Attributes["value"].Value);
                }
                XmlNodeList nodelistAngleDev = xmlDoc.SelectNodes("//AngleDeviation");
                foreach (XmlNode xn in nodelistAngleDev)
                {
                    Parameters.angleDeviation = Double.Parse(xn.Attributes["value"].Value);
                }
                XmlNodeList nodelistAngleEps = xmlDoc.SelectNodes("//EpsilonConf");
                foreach (XmlNode xn in nodelistAngleEps)
                {
                    Parameters.angleEpsilonInConf = Double.Parse(xn.Attributes["value"].Value);
                }
                XmlNodeList nodelistPseudoStep = xmlDoc.SelectNodes("//Pseudostep");
                foreach (XmlNode xn in nodelistPseudoStep)
                {
                    Parameters.angleOfPseudoStep = Int32.Parse(xn.Attributes["value"].Value);
                }
                XmlNodeList nodelistIterations = xmlDoc.SelectNodes("//Iterations");
                foreach (XmlNode xn in nodelistIterations)
                {
                    Parameters.iterations = Int32.Parse(xn.Attributes["value"].Value);
                }
                XmlNodeList nodelistCountOfRot = xmlDoc.SelectNodes("//Rounds");
                foreach (XmlNode xn in nodelistCountOfRot)
                {
                    Parameters.countOfRot = Int32.Parse(xn.Attributes["value"].Value);
                }
                
                Program.cloud.resetOptionsValues();
            }
            catch (FileNotFoundException ev)
            {
                // Only a missing file is handled: it returns false without clearing anything, and
                // other exceptions reach the caller.
                Console.WriteLine(ev);
                return false;
            }
            Program.cloud.WriteToLog("uspesne nacitana siet zo suboru xml:" + filepath.ToString());

            // Clearing and resetting happen only after the whole file has loaded.
            Main.MainClass.ClearAll();
            sn.resetActualNetwork();
            return true;
        }

        
      
    }
}
