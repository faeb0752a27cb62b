/*
 * Checks how searches are set up and how their replies become results. Quick retrieve offers
 * intervals in minutes, where 0 means the current day, and turns one into a from/to range ending
 * now. ProcessSearch folds a reply's rows into one CSearchParameters per camera. CCustomSearch
 * holds a saved search: its times of day become a range on the current day, its point-of-sale
 * fields become POS search parameters, and a list of searches is written to and read from a file
 * with SaveAll and LoadAll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ATLPARSERLib;
using VIGILClient.Search;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Playback
{
    public class SearchTests
    {
        /// <summary>
        /// Field and record separators for the fake replies that Reply builds.
        /// </summary>
        const char Rec = (char)5, Fld = (char)4;

        /// <summary>
        /// Builds a reply from rows, joining each row's fields with Fld and ending each row with
        /// Rec; the first row holds the field names.
        /// </summary>
        static Parser Reply(params string[][] rows)
        {
            var parser = new Parser();
            CClientServer.ChunkParsData(ref parser, string.Concat(rows.Select(r => string.Join(Fld.ToString(), r) + Rec)));
            return parser;
        }

        [Fact]
        public void QuickRetrieveOffersTheCurrentDayFirstAndShortIntervalsOnlyWhenAskedFor()
        {
            List<int> standard = CSearch.GetQuickRetrieveIntervals(false);
            List<int> withShort = CSearch.GetQuickRetrieveIntervals(true);

            Assert.Equal(0, standard[0]);
            Assert.DoesNotContain(standard, m => m > 0 && m < 60);
            Assert.Equal(0, withShort[0]);
            // Asking for short intervals adds exactly 5, 10, 15 and 30 minutes, in that order, and
            // leaves the hour-and-longer choices the same as without them.
            Assert.Equal(new[] { 5, 10, 15, 30 }, withShort.Where(m => m > 0 && m < 60));
            Assert.Equal(standard.Where(m => m >= 60), withShort.Where(m => m >= 60));
        }

        [Fact]
        public void QuickRetrieveRangeEndsNowAndStartsAtMidnightForTheCurrentDay()
        {
            var now = new DateTime(2024, 3, 5, 14, 20, 0);

            CSearch.GetQuickRetrieveRange(0, now, out DateTime from, out DateTime to);
            Assert.Equal(new DateTime(2024, 3, 5), from);
            Assert.Equal(now, to);

            // Four hours is 240 minutes, so from 14:20 the range starts at 10:20.
            CSearch.GetQuickRetrieveRange(4 * 60, now, out from, out to);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 0), from);
            Assert.Equal(now, to);
        }

        [Fact]
        public void DetailedSearchMergesEachCamerasRowsIntoOneResult()
        {
            var server = new VigilServer();
            Parser reply = Reply(
                new[] { "CameraNumber", "CameraName", "StartTime", "EndTime" },
                new[] { "0", "Door", "2024-03-05 10:00:00", "2024-03-05 10:30:00" },
                new[] { "0", "Door", "2024-03-05 09:00:00", "2024-03-05 10:10:00" },
                new[] { "0", "Door", "2024-03-05 11:00:00", "2024-03-05 11:45:00" },
                new[] { "2", "Yard", "2024-03-05 12:00:00", "2024-03-05 12:05:00" });

            // Mode 2 with the last flag set; the mode comes back on each result.
            Dictionary<int, CSearchParameters> results = CSearch.ProcessSearch(2, ref reply, server, false, true);

            // Keyed by camera number + 1.
            Assert.Equal(new[] { 1, 3 }, results.Keys.OrderBy(k => k));
            CSearchParameters door = results[1];
            // The result's name only has to end with the camera name.
            Assert.EndsWith("Door", door.CameraName);
            // The door's rows arrive out of order and with a gap from 10:30 to 11:00, yet the
            // result runs from the earliest start, 09:00, to the latest end, 11:45.
            Assert.Equal("2024-03-05 09:00:00", door.ActualStartTime);
            Assert.Equal("2024-03-05 11:45:00", door.ActualEndTime);
            Assert.Equal(2, door.Mode);
            Assert.Same(server, door.Server);
            Assert.Equal("2024-03-05 12:05:00", results[3].ActualEndTime);
        }

        [Fact]
        public void PlainSearchKeepsOnlyRowsWithACameraName()
        {
            Parser reply = Reply(
                new[] { "CameraNumber", "CameraName", "StartTime", "EndTime" },
                new[] { "1", "Lobby", "2024-03-05 10:00:00", "2024-03-05 10:30:00" },
                new[] { "4", "", "2024-03-05 10:00:00", "2024-03-05 10:30:00" });

            // Camera 4 has an empty name and is dropped; camera 1 stays, keyed 2.
            Dictionary<int, CSearchParameters> results = CSearch.ProcessSearch(0, ref reply, new VigilServer(), false);

            Assert.Equal(new[] { 2 }, results.Keys);
            Assert.Equal(1, results[2].CameraNumber);
        }

        [Fact]
        public void CustomSearchRunsOnTodayAndOvernightRangesStartTheDayBefore()
        {
            var now = new DateTime(2024, 3, 5, 14, 0, 0);
            // Only the time of day of StartTime and EndTime counts; the 2000-01-01 date gives way
            // to the day of now.
            var daytime = new CCustomSearch { StartTime = new DateTime(2000, 1, 1, 8, 0, 0), EndTime = new DateTime(2000, 1, 1, 17, 30, 0) };
            var overnight = new CCustomSearch { StartTime = new DateTime(2000, 1, 1, 22, 0, 0), EndTime = new DateTime(2000, 1, 1, 6, 0, 0) };

            daytime.GetSearchRange(now, out DateTime from, out DateTime to);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), from);
            Assert.Equal(new DateTime(2024, 3, 5, 17, 30, 0), to);

            // The end, 06:00, is earlier than the start, 22:00, so the range begins the evening
            // before and ends this morning.
            overnight.GetSearchRange(now, out from, out to);
            Assert.Equal(new DateTime(2024, 3, 4, 22, 0, 0), from);
            Assert.Equal(new DateTime(2024, 3, 5, 6, 0, 0), to);
        }

        [Fact]
        public void CustomSearchDataCriteriaBecomeThePointOfSaleSearch()
        {
            var search = new CCustomSearch
            {
                POSReceiptNum = "1234",
                POSRegister = "2",
                POSValue = "5.00",
                POSValueMax = "9.50",
                POSCompare = (int)CGlobals.EnumPriceCompareType.eBetween,
                POSAndOr = "AND"
            };

            // Each POS field is carried over as text, and a POSAndOr of AND leaves ORSearch false.
            var pos = search.GetPOSSearchParameters();

            Assert.Equal("1234", pos.ReceiptNo);
            Assert.Equal("2", pos.RegisterNo);
            Assert.Equal("5.00", pos.MinValue);
            Assert.Equal("9.50", pos.MaxValue);
            Assert.Equal(CGlobals.EnumPriceCompareType.eBetween, pos.PriceCompareType);
            Assert.False(pos.ORSearch);
            // A search saved before the and/or choice existed reads back "OR".
            Assert.True(new CCustomSearch { POSAndOr = "OR" }.GetPOSSearchParameters().ORSearch);
        }

        [Fact]
        public void SavedCustomSearchesReadBackInOrderAndADeletedOneIsGone()
        {
            // A unique temp file for each run, deleted in the finally block.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
            try
            {
                var door = new CCustomSearch { Description = "Door", ServerGUID = "{A}", AllCams = false, StartTime = new DateTime(2000, 1, 1, 8, 0, 0) };
                // Cameras 0 and 7 are marked, and GetCameraNumbers is expected to return them
                // after the round trip.
                door.SetCamerastatus(0, true);
                door.SetCamerastatus(7, true);
                var yard = new CCustomSearch { Description = "Yard", ServerGUID = "{B}", AllCams = true, POSEnabled = true, POSItem = "milk" };
                var all = new List<CCustomSearch> { door, yard };
                // Both searches are written in list order, and LoadAll is expected to return them
                // in that same order.
                CCustomSearch.SaveAll(file, all);

                List<CCustomSearch> loaded = CCustomSearch.LoadAll(file);
                Assert.Equal(new[] { "Door", "Yard" }, loaded.Select(s => s.Description));
                Assert.Equal(new[] { 0, 7 }, loaded[0].GetCameraNumbers());
                Assert.False(loaded[0].AllCams);
                Assert.Equal(8, loaded[0].StartTime.Hour);
                Assert.True(loaded[1].POSEnabled);
                Assert.Equal("milk", loaded[1].POSItem);

                all.RemoveAt(0);
                // Deleting is done by saving the shorter list over the same file, after which
                // nothing of the removed search remains.
                CCustomSearch.SaveAll(file, all);
                loaded = CCustomSearch.LoadAll(file);
                Assert.Equal(new[] { "Yard" }, loaded.Select(s => s.Description));
                Assert.Equal("{B}", loaded[0].ServerGUID);
                // Yard had AllCams set and no camera marked, so its camera list comes back empty.
                Assert.Empty(loaded[0].GetCameraNumbers());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
