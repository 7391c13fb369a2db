/*
 * Edits the network through left clicks on panel grid points, two clicks for each sensor. The
 * checked radio button decides whether the clicks add a barrier, add a rotating sensor in either
 * direction, or delete the sensor with those ends. The tests check the sensor list and the success
 * or failure messages in the log.
 */
using System.Windows.Forms;
using Xunit;
using WindowsFormsApplication1.SNetwork;

namespace WindowsFormsApplication1.Tests
{
    public class EditingTests
    {
        /// <summary>
        /// A left click on the panel at grid column s and row r.
        /// </summary>
        static void ClickGrid(int s, int r)
        {
            // With App.Start's RowHeight of 40, row 2 is 80 pixels down. The x value is also
            // scaled by myconst and cut to an int.
            App.Mouse("OnMouseClick", MouseButtons.Left, (int)(s * Parameters.RowHeight * Parameters.myconst), r * Parameters.RowHeight);
        }

        [Fact]
        public void TwoClicksAddTheCheckedKindOfSensor()
        {
            App.Start();

            // With no radio button changed, the first two clicks add a barrier.
            ClickGrid(20, 2);
            ClickGrid(26, 2);
            Program.myForm.radioRSCCW.Checked = true;
            ClickGrid(20, 6);
            ClickGrid(24, 6);
            Program.myForm.radioRSCW.Checked = true;
            ClickGrid(30, 6);
            ClickGrid(34, 6);

            var sensors = Program.cloud.sn.Sensors;
            Assert.Equal(3, sensors.Count);
            Assert.IsType<BSensor>(sensors[0]);
            // The sensor's TriangleNet points hold the grid column and row that were clicked.
            Assert.Equal(20, sensors[0].bTriangleNetPoint.x);
            Assert.Equal(2, sensors[0].bTriangleNetPoint.y);
            Assert.Equal(26, sensors[0].eTriangleNetPoint.x);
            // radioRSCCW gives RotDirection true and radioRSCW gives false.
            Assert.True(((RSensor)sensors[1]).RotDirection);
            Assert.False(((RSensor)sensors[2]).RotDirection);
            Assert.Contains("!!! AKCIA USPESNA : pridany senzor " + sensors[2], App.Log());
        }

        [Fact]
        public void SamePointTwiceIsRefusedAndStartsOver()
        {
            App.Start();

            ClickGrid(10, 4);
            // The second click on the same point is refused, and the first click is discarded too,
            // so the next two clicks form a new sensor.
            ClickGrid(10, 4);

            Assert.Empty(Program.cloud.sn.Sensors);
            Assert.Contains("!!!vybarali ste rovnake body : AKCIA NEUSPESNA", App.Log());

            ClickGrid(10, 4);
            ClickGrid(14, 4);
            Assert.Single(Program.cloud.sn.Sensors);
        }

        [Fact]
        public void DeleteModeRemovesTheSensorWithTheseEnds()
        {
            App.Start();
            ClickGrid(20, 2);
            ClickGrid(26, 2);
            App.Field<RadioButton>("radioDell").Checked = true;

            // The ends (20, 2) and (22, 2) match no sensor, so nothing is deleted.
            ClickGrid(20, 2);
            ClickGrid(22, 2);
            Assert.Single(Program.cloud.sn.Sensors);
            Assert.Contains("!!! AKCIA NEUSPESNA : ziadny senzor sa nezhodoval", App.Log());

            // The ends are given in reverse order and still delete the sensor.
            ClickGrid(26, 2);
            ClickGrid(20, 2);
            Assert.Empty(Program.cloud.sn.Sensors);
            Assert.Contains("!!! AKCIA USPESNA : senzor vymazany", App.Log());
        }
    }
}
