/*
 * Asks the selected DVR for a size index of the media that a set of export items would cover, and
 * keeps the answer as three lists of video, audio and POS records. ExecuteQuery drives the work.
 * It builds one request from the items, sends it over the smart search port, and checks that the
 * reply echoes the same command. It then reads three embedded record sets from that one parser.
 * The field-name dictionaries tie each record property to the response field of the same name, and
 * the three public lists stay empty until a query succeeds.
 */
namespace VIGILClient.QuickExport.Internal;
using System;
using System.Linq;
using ATLPARSERLib;
using ATLREQUESTLib;
using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.Common;
using Vigil.Log;
using VIGILClient.COMWrapper;
using Vigil.Utils;

internal class ExportDataIndexFetcher
{
    #region var
    /// <summary>
    /// Joins multiple values inside one request parameter, e.g. cameras 1, 4 and 7 go out as
    /// "1,4,7".
    /// </summary>
    private const string REQUEST_PARAM_DELIMITER    = ",";
    private const string REQUEST_PARAM_STARTTIME    = "StartTime";
    private const string REQUEST_PARAM_ENDTIME      = "EndTime";
    private const string REQUEST_PARAM_CAMREAS      = "Cameras";
    private const string REQUEST_PARAM_AUDIOS       = "Audios"; //separeted by comma
    private const string REQUEST_PARAM_POS          = "POSRegTermMap"; //separeted by comma
    private const string REQUEST_PARAM_POSSCANINTERVALMIN = "POSScanIntervalMin";

    #region Video Data index
    /// <summary>
    /// Keys for DictVideoIndexFiled2Name; the class uses them only for dictionary lookups, never
    /// for their numeric values.
    /// </summary>
    private enum VideoDataIndexFieldId
    {
        CameraNumber = 0,
        StartTime = 1,
        EndTime = 2,
        Frames = 3,
        ByteSize = 4
    }

    /// <summary>
    /// Maps each video field to its response field name through nameof, so the name read from the
    /// reply equals the VideoDataIndexRecord property name; renaming that property changes which
    /// field is looked up.
    /// </summary>
    private static readonly Dictionary<VideoDataIndexFieldId, string> DictVideoIndexFiled2Name = new Dictionary<VideoDataIndexFieldId, string>()
    {
        { VideoDataIndexFieldId.CameraNumber, nameof(VideoDataIndexRecord.CameraNumber) },
        { VideoDataIndexFieldId.StartTime, nameof(VideoDataIndexRecord.StartTime) },
        { VideoDataIndexFieldId.EndTime, nameof(VideoDataIndexRecord.EndTime) },
        { VideoDataIndexFieldId.Frames, nameof(VideoDataIndexRecord.Frames) },
        { VideoDataIndexFieldId.ByteSize, nameof(VideoDataIndexRecord.ByteSize) },
    };
    #endregion


    #region Audio Data Index
    private enum AudioDataIndexFieldId
    {
        ChannelNumber = 0,
        StartTime = 1,
        EndTime = 2,
        Frames = 3,
        ByteSize = 4
    }

    /// <summary>
    /// Same scheme as the video map, with AudioDataIndexRecord property names used as response
    /// field names.
    /// </summary>
    private static readonly Dictionary<AudioDataIndexFieldId, string> DictAudioIndexFiled2Name = new Dictionary<AudioDataIndexFieldId, string>()
    {
        { AudioDataIndexFieldId.ChannelNumber, nameof(AudioDataIndexRecord.ChannelNumber) },
        { AudioDataIndexFieldId.StartTime, nameof(AudioDataIndexRecord.StartTime) },
        { AudioDataIndexFieldId.EndTime, nameof(AudioDataIndexRecord.EndTime) },
        { AudioDataIndexFieldId.Frames, nameof(AudioDataIndexRecord.Frames) },
        { AudioDataIndexFieldId.ByteSize, nameof(AudioDataIndexRecord.ByteSize) },
    };
    #endregion

    #region Pos Data Index
    private enum PosDataIndexFieldId
    {
        RegisterNumber = 0,
        TerminalNumber = 1,
        StartTime = 2,
        EndTime = 3,
        Count = 4
    }

    /// <summary>
    /// Count is a literal because PosDataIndexRecord has no Count property; ParsePosIndex turns
    /// this field into an estimated ByteSize.
    /// </summary>
    private static readonly Dictionary<PosDataIndexFieldId, string> DictPosIndexFiled2Name = new Dictionary<PosDataIndexFieldId, string>()
    {
        { PosDataIndexFieldId.RegisterNumber, nameof(PosDataIndexRecord.RegisterNumber) },
        { PosDataIndexFieldId.TerminalNumber, nameof(PosDataIndexRecord.TerminalNumber) },
        { PosDataIndexFieldId.StartTime, nameof(PosDataIndexRecord.StartTime) },
        { PosDataIndexFieldId.EndTime, nameof(PosDataIndexRecord.EndTime) },
        { PosDataIndexFieldId.Count, "Count" },
    };
    #endregion


    /// <summary>
    /// Filled by ExecuteQuery, which replaces each list with a new one rather than appending to it;
    /// if a query throws, the previous lists stay in place.
    /// </summary>
    public List<VideoDataIndexRecord>   VideoDataIndex { get; private set; }
    public List<AudioDataIndexRecord>   AudioDataIndex { get; private set; }
    public List<PosDataIndexRecord>     PosDataIndex { get; private set; }



    /// <summary>
    /// Names of the embedded record sets in the reply; a missing record set yields an empty list,
    /// not an error.
    /// </summary>
    private const string RESPONSE_VIDEORECORDSET = "VideoRecordSet";
    private const string RESPONSE_AUDIORECORDSET = "AuidoRecordSet";
    private const string RESPONSE_POSSCANRESULTRECORDSET = "POSScanResultRecordSet";

    private static readonly ILogger _myLogger = LogService.GetLogger();
    /// <summary>
    /// Read but never changed by the request builders; the list is held by reference, so changes
    /// the caller makes before ExecuteQuery show up in the request.
    /// </summary>
    private readonly List<ExportItem>    _exportItems;
    #endregion


    public ExportDataIndexFetcher(List<ExportItem> exportItems)
    {
        _exportItems = exportItems;
        VideoDataIndex = [];
        AudioDataIndex = [];
        PosDataIndex = [];
    }


    /// <summary>
    /// The steps must run in this order: the request is sent and validated first, because all three
    /// parse methods read from the parser that GetResponse fills. Socket failures and a mismatched
    /// reply command surface as exceptions before any list is replaced. showError is passed on to
    /// the connection call.
    /// </summary>
    public void ExecuteQuery(bool showError)
    {
        var request = CreateRequest();
        _myLogger.InfoFormat("search request: {0}", request.DataEx());
        GetResponse(request, out var parser, showError);
        VideoDataIndex = ParseVideoIndex(parser);
        AudioDataIndex = ParseAudioIndex(parser);
        PosDataIndex = ParsePosIndex(parser);
        _myLogger.InfoFormat("Video Index Record Count: {0}", VideoDataIndex.Count());
        _myLogger.InfoFormat("Audio Index Record Count: {0}", AudioDataIndex.Count());
        _myLogger.InfoFormat("Pos   Index Record Count: {0}", PosDataIndex.Count());
    }

    /// <summary>
    /// With no export items, the request carries only the command and no parameters. Otherwise it
    /// always has start time, end time and cameras, while the POS and audio parameters are added
    /// only when their values are non-empty.
    /// </summary>
    private CRequest CreateRequest()
    {
        var request = new CRequest();
        request.ServerCommand = eCommand.eGetExportDataSizeIndex;
        if (_exportItems.Any())
        {
            // The time range comes from the first item alone; the times of later items are not
            // consulted.
            var dateRange = CreateDatetimeRangeValue();
            request.AddParam(REQUEST_PARAM_STARTTIME, CGlobals.FormatDateTime(dateRange.Item1, true));
            request.AddParam(REQUEST_PARAM_ENDTIME, CGlobals.FormatDateTime(dateRange.Item2, true));

            var camerasParamValue = CreateCamerasParamValue();
            if (!string.IsNullOrEmpty(camerasParamValue))
                request.AddParam(REQUEST_PARAM_CAMREAS, camerasParamValue);

            var posMapValue = CreatePosMapValue();
            if (!string.IsNullOrEmpty(posMapValue))
            {
                request.AddParam(REQUEST_PARAM_POS, posMapValue);
                // The scan interval is sent only together with a POS map.
                request.AddParam(REQUEST_PARAM_POSSCANINTERVALMIN, "6");
            }

            var audioParamValue = CreateAudioParamValue();
            if (!string.IsNullOrEmpty(audioParamValue))
                request.AddParam(REQUEST_PARAM_AUDIOS, audioParamValue);
        }
        return request;
    }


    /// <summary>
    /// Distinct camera numbers in item order, e.g. items for cameras 2, 0, 2 give "2,0"; never
    /// empty when there is at least one item.
    /// </summary>
    private string CreateCamerasParamValue()
    {
        var cameras = _exportItems.Select(item => item.CameraNumber.ToString()).Distinct().ToArray();
        return string.Join(REQUEST_PARAM_DELIMITER, cameras);
    }

    private string CreateAudioParamValue()
    {
        // A channel of -1 or below is skipped. For example, channels -1, 3, 3 give "3". If every
        // channel is -1 the result is an empty string, so no Audios parameter is sent.
        var audioChannels = _exportItems.Where(elem => elem.AudioChannelNumber > -1)
                        .Select(elem => elem.AudioChannelNumber.ToString())
                        .Distinct()
                        .ToArray();
        return string.Join(REQUEST_PARAM_DELIMITER, audioChannels);
    }

    /// <summary>
    /// The DateTime.Now fallback is reached only for an empty list, which CreateRequest excludes
    /// before calling.
    /// </summary>
    private Tuple<DateTime, DateTime> CreateDatetimeRangeValue()
    {
        var start = DateTime.Now;
        var end = DateTime.Now;
        if (_exportItems.Any())
        {
            start = _exportItems[0].StartTime;
            end = _exportItems[0].EndTime;
        }
        return Tuple.Create(start, end);
    }

    // return:Reg1:Term1,Reg2:Term2,...
    private string CreatePosMapValue()
    {
        // The set drops duplicate pairs, e.g. items with register:terminal 1:2, 1:2 and 3:-1 give
        // two entries; HashSet enumeration order is not defined, so the joined order may differ
        // from item order.
        var valueSet = new HashSet<string>();
        foreach (var exp in _exportItems)
        {
            if (exp.IncludePosData)
            {
                valueSet.Add($"{exp.POSRegister}:{exp.POSTerminal}");
            }
        }
        return string.Join(REQUEST_PARAM_DELIMITER, valueSet.ToArray());
    }

    private void GetResponse(CRequest request, out Parser parser, bool showError)
    {
        // A new socket is made for each call, using the search timeout and a progress window, with
        // the dark progress style when the dark theme is active.
        var socket = new ATLSOCKETLib.IPSocketClass();
        socket.Timeout = Program.SearchConnectionTimeout;
        socket.ShowProgressWnd = true;
        socket.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;

        parser = new ATLPARSERLib.ParserClass();
        NetworkHelper.ConnectSocket(socket, parser, Program.CurrentSelectedDVR, request,
                                    CClientServer.EnumIPPortIndex.eSmartSearchPort,
                                    true, showError, true, null, true,
                                    false, true, "", false);
        // Any non-success socket code becomes a SocketException that does not carry the socket's
        // own code.
        if (socket.ErrorCode != (int)ATLSOCKETLib.eSocketErrors.IP_SUCCESS)
        {
            throw new System.Net.Sockets.SocketException();
        }

        // The reply must echo the request's command string. If the Command field is different or
        // empty, the DVR service is taken not to support this command, and
        // DvrNotSupportMediaSpanException is thrown.
        var command = parser.Field("Command", "");
        if (command != request.CommandString(eCommand.eGetExportDataSizeIndex))
        {
            throw new DvrNotSupportMediaSpanException("Dvr service SVCSmartSearch is not upgraded to support Media Span.");
        }
    }


    /// <summary>
    /// Walks the video record set from first record to EOF. Missing or unparsable fields fall back
    /// to -1 for the camera, DateTime.MinValue for times and 0 for counts. Records whose camera is
    /// -1 are dropped, while bad times or sizes are kept with their defaults.
    /// </summary>
    private List<VideoDataIndexRecord> ParseVideoIndex(Parser parser)
    {
        var lst = new List<VideoDataIndexRecord>();
        if (parser != null)
        {
            if (parser.GetEmbeddedParserField(RESPONSE_VIDEORECORDSET, out var recordSetParser) && recordSetParser != null)
            {
                recordSetParser.MoveFirst();
                while (!recordSetParser.IsEOF())
                {
                    VideoDataIndexRecord elem = new VideoDataIndexRecord()
                    {
                        CameraNumber = recordSetParser.Field(DictVideoIndexFiled2Name[VideoDataIndexFieldId.CameraNumber], "").ToInt32WithDefault(-1),
                        StartTime = recordSetParser.Field(DictVideoIndexFiled2Name[VideoDataIndexFieldId.StartTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        EndTime = recordSetParser.Field(DictVideoIndexFiled2Name[VideoDataIndexFieldId.EndTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        Frames = recordSetParser.Field(DictVideoIndexFiled2Name[VideoDataIndexFieldId.Frames], "").ToLongWithDefault(0L),
                        ByteSize = recordSetParser.Field(DictVideoIndexFiled2Name[VideoDataIndexFieldId.ByteSize], "").ToLongWithDefault(0L),
                    };
                    if (elem.CameraNumber != -1)
                    {
                        lst.Add(elem);
                    }
                    // MoveNext also runs for dropped records; without it the loop would never
                    // reach EOF.
                    recordSetParser.MoveNext();
                }
            }
        }
        return lst;
    }

    /// <summary>
    /// Same walk as ParseVideoIndex; records without a usable channel number are dropped.
    /// </summary>
    private List<AudioDataIndexRecord> ParseAudioIndex(Parser parser)
    {
        var lst = new List<AudioDataIndexRecord>();
        if (parser != null)
        {
            if (parser.GetEmbeddedParserField(RESPONSE_AUDIORECORDSET, out var recordSetParser) && recordSetParser != null)
            {
                recordSetParser.MoveFirst();
                while (!recordSetParser.IsEOF())
                {
                    var elem = new AudioDataIndexRecord()
                    {
                        ChannelNumber = recordSetParser.Field(DictAudioIndexFiled2Name[AudioDataIndexFieldId.ChannelNumber], "").ToInt32WithDefault(-1),
                        StartTime = recordSetParser.Field(DictAudioIndexFiled2Name[AudioDataIndexFieldId.StartTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        EndTime = recordSetParser.Field(DictAudioIndexFiled2Name[AudioDataIndexFieldId.EndTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        Frames = recordSetParser.Field(DictAudioIndexFiled2Name[AudioDataIndexFieldId.Frames], "").ToLongWithDefault(0L),
                        ByteSize =recordSetParser.Field(DictAudioIndexFiled2Name[AudioDataIndexFieldId.ByteSize], "").ToLongWithDefault(0L),
                    };
                    if (elem.ChannelNumber != -1)
                    {
                        lst.Add(elem);
                    }
                    recordSetParser.MoveNext();
                }
            }
        }
        return lst;
    }

    /// <summary>
    /// Same walk as the other parsers; only RegisterNumber decides whether a record is kept, so a
    /// record with terminal -1 is still added.
    /// </summary>
    private List<PosDataIndexRecord> ParsePosIndex(Parser parser)
    {
        var lst = new List<PosDataIndexRecord>();
        if (parser != null)
        {
            if (parser.GetEmbeddedParserField(RESPONSE_POSSCANRESULTRECORDSET, out var recordSetParser) && recordSetParser != null)
            {
                recordSetParser.MoveFirst();
                while (!recordSetParser.IsEOF())
                {
                    // ByteSize is estimated from the Count field, e.g. Count 10 gives 10 × 300 =
                    // 3000 bytes; a missing or unparsable count gives 0.
                    var elem = new PosDataIndexRecord()
                    {
                        RegisterNumber = recordSetParser.Field(DictPosIndexFiled2Name[PosDataIndexFieldId.RegisterNumber], "").ToInt32WithDefault(-1),
                        TerminalNumber = recordSetParser.Field(DictPosIndexFiled2Name[PosDataIndexFieldId.TerminalNumber], "").ToInt32WithDefault(-1),
                        StartTime = recordSetParser.Field(DictPosIndexFiled2Name[PosDataIndexFieldId.StartTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        EndTime = recordSetParser.Field(DictPosIndexFiled2Name[PosDataIndexFieldId.EndTime], "").ToDateTimeWithDefault(DateTime.MinValue),
                        ByteSize = recordSetParser.Field(DictPosIndexFiled2Name[PosDataIndexFieldId.Count], "").ToLongWithDefault(0L) * PosRecordAvgBytes,
                    };
                    if (elem.RegisterNumber != -1)
                    {
                        lst.Add(elem);
                    }
                    recordSetParser.MoveNext();
                }
            }
        }
        return lst;
    }

    #region Fake value
    /// <summary>
    /// Bytes assumed per POS record when ParsePosIndex turns Count into ByteSize.
    /// </summary>
    private const long PosRecordAvgBytes = 300;
    #endregion
}
