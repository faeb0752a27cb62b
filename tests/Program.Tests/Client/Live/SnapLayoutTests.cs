// The client (004) does not build yet (see 004_VIGILClient/VIGILClient.csproj). Define VIGILCLIENT
// in the test project together with its ProjectReference to 004 to build these tests.
#if VIGILCLIENT
using System.Collections.Generic;
using System.Drawing;
using VIGILClient.Snaplayout;
using Xunit;

namespace Program.Tests.Client.Live
{
    public class SnapLayoutTests
    {
        static readonly Rectangle Area = new Rectangle(0, 0, 800, 600);
        static readonly Size One = new Size(1, 1);

        [Fact]
        public void BoxesFillTheGridThatShowsTheirVideoLargest()
        {
            // Three 4:3 boxes in a 4:3 area: a 2x2 grid (400x300 cells) beats 1x3 and 3x1.
            Rectangle[] cells = CSnapLayout.ComputeLayout(Area, new List<Size> { One, One, One }, 0, 0, 4.0 / 3.0, out int rows, out int cols);

            Assert.Equal((2, 2), (rows, cols));
            Assert.Equal(new[] { new Rectangle(0, 0, 400, 300), new Rectangle(400, 0, 400, 300), new Rectangle(0, 300, 400, 300) }, cells);

            // Wide video in a wide strip: one row of three.
            CSnapLayout.ComputeLayout(new Rectangle(0, 0, 1800, 340), new List<Size> { One, One, One }, 0, 0, 16.0 / 9.0, out rows, out cols);
            Assert.Equal((1, 3), (rows, cols));
        }

        [Fact]
        public void SpansTakeTheirCellsAndOthersFillTheGaps()
        {
            // The first box spans two columns: the grid has 4 cells for 2 + 1 + 1, the second
            // and third boxes go under it, and the cells tile the area exactly.
            Rectangle[] cells = CSnapLayout.ComputeLayout(new Rectangle(10, 20, 801, 601), new List<Size> { new Size(2, 1), One, One }, 0, 0, 4.0 / 3.0, out int rows, out int cols);

            Assert.Equal((2, 2), (rows, cols));
            Assert.Equal(new Rectangle(10, 20, 801, 300), cells[0]);
            Assert.Equal(new Rectangle(10, 320, 400, 301), cells[1]);
            Assert.Equal(new Rectangle(410, 320, 401, 301), cells[2]);
        }

        [Fact]
        public void ASavedGridHoldsWhileTheBoxesFitInIt()
        {
            // A saved view's 1x4 grid is kept for two boxes.
            CSnapLayout.ComputeLayout(Area, new List<Size> { One, One }, 1, 4, 4.0 / 3.0, out int rows, out int cols);
            Assert.Equal((1, 4), (rows, cols));

            // Five boxes don't fit in it: the grid follows the boxes again.
            CSnapLayout.ComputeLayout(Area, new List<Size> { One, One, One, One, One }, 1, 4, 4.0 / 3.0, out rows, out cols);
            Assert.Equal((3, 2), (rows, cols));

            // Six cells for 1 + 1 + 4, but the 2x2 box finds no place in two rows: a row is
            // added and it goes below the first two.
            Rectangle[] cells = CSnapLayout.ComputeLayout(Area, new List<Size> { One, One, new Size(2, 2) }, 2, 3, 4.0 / 3.0, out rows, out cols);
            Assert.Equal((3, 3), (rows, cols));
            Assert.Equal(new Rectangle(0, 200, 533, 400), cells[2]);
        }
    }
}
#endif
