using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Garbenia.API;
using Vigil.Localization;

namespace VIGILClient.Garbenia
{
    /// <summary>
    /// Helper class that implements IDataDisplay for EventViewer for Garbenia events.
    /// </summary>
    internal class GarbeniaDataDisplay : IDataDisplay
    {
        private readonly CServer              server;
        private readonly IList<EventInfo>     data;
        /// <summary>
        /// The list is held by reference, so later changes by the caller show in the rows.
        /// </summary>
        public GarbeniaDataDisplay(CServer server, IList<EventInfo> data)
        {
            this.server = server;
            this.data   = data;
        }

        #region IDataDisplay Members
        int IDataDisplay.RowCount
        {
            get { return data.Count; }
        }

        List<string> IDataDisplay.GetRowText(int rowIndex)
        {
            List<string> texts = new List<string>();
            // A negative rowIndex asks for the column headers: timestamp, person and event.
            if(rowIndex < 0)
            {
                texts.Add( Languages.GetLanString("IDS_TIMESTAMP", false) );
                texts.Add( Languages.GetLanString("IDS_GARBENIA_PERSON", false) );
                texts.Add( Languages.GetLanString("IDS_GARBENIA_EVENT", false) );
            }
            else if(rowIndex < data.Count)
            {
                // Shown in server-local time. For example, with a bias of -300, 15:00 UTC displays
                // as 10:00.
                texts.Add( data[rowIndex].CreatedUTC.AddMinutes(server.TimeZoneBiasMinutes).ToString() );
                texts.Add( data[rowIndex].Who );
                texts.Add( data[rowIndex].Reason );
            }
            return texts;
        }

        DateTime IDataDisplay.GetItemTimestamp(int rowIndex)
        {
            // this function must return the correct time stamp (DateTime)
            // from data at location rowIndex so that it can seek the
            // appropriate item when the user requests it
            if( (rowIndex >= 0) && (rowIndex < data.Count))
            {
                return data[rowIndex].CreatedUTC.AddMinutes(server.TimeZoneBiasMinutes);
            }
            // MinValue marks an index outside the list.
            return DateTime.MinValue;
        }

        int IDataDisplay.FindItem(string targetDateString, ref int outFirstOccurrence,
                                  ref int outLastOccurrence, ref bool isReversedList,
                                  ref bool isFavourResultLessThanTarget)
        {
            // this function must find and return the target item in
            // data that matches the user requested date using targetDate

            // convert the target time to GMT
            DateTime targetDateTime;
            // Returns 0 and leaves the out positions unchanged when the text cannot be parsed.
            if(!DateTime.TryParse(targetDateString, out targetDateTime))
            {
                return 0;
            }
            // Takes the bias back off, so the target is compared in the same UTC terms as
            // CreatedUTC.
            targetDateString = CGlobals.FormatDateTime( targetDateTime.AddMinutes(-server.TimeZoneBiasMinutes),
                                                        true);

            bool foundFirst = false;
            bool foundLast  = false;
            // The reversed scan uses a copy. Positions are mapped back to the original order
            // below.
            IList<EventInfo> itemsToUse = (isReversedList) ? data.Reverse().ToList() : data;
            for(int i = 0; i < itemsToUse.Count; i++)
            {
                // convert time to string format for comparison
                string currentItemTimeString = CGlobals.FormatDateTime( itemsToUse[i].CreatedUTC,
                                                                        true);

                // try to find the 'specific' entry the user has requested
                // and record the position from the start and end of the file

                // find the first entry based on current rough date string
                if(!foundFirst)
                {
                    if(currentItemTimeString == targetDateString)
                    {
                        outFirstOccurrence = i;
                        foundFirst = true;
                    }

                    // the exact matching time is not available
                    else if(currentItemTimeString.CompareTo(targetDateString) < 0)
                    {
                        // continually save the result smaller than target
                        outFirstOccurrence = i;
                    }
                    else
                    {
                        // find the smallest one bigger than target
                        if(!isFavourResultLessThanTarget)
                        {
                            outFirstOccurrence = i;
                        }

                        // finished the search for the nearest result
                        foundFirst = true;
                    }
                }
                // find the next available entry based on this date string
                if(!foundLast)
                {
                    // The last position runs through every item at or before the target, so it
                    // ends after any run of equal times.
                    if(currentItemTimeString.CompareTo(targetDateString) <= 0)
                    {
                        outLastOccurrence = i;
                    }
                    else
                    {
                        // find the smallest one bigger than target
                        if(!isFavourResultLessThanTarget)
                        {
                            outLastOccurrence = i;
                        }

                        // finished the search for the nearest result
                        foundLast = true;
                    }
                }
            }

            // translate the position if the list is really reversed
            if(isReversedList)
            {
                // For example, with 10 items, reversed index 2 maps back to 7.
                outFirstOccurrence = itemsToUse.Count - 1 - outFirstOccurrence;
                outLastOccurrence  = itemsToUse.Count - 1 - outLastOccurrence;
            }

            // return the middle result
            return (outFirstOccurrence + outLastOccurrence) / 2;
        }

        void IDataDisplay.CueItem(string targetDate)
        {
            // this function is called when the user search is triggered,
            // the specific action can be performed to scroll the item id display
            // to the appropriate entry on screen
        }

        /// <summary>
        /// Returns 0 for every column.
        /// </summary>
        int IDataDisplay.GetDefaultColumnWidth(int nColumn)
        {
            return 0;
        }
        #endregion IDataDisplay Members
    }
}
