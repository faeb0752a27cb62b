/*
 * Exposes disc-burning operations to the rest of the program by forwarding each call to a private
 * VigilBurner, which sends it as a request to a separate burner process. Methods that take
 * CDestination objects first turn each one into a BurnItem inside a fresh BurnRequest, using
 * TempFilename as the source and FileName as the destination. Status values such as
 * RecordersAreAvailable are properties, so each read makes its own round trip to the burner and
 * yields false or 0 when that fails.
 */
using System.Collections.Generic;

namespace TelreRex
{
    public class CCD_DVDBurner
    {
        /// <summary>
        /// Created once per instance; its constructor starts the burner executable when no process
        /// of that name is running.
        /// </summary>
        private readonly VigilBurner burner;

        public delegate void BurnStatusHandler(string sStatus, int nProgress);

        /// <summary>
        /// The burner's status of a request just sent, as it answers it; its reply holds no
        /// progress figure.
        /// </summary>
        public event BurnStatusHandler BurnStatus;

        public CCD_DVDBurner()
        {
            burner = new VigilBurner();
        }

        public bool RecordersAreAvailable => burner.GetRecordersAreAvailable();

        public bool Cancelled => burner.GetCancelled();

        public long FreeDiscSpace => burner.GetFreeDiscSpace();

        public bool IsInsertedMidea => burner.IsInsertedMidea();

        public bool IsWriteableCDDVD => burner.IsWriteableCDDVD();

        public bool IsRewriteableCDDVD => burner.IsRewriteableCDDVD();

        public void Burn(List<CDestination> colDest)
        {
            // Every request built in this class sets this flag, but only the one passed to
            // ExecuteBurnRequest sends it to the burner; InitalizeAndBurn and
            // SetDestinationAndFile send their items without it.
            var burnRequest = new BurnRequest() { DeleteSourceFilesOnCompletion = true };
            foreach (var dest in colDest)
            {
                burnRequest.BurnItems.Add(new BurnItem() { SourceFile = dest.TempFilename, DestinationFile = dest.FileName });
            }
            // The boolean result is not checked, so the status query below runs whether or not the
            // burner accepted the request.
            burner.ExecuteBurnRequest(burnRequest);
            ReportStatus(burnRequest);
        }

        private void ReportStatus(BurnRequest burnRequest)
        {
            // UpdateStatus fills CurrentStatus from the reply only when the burner answers OK; on
            // any other outcome no event is raised.
            if (burner.UpdateStatus(burnRequest))
            {
                BurnStatus?.Invoke(burnRequest.CurrentStatus, 0);
            }
        }

        public void Burn()
        {
            var burnRequest = new BurnRequest() { DeleteSourceFilesOnCompletion = true };
            burner.ExecuteBurnRequest(burnRequest);
        }

        public void CancelBurn()
        {
            burner.CancelBurn();
        }

        /// <summary>
        /// Each flag is sent as its True/False text along with the numbered items; returns true
        /// only when the burner's Result is OK, and false on any failure or exception.
        /// </summary>
        public bool InitalizeAndBurn(List<CDestination> colDest, string sDrivePath, bool quietMode, bool isNonBlockingMode,
            bool hasDonnotOpenTray, bool donnotOpenTray, bool hasBurningDisplayDiscNumber, int burningDisplayDiscNumber, bool hasNTSC, bool isNTSC)
        {
            var burnRequest = new BurnRequest() { DeleteSourceFilesOnCompletion = true };
            foreach (var dest in colDest)
            {
                burnRequest.BurnItems.Add(new BurnItem() { SourceFile = dest.TempFilename, DestinationFile = dest.FileName });
            }

            return burner.InitalizeAndBurn(burnRequest, sDrivePath, quietMode, isNonBlockingMode, hasDonnotOpenTray, donnotOpenTray,
                hasBurningDisplayDiscNumber, burningDisplayDiscNumber, hasNTSC, isNTSC);
        }

        public void DeleteInputFilesAfterBurn()
        {
            burner.DeleteInputFilesAfterBurn();
        }

        public void SetRecorder(string path)
        {
            burner.SetRecorder(path);
        }

        public void CloseTray(string path)
        {
            burner.CloseTray(path);
        }

        public void OpenTray(string path)
        {
            burner.OpenTray(path);
        }

        public bool WaitForDisc()
        {
            return burner.WaitForDisc();
        }

        public void SetDestinationAndFile(CDestination oDest)
        {
            var burnRequest = new BurnRequest() { DeleteSourceFilesOnCompletion = true };
            burnRequest.BurnItems.Add(new BurnItem() { SourceFile = oDest.TempFilename, DestinationFile = oDest.FileName });

            burner.SetDestinationAndFile(burnRequest);
        }

        public bool IsDriveARecorder(string path)
        {
            return burner.IsDriveARecorder(path);
        }
    }
}
