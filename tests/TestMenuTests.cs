/*
 * Checks that the events-search test menu item logs an event count followed by one EVENT line for
 * each event of the App.Triangle network.
 */
using System.Linq;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class TestMenuTests
    {
        [Fact]
        public void TestEventsSearchLogsTheEventsOfTheLoadedNetwork()
        {
            App.Start();
            App.Open(App.Triangle);
            // Clearing the log makes its first non-blank line the count written by the menu item.
            Program.myForm.clearText();

            App.Click("testEventsSearchToolStripMenuItem");

            string[] lines = App.Log().Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
            Assert.Equal(7, int.Parse(lines[0]));
            Assert.Equal(7, lines.Count(l => l.StartsWith("EVENT: ")));
            // The third non-blank line is an overlap event with angle 90.
            Assert.Contains("EVENT: prekrytie ;uhol: 90", lines[2]);
        }
    }
}
