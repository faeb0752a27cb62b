/*
 * Estimates how much recorded video, audio and POS data an export covers and fits it onto
 * removable media by time range. CheckToServer must run first: it fetches the server's data index
 * for the export items and flattens video, audio and POS records into one list tagged by camera.
 * Every size and frame query then filters that list by time overlap. From it the class either
 * moves the export's start later so the newest data fills one medium, or cuts the range into
 * consecutive media, each found by a bisection over time and then a 2-second linear adjustment.
 * Results are cloned export items with adjusted times, wrapped in OneMediaData with byte and frame
 * totals.
 */
namespace VIGILClient.QuickExport;

using Vigil.Common;
using VIGILClient.QuickExport.Internal;
using Vigil.Log;

using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;


public class ExportSizeChecker
{
    /// <summary>
    /// Tolerance for both bisections: once the estimate is within 104,857,600 bytes of the free
    /// space, the search stops. It counts as a hit only when the estimate is under the free space;
    /// otherwise the 2-second stepping takes over.
    /// </summary>
    private const long ThresholdOfByteSize = 100 * 1024 * 1024; // 100 MB

    private static readonly ILogger MyLogger = LogService.GetLogger();

    /// <summary>
    /// The caller's list is kept by reference, and its first element supplies the start and end of
    /// the whole export.
    /// </summary>
    private readonly List<ExportItem> _exportItems;
    /// <summary>
    /// Filled only by CheckToServer; until then every size and frame total is zero. It holds one
    /// entry per data-index record and camera, so an audio or POS record shared by several cameras
    /// is counted once per camera.
    /// </summary>
    private readonly List<NormalizedDataSizeIndexRecord> _normalizedAddDataSizeIndexList = new ();

    public ExportSizeChecker(List<ExportItem> exportItems)
    {
        _exportItems = exportItems;
    }

    public void CheckToServer(Boolean showError)
    {
        var dataIndexFetcher = new ExportDataIndexFetcher(_exportItems);
        dataIndexFetcher.ExecuteQuery(showError);

        // Cleared after the query, so a repeated call replaces the earlier records rather than
        // adding to them.
        _normalizedAddDataSizeIndexList.Clear();

        dataIndexFetcher.VideoDataIndex.ForEach(elem => _normalizedAddDataSizeIndexList.Add(elem.ToNormalizedDataIndexRecord()));

        // Maps each audio channel to the cameras of the items that use it, with -1 marking an item
        // without audio. A channel used by two items yields both cameras.
        var audio2CamsLookup =
            _exportItems.Where(elem => !elem.AudioChannelNumber.Equals(-1)).ToLookup(elem => elem.AudioChannelNumber, elem => elem.CameraNumber);

        dataIndexFetcher.AudioDataIndex.ForEach(elem =>
        {
            var record = elem.ToNormalizedDataIndexRecord();

            // Indexing a lookup with an unknown key gives an empty sequence, so audio records for
            // channels that no item asked for are dropped.
            foreach (var camera in audio2CamsLookup[elem.ChannelNumber])
            {
                var cloneRecord = record;
                cloneRecord.CameraNumber = camera;
                _normalizedAddDataSizeIndexList.Add(cloneRecord);
            }
        });

        // POS data is matched on a "register:terminal" string key; for example, register 3 and
        // terminal 12 give "3:12". Only items with IncludePosData contribute.
        var posRegAndTerm2CamsLookup = _exportItems.Where(elem => elem.IncludePosData)
            .ToLookup(elem => $"{elem.POSRegister}:{elem.POSTerminal}", elem => elem.CameraNumber);

        dataIndexFetcher.PosDataIndex.ForEach(elem =>
        {
            var record = elem.ToNormalizedDataIndexRecord();

            foreach (var camera in posRegAndTerm2CamsLookup[$"{elem.RegisterNumber}:{elem.TerminalNumber}"])
            {
                var cloneRecord = record;
                cloneRecord.CameraNumber = camera;
                _normalizedAddDataSizeIndexList.Add(cloneRecord);
            }
        });
    }

    public long GetTotalExportByteSize()
    {
        return _normalizedAddDataSizeIndexList.Sum(elem => elem.ByteSize);
    }

    /// <summary>
    /// Uses the first item's start and end rather than the earliest record start, so records lying
    /// wholly outside that range are left out here although GetTotalExportByteSize includes them.
    /// </summary>
    public long GetTotalFramesCount()
    {
        return GetExportFramesCountInRange(GetOrginalExportStartTime(), GetOrginalExportEndTime());
    }

    /// <summary>
    /// Calculate the export items start time with the search method of half span, counting back from the end time. 
    /// The calculated start time will make export item have the same or little less data size than 
    /// insert media free byte size. 
    /// </summary>
    public OneMediaData CalculateTheExportItemFromEndTimeToFillMediaFreeSpace(long mediaFreeSpace)
    {
        var resultExportItems = new List<ExportItem>();

        var totalExportByteSize = GetTotalExportByteSize();

        // Everything fits, so the items are cloned unchanged and the search is skipped.
        if (totalExportByteSize <= mediaFreeSpace)
        {
            _exportItems.ForEach(elem => resultExportItems.Add(elem.Clone()));
            return new OneMediaData(resultExportItems, totalExportByteSize, 0)
            {
                Frames = GetTotalFramesCount(),
                DictExportItem2Frames = CreateItem2FramesDictionary(resultExportItems),
            };
        }

        // The new start is searched between the earliest record start and the original end; a
        // later start means less data.
        var searchingStartTimeResult = _normalizedAddDataSizeIndexList.Min(elem => elem.StartTime);
        var searchingEndtime = GetOrginalExportEndTime();
        var exportByteSizeDiff = totalExportByteSize - mediaFreeSpace;

        var isFoundtEndtime = false;

        var rightTime = GetOrginalExportEndTime();
        var leftTime = _normalizedAddDataSizeIndexList.Min(elem => elem.StartTime);

        MyLogger.Info("Start to calculate export end time");

        // Bisection on start time. Example: records span 0 to 1000 s with 10 GB in all and 4 GB
        // free; if 500 to 1000 s holds 5 GB, the difference is still positive, so left moves to
        // 501 s and the next probe is 750.5 s. Sizes change only when a record enters or leaves
        // the overlap, since whole records are counted.
        while (leftTime <= rightTime)
        {
            // Checked before any probe, so an initial excess no larger than the threshold skips
            // the bisection and goes straight to the stepping below.
            if (Math.Abs(exportByteSizeDiff) <= ThresholdOfByteSize)
            {
                isFoundtEndtime = exportByteSizeDiff < 0;
                break;
            }

            var diffMinutes = (rightTime - leftTime).TotalSeconds / 2 ;
            var searchTime = leftTime.AddSeconds(diffMinutes);

            searchingStartTimeResult = searchTime;
            totalExportByteSize = GetExportDataByteSizeInRange(searchingStartTimeResult, searchingEndtime);

            exportByteSizeDiff = totalExportByteSize - mediaFreeSpace;

            if (exportByteSizeDiff == 0)
            {
                isFoundtEndtime = true;
                break;
            }

            if (exportByteSizeDiff > 0)
            {
                leftTime = searchTime.AddSeconds(1);
            }
            else
            {
                rightTime = searchTime.AddSeconds(-1);
            }
            // Stops once the half-span is under one second, leaving the last probe as the result.
            if (diffMinutes < 1) break; //We are very close to the result.
        }

        // Adjust if not found the start time of which data size is exact less than media free byte size.
        if (!isFoundtEndtime)
        {
            // The last probe is still too big, so the start moves forward 2 seconds at a time
            // until the data is strictly below the free space or the start reaches the end.
            if (exportByteSizeDiff > 0)
            {
                while (searchingStartTimeResult < searchingEndtime)
                {
                    searchingStartTimeResult = searchingStartTimeResult.AddSeconds(2);

                    totalExportByteSize = GetExportDataByteSizeInRange(searchingStartTimeResult, searchingEndtime);

                    if (totalExportByteSize < mediaFreeSpace)
                    {
                        isFoundtEndtime = true;

                        break;
                    }
                }
            }
            else
            {
                // A probe under the free space is accepted even if it leaves more than the
                // threshold unused.
                isFoundtEndtime = true;
            }
        }

        MyLogger.Info("End to calculate export end time");

        // Only StartTime changes; each clone keeps its original EndTime.
        _exportItems.ForEach(elem =>
        {
            var cloneElem = elem.Clone();
            cloneElem.StartTime = searchingStartTimeResult;

            resultExportItems.Add(cloneElem);
        });

        // The byte size is the last one computed, which belongs to the returned start time.
        return new OneMediaData(resultExportItems, totalExportByteSize, index:0)
        {
            Frames = GetExportFramesCountInRange(searchingStartTimeResult, searchingEndtime),
            DictExportItem2Frames = CreateItem2FramesDictionary(resultExportItems)
        };
    }

    public List<OneMediaData> SplitExportDataToMedias(long oneMediaFreeByteSize)
    {
        var retval = new List<OneMediaData>();

        var totalExportByteSize = GetTotalExportByteSize();

        if (totalExportByteSize <= oneMediaFreeByteSize)
        {
            var oneMediaResultExportItems = new List<ExportItem>();
            _exportItems.ForEach(elem => oneMediaResultExportItems.Add(elem.Clone()));

            var onMediaData = new OneMediaData(oneMediaResultExportItems, totalExportByteSize, index:0)
            {
                Frames = GetTotalFramesCount(),
                DictExportItem2Frames = CreateItem2FramesDictionary(oneMediaResultExportItems)
            };

            retval.Add(onMediaData);
        }
        else
        {
            int index = 0;
            var nextMediaStartTime = GetOrginalExportStartTime();

            MyLogger.Info("Start to split export data to medias.");

            // Each medium starts where the previous one ended. GetOneMediaFromStartTime returns an
            // end later than its start, so the loop advances and stops at the original end.
            // Because range queries include both ends, a record straddling a boundary counts
            // toward both media.
            while (nextMediaStartTime < GetOrginalExportEndTime())
            {
                var (resultExportItems, searchingEndtimeResult, exportByteSize) = GetOneMediaFromStartTime(nextMediaStartTime, oneMediaFreeByteSize);

                var onMediaData = new OneMediaData(resultExportItems, exportByteSize, index)
                {
                    Frames = GetExportFramesCountInRange(nextMediaStartTime, searchingEndtimeResult),
                    DictExportItem2Frames = CreateItem2FramesDictionary(resultExportItems)
                };

                retval.Add(onMediaData);
                
                index += 1;
                nextMediaStartTime = searchingEndtimeResult;
            }

            MyLogger.Info("End to split export data to medias.");
        }

        return retval;
    }

    /// <summary>
    /// Together with GetNextMediaData, this lets a caller produce media one at a time by passing
    /// the previous medium's end as the next start, as SplitExportDataToMedias does internally.
    /// </summary>
    public bool HasNextMedia(DateTime nextMediaStartTime)
    {
        return nextMediaStartTime < GetOrginalExportEndTime();
    }

    /// <param name="nextMediaNumber">The first No.</param>
    public OneMediaData GetNextMediaData(DateTime startTime, long oneMediaFreeByteSize, int nextMediaNumber)
    {
        var (resultExportItems, searchingEndtimeResult, exportByteSize) = GetOneMediaFromStartTime(startTime, oneMediaFreeByteSize);

        return new OneMediaData(resultExportItems, exportByteSize, nextMediaNumber)
        {
            Frames = GetExportFramesCountInRange(startTime, searchingEndtimeResult),
            DictExportItem2Frames = CreateItem2FramesDictionary(resultExportItems)
        };
    }

    /// <summary>
    /// Runs the whole split, with all its searches, only to count the result.
    /// </summary>
    public int GetMediaCount(long oneMediaFreeByteSize)
    {
        var medias = SplitExportDataToMedias(oneMediaFreeByteSize);
        return medias.Count;
    }

    /// <summary>
    /// Finds how far past starttime one medium can reach. It mirrors the start-time search: a
    /// positive difference pulls the right bound earlier, a negative one pushes the left bound
    /// later, and the stepping walks the end backwards.
    /// </summary>
    private Tuple<List<ExportItem>, DateTime, long> GetOneMediaFromStartTime(DateTime starttime, long oneMediaFreeByteSize)
    {
        var resultExportItems = new List<ExportItem>();
        var searchingEndtimeResult = GetOrginalExportEndTime();

        var totalExportByteSize = GetExportDataByteSizeInRange(starttime, searchingEndtimeResult);

        if (totalExportByteSize <= oneMediaFreeByteSize)
        {
            _exportItems.ForEach(elem =>
            {
                var cloneElem = elem.Clone();
                cloneElem.StartTime = starttime;
                cloneElem.EndTime = searchingEndtimeResult;

                resultExportItems.Add(cloneElem);
            });

            return Tuple.Create(resultExportItems, searchingEndtimeResult, totalExportByteSize);
        }
        else 
        {
            var exportByteSizeDiff = totalExportByteSize - oneMediaFreeByteSize;

            var isFoundtEndtime = false;

            var leftTime = starttime;
            var rightTime = searchingEndtimeResult;

            while (leftTime <= rightTime)
            {
                if (Math.Abs(exportByteSizeDiff) <= ThresholdOfByteSize)
                {
                    isFoundtEndtime = exportByteSizeDiff < 0;
                    break;
                }

                var diffMinutes = (rightTime - leftTime).TotalSeconds / 2;
                var searchTime = leftTime.AddSeconds(diffMinutes);

                searchingEndtimeResult = searchTime;
                totalExportByteSize = GetExportDataByteSizeInRange(starttime, searchingEndtimeResult);

                exportByteSizeDiff = totalExportByteSize - oneMediaFreeByteSize;

                if (exportByteSizeDiff == 0)
                {
                    isFoundtEndtime = true;
                    break;
                }

                if (exportByteSizeDiff > 0)
                {
                    rightTime = searchTime.AddSeconds(-1);
                }
                else
                {
                    leftTime = searchTime.AddSeconds(1);
                }

                if (diffMinutes < 1) break; //We are in very close to result.
            }

            // Adjust if not found the end time of which data size is exact less than media free byte size.
            if (!isFoundtEndtime)
            {
                if (exportByteSizeDiff > 0)
                {
                    // Moves the end back 2 seconds per step until the data is strictly below the
                    // free space or the end is no longer after the start.
                    while (searchingEndtimeResult > starttime)
                    {
                        searchingEndtimeResult = searchingEndtimeResult.AddSeconds(-2);

                        totalExportByteSize = GetExportDataByteSizeInRange(starttime, searchingEndtimeResult);

                        if (totalExportByteSize < oneMediaFreeByteSize)
                        {
                            isFoundtEndtime = true;

                            break;
                        }
                    }
                }
                else
                {
                    isFoundtEndtime = true;
                }
            }

            // A record larger than one medium still gets a medium of its own, so the end stays after the start.
            if (searchingEndtimeResult <= starttime)
            {
                // Example: with a start of 10:00, records ending 10:05 and 10:20, and an original
                // end of 11:00, the end becomes 10:05. Appending the original end keeps Min from
                // failing on an empty sequence and caps the result.
                searchingEndtimeResult = _normalizedAddDataSizeIndexList.Where(elem => elem.EndTime > starttime)
                    .Select(elem => elem.EndTime).Append(GetOrginalExportEndTime()).Min();
                totalExportByteSize = GetExportDataByteSizeInRange(starttime, searchingEndtimeResult);
            }

            _exportItems.ForEach(elem =>
            {
                var cloneElem = elem.Clone();
                cloneElem.StartTime = starttime;
                cloneElem.EndTime = searchingEndtimeResult;

                resultExportItems.Add(cloneElem);
            });

            return Tuple.Create(resultExportItems, searchingEndtimeResult, totalExportByteSize);
        }
    }

    /// <summary>
    /// The overlap test is inclusive at both ends: a record counts wholly if it touches the range
    /// at all, with no share by time. For example, a 2 GB record from 10:00 to 10:10 adds its full
    /// 2 GB to a range from 10:09 to 10:30.
    /// </summary>
    public long GetExportDataByteSizeInRange(DateTime starttime, DateTime endtime)
    {
        return _normalizedAddDataSizeIndexList.Where(elem => elem.StartTime <= endtime && elem.EndTime >= starttime)
            .Sum(elem => elem.ByteSize);
    }

    public long GetExportFramesCountInRange(DateTime starttime, DateTime endtime)
    {
        return _normalizedAddDataSizeIndexList.Where(elem => elem.StartTime <= endtime && elem.EndTime >= starttime)
            .Sum(elem => elem.Frames);
    }

    /// <summary>
    /// Same overlap rule, limited to one camera; audio and POS records count under every camera
    /// they were copied to.
    /// </summary>
    public long GetCameraExportFramesCountInRange(int cameraNumber, DateTime starttime, DateTime endtime)
    {
        return _normalizedAddDataSizeIndexList.Where(elem => 
                elem.CameraNumber == cameraNumber && elem.StartTime <= endtime && elem.EndTime >= starttime)
            .Sum(elem => elem.Frames);
    }

    /// <summary>
    /// Keyed by the item objects, each measured over its own start and end, so the cloned,
    /// time-adjusted items are what get counted. The indexer overwrites a repeated key rather than
    /// throwing.
    /// </summary>
    private Dictionary<ExportItem, long> CreateItem2FramesDictionary(List<ExportItem> items)
    {
        Dictionary<ExportItem, long> retval = new Dictionary<ExportItem, long>();
        items.ForEach(item => retval[item] = GetCameraExportFramesCountInRange(item.CameraNumber, item.StartTime, item.EndTime));
        return retval;
    }

    /// <summary>
    /// The first item alone defines the export range, and an empty item list throws here.
    /// </summary>
    private DateTime GetOrginalExportStartTime()
    {
        return _exportItems[0].StartTime;
    }

    private DateTime GetOrginalExportEndTime()
    {
        return _exportItems[0].EndTime;
    }
}
