using System.Drawing;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartDrawsTheGrid()
        {
            App.Start();

            Bitmap grid = Program.cloud.draw.TriangleNet;
            Assert.NotNull(grid);
            // The base of the first row of triangles lies on y = RowHeight; the middle of a
            // triangle stays empty.
            Assert.NotEqual(0, grid.GetPixel(92, 40).A);
            Assert.Equal(0, grid.GetPixel(92, 20).A);
        }
    }
}
