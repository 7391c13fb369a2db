/*
 * Serialises a sensor network and the global Parameters values to an XML file. Each sensor becomes
 * a BSensor or RSensor element under the SNetwork root, carrying its triangle-grid endpoint
 * coordinates; rotating sensors also get a direction and a detection angle. After the sensors, one
 * element per setting is appended. The document is written with XmlDocument.Save, a line is logged
 * and true is returned, while save failures surface as exceptions rather than false.
 */
using System.Linq;
using System.Xml;
using WindowsFormsApplication1.SNetwork;
using WindowsFormsApplication1.MyMath;

namespace WindowsFormsApplication1.XMLwork
{
    class XMLWrite
    {
        /// <summary>
        /// Saves to the path currently held in Program.cloud.actualPathToSN.
        /// </summary>
        public static bool saveNetoworkInFile(SNetwork.SNetwork sn)
        {
            return saveNetoworkInFile(sn, Program.cloud.actualPathToSN);
        }

        internal static bool saveNetoworkInFile(SNetwork.SNetwork sn, string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode docNode = doc.CreateElement("SNetwork");
            doc.AppendChild(docNode);
            XmlNode currNode;
            XmlAttribute attrX1, attrY1, attrX2, attrY2, attrO, attrA;
            // Attributes are created afresh for every sensor because an XmlAttribute can belong to
            // only one element.
            foreach (Sensor s in sn.Sensors)
            {
                attrX1 = doc.CreateAttribute("X1");
                attrY1 = doc.CreateAttribute("Y1");
                attrX2 = doc.CreateAttribute("X2");
                attrY2 = doc.CreateAttribute("Y2");
                attrO = doc.CreateAttribute("O");
                attrA = doc.CreateAttribute("A");
                // Any sensor that is not a BSensor is written as RSensor.
                if (s is BSensor) currNode = doc.CreateElement("BSensor");
                else currNode = doc.CreateElement("RSensor");
                // Stores grid coordinates rather than screen pixels; double.ToString uses the
                // current culture, so the decimal separator follows system settings.
                attrX1.Value = s.bTriangleNetPoint.x.ToString();
                attrY1.Value = s.bTriangleNetPoint.y.ToString();
                attrX2.Value = s.eTriangleNetPoint.x.ToString();
                attrY2.Value = s.eTriangleNetPoint.y.ToString();
                // Appended in Y2, X2, Y1, X1 order, which is the order they appear in the file.
                currNode.Attributes.Append(attrY2);
                currNode.Attributes.Append(attrX2);
                currNode.Attributes.Append(attrY1);
                currNode.Attributes.Append(attrX1);
                if (s is RSensor)
                {
                    // Direction is stored as "1" or "0"; the angle attribute is left out when
                    // DetectAngle is zero or negative.
                    attrO.Value = ((RSensor)s).RotDirection ? "1" : "0";
                    currNode.Attributes.Append(attrO);
                    if (((RSensor)s).DetectAngle > 0)
                    {
                        attrA.Value = ((RSensor)s).DetectAngle.ToString();
                        currNode.Attributes.Append(attrA);
                    }
                }
                docNode.AppendChild(currNode);
            }
            // Each setting gets its own element with a single attribute: raster for the scale
            // factor, height for the row height and value for the rest.
            attrX1 = doc.CreateAttribute("raster");
            attrX1.Value = Parameters.scaleFactor.ToString();
            currNode = doc.CreateElement("Raster");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("height");
            attrX1.Value = Parameters.RowHeight.ToString();
            currNode = doc.CreateElement("RowHeight");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.pointDeviation.ToString();
            currNode = doc.CreateElement("PointDeviation");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.angleDeviation.ToString();
            currNode = doc.CreateElement("AngleDeviation");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.angleEpsilonInConf.ToString();
            currNode = doc.CreateElement("EpsilonConf");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.angleOfPseudoStep.ToString();
            currNode = doc.CreateElement("Pseudostep");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.iterations.ToString();
            currNode = doc.CreateElement("Iterations");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);
            attrX1 = doc.CreateAttribute("value");
            attrX1.Value = Parameters.countOfRot.ToString();
            currNode = doc.CreateElement("Rounds");
            currNode.Attributes.Append(attrX1);
            docNode.AppendChild(currNode);

            doc.Save(path);
            Program.cloud.WriteToLog("uspesne zapisane do suboru:" + path.ToString());
            return true;

        }

        public static bool saveWithEvent = false;
    }
}
