/*
 * Checks the startup settings and the snap layout's grid math. Applying a startup setting is
 * expected to show at once in the matching static property on Program. For the layout, ChooseGrid
 * picks a grid, as columns by rows, for a set of box spans in a screen area at a given video
 * aspect ratio, and PlaceBoxes lays the spans into that grid, growing it through its ref argument.
 */
using System.Collections.Generic;
using System.Drawing;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using Xunit;

namespace Program.Tests.Client.MainUI
{
    public class StartupSettingsTests
    {
        [Fact]
        public void ProgramFollowsTheTimeoutAndKioskSettings()
        {
            StartupSettings settings = SettingsManager.GetSettingInstance<StartupSettings>();
            int before = VIGILClient.Program.ServerConnectionTimeoutSeconds;
            bool kioskBefore = VIGILClient.Program.KioskModeEnabled;
            try
            {
                settings.ServerConnectionTimeoutSeconds.Apply(before + 7);
                settings.KioskModeEnabled.Apply(!kioskBefore);
                // Read back through the setting, so the check holds whatever value the setting
                // settled on after Apply.
                bool kiosk = settings.KioskModeEnabled;

                Assert.Equal(before + 7, VIGILClient.Program.ServerConnectionTimeoutSeconds);
                Assert.Equal(kiosk, VIGILClient.Program.KioskModeEnabled);
            }
            finally
            {
                // The settings are stored, so the next run starts from the same values.
                settings.ServerConnectionTimeoutSeconds.Apply(before);
                settings.KioskModeEnabled.Apply(kioskBefore);
            }
        }
    }

    public class SnapLayoutGridTests
    {
        /// <summary>
        /// Every box spans one cell, so only the count matters.
        /// </summary>
        static List<Size> Boxes(int count) => new List<Size>(System.Linq.Enumerable.Repeat(new Size(1, 1), count));

        [Fact]
        public void AViewsGridIsKeptWhileTheBoxesFitAndLeftWhenTheyDoNot()
        {
            Size area = new Size(1600, 900);

            // With 1 and 4 as the last two arguments, three boxes still fit and the 4 by 1 grid
            // comes back; five do not, so only a grid of at least five cells is required.
            Assert.Equal(new Size(4, 1), CSnapLayout.ChooseGrid(Boxes(3), area, 4.0 / 3.0, false, 1, 4));
            Size grown = CSnapLayout.ChooseGrid(Boxes(5), area, 4.0 / 3.0, false, 1, 4);
            Assert.True(grown.Width * grown.Height >= 5);
        }

        [Fact]
        public void TheGridGivingTheWidestVideoIsChosen()
        {
            // Four 4:3 boxes fill a wide area best side by side, a square one best two by two.
            Assert.Equal(new Size(4, 1), CSnapLayout.ChooseGrid(Boxes(4), new Size(4000, 750), 4.0 / 3.0, false, 0, 0));
            // In 1200 by 900, four across gives 300 by 900 cells holding 300 by 225 video, while
            // two by two gives 600 by 450 cells that 4:3 video fills exactly; in 4000 by 750, four
            // across gives 1000 by 750 cells, already 4:3.
            Assert.Equal(new Size(2, 2), CSnapLayout.ChooseGrid(Boxes(4), new Size(1200, 900), 4.0 / 3.0, false, 0, 0));
            Assert.Equal(new Size(3, 3), CSnapLayout.ChooseGrid(Boxes(5), new Size(4000, 750), 4.0 / 3.0, true, 0, 0));
        }

        [Fact]
        public void BoxesTakeTheFirstFreeCellsAndRowsAreAddedWhenFull()
        {
            Size grid = new Size(2, 1);
            // Traced: the 2-wide span fills row 0, the single box starts row 1, and the 3-wide
            // span, cut to 2, finds no room beside it and opens row 2, so the grid grows to 2 by
            // 3.
            var cells = CSnapLayout.PlaceBoxes(new List<Size> { new Size(2, 1), new Size(1, 1), new Size(3, 1) }, ref grid);

            Assert.Equal(new Rectangle(0, 0, 2, 1), cells[0]);
            Assert.Equal(new Rectangle(0, 1, 1, 1), cells[1]);
            // A span wider than the grid is cut to it and goes below.
            Assert.Equal(new Rectangle(0, 2, 2, 1), cells[2]);
            Assert.Equal(new Size(2, 3), grid);
        }
    }
}
