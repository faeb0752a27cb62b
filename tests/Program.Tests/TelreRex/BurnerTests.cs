using System.Collections.Generic;
using TelreRex;
using Xunit;

namespace Program.Tests.TelreRex
{
    public class BurnerTests
    {
        /// <summary>
        /// The burner program is not installed here, so every request fails; each one is logged
        /// and answered "no" instead of throwing into the export.
        /// </summary>
        [Fact]
        public void UnreachableBurnerAnswersNoInsteadOfThrowing()
        {
            var burner = new CCD_DVDBurner();
            var dest = new CDestination { TempFilename = "/tmp/a.avi", FileName = "a.avi" };

            Assert.False(burner.RecordersAreAvailable);
            Assert.Equal(0, burner.FreeDiscSpace);
            Assert.False(burner.InitalizeAndBurn(new List<CDestination> { dest }, "E:\\", true, true, false, false, false, 0, false, false));
            Assert.False(burner.WaitForDisc());
            burner.CancelBurn();
        }
    }
}
