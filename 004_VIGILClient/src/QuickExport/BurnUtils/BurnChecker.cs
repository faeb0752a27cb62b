/*
 * Wraps a CCD_DVDBurner bound to one drive path, where the constructor selects the recorder and
 * the tray calls pass the same path again.
 */
using System.Windows.Forms;
using TelreRex;

namespace VIGILClient.QuickExport.BurnUtils
{
    class BurnChecker
    {
        private readonly string _drivePath;
        private readonly CCD_DVDBurner _buner = new CCD_DVDBurner();

        public BurnChecker(string drivePath)
        {
            _drivePath = drivePath;
            var path = _drivePath;
            _buner.SetRecorder(path);
        }

        /// <summary>
        /// Returns the negation of WaitForDisc, then pumps pending UI messages before returning.
        /// </summary>
        public bool WaitForDiscInsert()
        {
            var result = !_buner.WaitForDisc();
            Application.DoEvents();
            return result;
        }

        public long GetDiscFreeSpaceByteSize()
        {
            // The message pumps on both sides of the read let queued UI messages run around the
            // burner call.
            Application.DoEvents();
            // This reads free space from _buner, so the recorder set in the constructor applies.
            var bytes = _buner.FreeDiscSpace;
            Application.DoEvents();

            return bytes;
        }

        public void OpenTray()
        {
            Application.DoEvents();
            _buner.OpenTray(_drivePath);
        }

        public void CloseTray()
        {
            _buner.CloseTray(_drivePath);
        }
    }
}
