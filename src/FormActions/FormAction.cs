/*
 * Form handlers that load and save the sensor network as XML through file dialogs, trim the last
 * lines of a rich text box, and redraw the network. A loaded network replaces Program.cloud.sn and
 * its stored path, and the save menu item passed in becomes available. After the dialog closes,
 * the load handler marks the current network changed and redraws it whatever the dialog result
 * was.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System;
using WindowsFormsApplication1.SNetwork;
using System.IO;
using WindowsFormsApplication1.XMLwork;

namespace WindowsFormsApplication1.FormActions
{
    class FormAction
    {
        /// <summary>
        /// Tato metóda otvorí okno(dialóg) pre odčítanie siete zo súboru
        /// Metóda sa spustí po rozhodnutí užívateľa odčítať sieť zo súboru
        /// </summary>
        /// <param name="uloz"> Uloz Toolstrip ve formme addmenu</param>
        public static void OpenDialogForReadSNetwork(ToolStripMenuItem uloz)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select a Cursor File";
            openFileDialog.Filter = "Sensor network|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Program.cloud.sn = XMLRead.getSNetworkFromFile(openFileDialog.FileName);
                Program.cloud.actualPathToSN = openFileDialog.FileName;
                uloz.Available = true;
            }
            openFileDialog.Dispose();
            Program.cloud.sn.changed = true;
            Program.cloud.drawSN();
        }

        /// <summary>
        /// Drops the last two lines and appends "\r\n" to the line before them. For the lines ["a",
        /// "b", "c", ""] the result is ["a", "b\r\n"]. One or two lines become a single "\r\n", and
        /// an empty box is left unchanged.
        /// </summary>
        public static void removeLastRow(RichTextBox rtx)
        {
            List<string> l = rtx.Lines.ToList();
            if (l.Count > 0)
            {
                l.RemoveAt(l.Count - 1);
                if (l.Count > 0)
                    l.RemoveAt(l.Count - 1);
                var s = "";
                if (l.Count > 0)
                {
                    s = l.ElementAt(l.Count - 1);
                    l.RemoveAt(l.Count - 1);
                }
                l.Add(s + "\r\n");
                rtx.Lines = l.ToArray();
                rtx.Refresh(); // problem keď je edtiacia bola posledka tak sa to nerefreshne !
            }
        }

        public static void SaveDialogForSaveSNetwork()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dialog opens in the user's documents folder; cancelling writes nothing.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            saveFileDialog.Filter = "Sensor network|*.xml";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                XMLWrite.saveNetoworkInFile(Program.cloud.sn, saveFileDialog.FileName);
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Redraws with the same flag values that DellSensor uses after a deletion.
        /// </summary>
        internal static void drawSN()
        {
            Program.cloud.draw.DrawSensorsOfNetwork(Program.cloud.sn, true, false, true);
        }
    }
}
