/*
 * Holds the shared constants, enumerations and lookup helpers that client code uses to talk to a
 * server and to caption camera settings. A static constructor fills three private dictionaries
 * (port index to offset, codec to name, board to name) and sets the two delimiter strings. It runs
 * before the first use of any static field or method here, so the tables are ready whenever a
 * helper is called. The helpers depend only on their arguments, those tables and the localized
 * strings they fetch; HikBitRate also writes a clamped frame rate back through its ref argument.
 * ChunkParsData feeds text into a parser object and always ends its input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static ChannelSettings.NET.Channels;
using Vigil.Utils;


namespace VIGILClient.VIGILCom.Common
{
    public static class CClientServer
    {
        #region Const

        public const int CAMERAS_PER_ZEUS_BANK = 4;

        /// <summary>
        /// Chunk size for parser input, in characters.
        /// </summary>
        public const int STACK_BOUNDARY = 64000;

        /// <summary>
        /// Codec identifiers with explicit values; GetCodecName turns them into display names, and
        /// eCodecUnknown has no entry in that table, so it falls back to the localized
        /// set-by-camera text.
        /// </summary>
        public enum EnumCodec
        {
            eCodecUnknown = 0,
            eCodecMJPG = 1,
            eCodecZeus = 2,
            eCodecMLJPEG = 3,
            eCodecMPEG4 = 4,
            eCodecJPEG = 5,
            eCodecJPEG2K = 6,
            eCodecHIK264 = 7,
            eCodecH264 = 8,
            eCodecIPP264 = 9,
            eCodecMPEG2 = 10,
            ecodecH263 = 11
        }

        #region Network Client / Server

        public const int IP_PORT = 22801;

        public const int IPPORTS_OFFSET = 50;

        public const int MAX_IP_PORT_PRESETS = 16;

        /// <summary>
        /// Logical port slots. The enum value is not the offset: the static constructor maps
        /// eHTTPPort (8) to offset 9 and eWebBrowserPort (9) to 11, and no member has the value 7,
        /// so go through IPPortOffset rather than casting.
        /// </summary>
        public enum EnumIPPortIndex
        {
            eDataPort = 0,
            eLivePort = 1,
            ePlaybackPort = 2,
            eRemoteUpdatesPort = 3,
            eCameraControlPort = 4,
            eRemoteRegPort = 5,
            eSmartSearchPort = 6,
            eHTTPPort = 8,
            eWebBrowserPort = 9
        }
        #endregion

        #region Compression Options
        /// <summary>
        /// Compression levels come in four ascending steps per family: the generic set runs 20 to
        /// 80, the CPRO set 25 to 50 and the ZEUS set 55 to 70.
        /// </summary>
        public const int COMP_LO = 20;

        public const int COMP_MED = 40;

        public const int COMP_HI = 60;

        public const int COMP_SUPER_HI = 80;

        public const int COMP_CPRO_LO = 25;

        public const int COMP_CPRO_MED = 33;

        public const int COMP_CPRO_HI = 40;

        public const int COMP_CPRO_SUPER_HI = 50;

        public const int COMP_ZEUS_LO = 55;

        public const int COMP_ZEUS_MED = 60;

        public const int COMP_ZEUS_HI = 65;

        public const int COMP_ZEUS_SUPER_HI = 70;
        #endregion

        #region Default Values
        /// <summary>
        /// Picture defaults for the overlay; its saturation pair has the same values as
        /// DEFAULT_SATURATION_U and DEFAULT_SATURATION_V below.
        /// </summary>
        public const int DEFAULT_OVERLAYLIGHT_BRIGHTNESS = 18;

        public const int DEFAULT_OVERLAYLIGHT_CONTRAST = 60;

        public const int DEFAULT_OVERLAYLIGHT_SATURATION_U = 127;

        public const int DEFAULT_OVERLAYLIGHT_SATURATION_V = 90;

        public const int DEFAULT_BRIGHTNESS = 0;

        public const int DEFAULT_CONTRAST = 100;

        public const int DEFAULT_SHARPNESS = 0;

        /// <summary>
        /// Board-specific picture defaults follow, grouped by suffix (_ZEUS, _HIK, _CPRO), as
        /// counterparts of the generic brightness, contrast, sharpness, hue and saturation values.
        /// </summary>
        public const int DEFAULT_BRIGHTNESS_ZEUS = 20;

        public const int DEFAULT_CONTRAST_ZEUS = 70;

        public const int DEFAULT_SHARPNESS_ZEUS = 128;

        public const int DEFAULT_HUE = 0;

        public const int DEFAULT_SATURATION_U = 127;

        public const int DEFAULT_SATURATION_V = 90;

        public const int DEFAULT_BRIGHTNESS_HIK = 0;

        public const int DEFAULT_CONTRAST_HIK = 125;

        public const int DEFAULT_SATURATION_HIK = 110;

        public const int DEFAULT_HUE_HIK = 127;

        public const int DEFAULT_HUE_CPRO = 0;

        public const int DEFAULT_SATURATION_U_CPRO = 128;

        public const int DEFAULT_SATURATION_V_CPRO = 128;

        public const int DEFAULT_BRIGHTNESS_CPRO = 0;

        public const int DEFAULT_CONTRAST_CPRO = 128;

        public const int DEFAULT_MOTION_SENSITIVITY = 50;

        public const int DEFAULT_MOTION_TRIGGER_BLOCKS = 1;

        public const bool DEFAULT_MOTION_DETECT_USE_COLOR = true;

        public const int DEFAULT_NOISE_REDUCTION = 0;

        public const bool DEFAULT_MLJPEG_ENABLED = true;

        public const int DEFAULT_MLJPEG_SENSITIVITY = 5;

        public const int DEFAULT_MLJPEG_NOISE_LEVEL = 12;

        public const int DEFAULT_MLJPEG_USE_B_FRAME = 1;

        public const int DEFAULT_MPEG_KEYFRAME_IDX = 0;

        public const int DEFAULT_MPEG_KEYFRAME_RATES = 30;

        public const int DEFAULT_MPEG_QUANT_TYPE = 1;

        public const int DEFAULT_MPEG_MOTION_SEACH_DISTANCE = 7;

        public const int DEFAULT_MPEG_ME_ALGORITHM = 1;

        public const int DEFAULT_MPEG_ME_ACCURACY = 0;

        public const int DEFAULT_MPEG_ME_MV = 0;

        public const bool DEFAULT_BITRATE_VBR = true;

        public const int DEFAULT_BITRATE_IDX = 2;

        public const int DEFAULT_BITRATE_IDX_HD4000 = 2048000;

        public const int DEFAULT_BITRATE_IDX_HV4000 = 1024000;

        public const int DEFAULT_HIK_BITRATE_IDX = 64;

        public const bool DEFAULT_RESTRICT_MAX_BITRATE = true;

        public const bool DEFAULT_RESTRICT_MAX_BITRATE_CPRO = false;

        public const int DEFAULT_COMPRESS_INDEX = 4;

        public const int DEFAULT_MAX_CAMS = 32;

        public const int DEFAULT_FPS = 1;

        public const int DEFAULT_RES = 8;

        public const int DEFAULT_DVR_POST_MOTION_RECORD_TIMER = 3;

        public const int DEFAULT_CLIENT_AUDIO_BUFFER = 500;

        public const int DEFAULT_CLIENT_AUDIO_QUALITY = 1;

        #region Sub stream

        public const int DEFAULT_SUB_STREAM_RESOLUTION = 2;

        public const int DEFAULT_SUB_STREAM_COMPRESS_RATIO = 80;

        public const int DEFAULT_SUB_STREAM_BITRATE = 16;

        public const int DEFAULT_SUB_STREAM_FPS = 30;

        public const int DEFAULT_SUB_STREAM_OVERRIDE_CHECK = 0;

        public const int DEFAULT_SUB_STREAM_VBR = 1;

        public const int DEFAULT_SUB_STREAM_RESTRICT_MAX_BITRATE = 1;

        #endregion Sub stream

        #region Audio

        public const int MAX_AUDIO_CHANNELS = 64;

        public const int DEFAULT_AUDIO_CAPTURE_VOLUME = 16;

        public const int DEFAULT_AUDIO_LIVE_VOLUME = 16;

        public const int DEFAULT_AUDIO_DETECTION_VOLUME = 12;

        #endregion Audio

        #endregion

        #region Screen/Widget Settings

        public const int MAX_MONITORS = 9;

        public const int MAX_POS_MACHINE = 256;
        #endregion
        #region String Literals
        /// <summary>
        /// Starts with a space so it can be appended straight after a number.
        /// </summary>
        public const string FRAMES_PER_SECOND_DROPDOWN_LABEL = " FPS";

        /// <summary>
        /// Neither readonly nor const: it starts empty and the static constructor sets it to the
        /// single character with code 5; reading this field triggers that constructor first, so
        /// normal reads see the set value.
        /// </summary>
        public static string RECORD_DELIMITER = string.Empty;

        /// <summary>
        /// Set the same way as RECORD_DELIMITER, to the single character with code 4.
        /// </summary>
        public static string FIELD_DELIMITER = string.Empty;
        #endregion

        #region Code Constants

        /// <summary>
        /// Members take implicit values 0 to 9 in declaration order, so inserting or reordering
        /// members changes their numbers; ePartEnd is last, and PartitionName gives it an empty
        /// name.
        /// </summary>
        public enum EnumPartitionType
        {
            ePartVideoGeneral,
            ePartVideoAlarm,
            ePartVideoPos,
            ePartAudioGeneral,
            ePartPosGeneral,
            ePartVACounter,
            ePartVAAlarms,
            ePartVAPos,
            ePartLockedVideo,
            ePartEnd
        }

        #endregion

        #endregion Const

        #region Resolution / Compression Controls
        /// <summary>
        /// Filled once by the static constructor and afterwards only read, through IPPortOffset.
        /// </summary>
        private static readonly Dictionary<EnumIPPortIndex, int> m_dicPort2Offset = new Dictionary<EnumIPPortIndex, int>();

        #endregion Resolution / Compression Controls

        #region Code2Name Mapping Functions
        /// <summary>
        /// Filled by the static constructor; both eCodecH264 and eCodecIPP264 map to "H264". The
        /// eCodecHIK264 entry is a localized string fetched once, when the constructor runs, so it
        /// keeps the language active at that moment.
        /// </summary>
        private static readonly Dictionary<EnumCodec, string> m_dicCodec2Name = new Dictionary<EnumCodec, string>();

        /// <summary>
        /// Unmapped codecs, which here means eCodecUnknown or any integer cast to the enum outside
        /// its members, get the localized set-by-camera text rather than an exception.
        /// </summary>
        public static string GetCodecName(EnumCodec eCodec)
        {
            string value;
            if (!m_dicCodec2Name.TryGetValue(eCodec, out value))
            {
                value = Vigil.Localization.Languages.GetLanString("IDS_SET_BY_CAMERA");
            }
            return value;
        }

        /// <summary>
        /// Names for board types other than eHIKx, eCPROHV4000 and eCPROHD4000, which GetBoardName
        /// handles before consulting this table.
        /// </summary>
        private static readonly Dictionary<EnumLanlanexBoards, string> m_dicBoardType2Name = new Dictionary<EnumLanlanexBoards, string>();

        /// <summary>
        /// Exact, case-sensitive comparison against a fixed list of hardware IDs; null or an empty
        /// string gives false.
        /// </summary>
        public static bool Is40xxCard(string sHardwareID)
        {
            return sHardwareID == "DS400XM" || sHardwareID == "DS400XH" || sHardwareID == "DS4004HC" || sHardwareID == "DS4008HC" || sHardwareID == "DS4016HC" || sHardwareID == "DS4001HF" || sHardwareID == "DS4004HF" || sHardwareID == "DS4002MD" || sHardwareID == "DS4004MD" || sHardwareID == "DS4016HCS" || sHardwareID == "DS4002HT" || sHardwareID == "DS4004HT" || sHardwareID == "DS4008HT" || sHardwareID == "DS4004HC_PLUS" || sHardwareID == "DS4016HC_PLUS" || sHardwareID == "DS4008HF" || sHardwareID == "DS4008MD" || sHardwareID == "DS4008HS" || sHardwareID == "DS4016HS";
        }

        /// <summary>
        /// Exact matches only; these IDs get the PRO1 SERIES name and a 16000 bitrate cap in
        /// HikBitRate.
        /// </summary>
        public static bool IsHIK42xxCard(string sHardwareID)
        {
            return sHardwareID == "DS4216HFV" || sHardwareID == "DS4216HC" || sHardwareID == "DS4208HFV";
        }

        /// <summary>
        /// Exact matches only; these IDs get the PRO3 SERIES name and the same 16000 cap as the
        /// 42xx set.
        /// </summary>
        public static bool IsHIK43xxCard(string sHardwareID)
        {
            return sHardwareID == "DS4316HFV" || sHardwareID == "DS4316HCV" || sHardwareID == "DS4308HFV" || sHardwareID == "DS4308HCV";
        }

        /// <summary>
        /// Matches this single ID on its own; the slash-joined combinations containing it are
        /// recognised only by Is43xxAnd4304Card.
        /// </summary>
        public static bool Is4304HFHCard(string sHardwareID)
        {
            return sHardwareID == "DS4304HFH";
        }

        /// <summary>
        /// Matches only the slash-joined IDs pairing a 43xx card with the 4304 card; neither half
        /// alone satisfies it, so this predicate and the three above never match the same ID.
        /// </summary>
        public static bool Is43xxAnd4304Card(string sHardwareID)
        {
            return sHardwareID == "DS4316HFV/DS4304HFH" || sHardwareID == "DS4316HCV/DS4304HFH" || sHardwareID == "DS4308HFV/DS4304HFH" || sHardwareID == "DS4308HCV/DS4304HFH";
        }

        /// <summary>
        /// eHIKx boards are told apart by hardware ID, checking the predicates in order and falling
        /// back to "PROSERIES", which is also what the default empty ID gives. The two CPRO 4000
        /// boards have fixed names. Every other board uses the table, and an unlisted board gets
        /// the localized no-board text. sHardwareID is ignored for every board other than eHIKx.
        /// </summary>
        public static string GetBoardName(EnumLanlanexBoards eBoard, string sHardwareID = "")
        {
            string value;
            if (eBoard == EnumLanlanexBoards.eHIKx)
            {
                if (IsHIK42xxCard(sHardwareID))
                {
                    value = "PRO1 SERIES";
                }
                else if (IsHIK43xxCard(sHardwareID))
                {
                    value = "PRO3 SERIES";
                }
                else if (Is4304HFHCard(sHardwareID))
                {
                    value = "PRO3 HD-SDI";
                }
                else if (Is43xxAnd4304Card(sHardwareID))
                {
                    value = "PRO3 & HD-SDI";
                }
                else
                {
                    value = "PROSERIES";
                }
            }
            else if (eBoard == EnumLanlanexBoards.eCPROHV4000)
            {
                value = "PRO4 HV";
            }
            else if (eBoard == EnumLanlanexBoards.eCPROHD4000)
            {
                value = "PRO4 HD";
            }
            else if (!m_dicBoardType2Name.TryGetValue(eBoard, out value))
            {
                value = Vigil.Localization.Languages.GetLanString("IDS_NO_BOARD_FOUND");
            }
            return value;
        }
        #endregion Code2Name Mapping Functions

        #region Logical & Physical Port Mapping
        /// <summary>
        /// Runs once, before the first use of a static field or method of this class (constants are
        /// inlined by the compiler and do not trigger it), so every lookup table and both
        /// delimiters are set before any helper runs.
        /// </summary>
        static CClientServer()
        {
            m_dicPort2Offset[EnumIPPortIndex.eDataPort] = 0;
            m_dicPort2Offset[EnumIPPortIndex.eLivePort] = 1;
            m_dicPort2Offset[EnumIPPortIndex.ePlaybackPort] = 2;
            m_dicPort2Offset[EnumIPPortIndex.eRemoteUpdatesPort] = 3;
            m_dicPort2Offset[EnumIPPortIndex.eCameraControlPort] = 4;
            m_dicPort2Offset[EnumIPPortIndex.eRemoteRegPort] = 5;
            m_dicPort2Offset[EnumIPPortIndex.eSmartSearchPort] = 6;
            m_dicPort2Offset[EnumIPPortIndex.eHTTPPort] = 9;
            m_dicPort2Offset[EnumIPPortIndex.eWebBrowserPort] = 11;
            RECORD_DELIMITER = (Convert.ToChar(5)).ToString();
            FIELD_DELIMITER = (Convert.ToChar(4)).ToString();
            m_dicCodec2Name[EnumCodec.eCodecMJPG] = "MJPEG";
            m_dicCodec2Name[EnumCodec.eCodecZeus] = "MPEG2";
            m_dicCodec2Name[EnumCodec.eCodecMLJPEG] = "AZTECH";
            m_dicCodec2Name[EnumCodec.eCodecMPEG4] = "MPEG4";
            m_dicCodec2Name[EnumCodec.eCodecJPEG] = "JPEG";
            m_dicCodec2Name[EnumCodec.eCodecJPEG2K] = "JPEG2K";
            m_dicCodec2Name[EnumCodec.eCodecMPEG2] = "MPEG_2";
            m_dicCodec2Name[EnumCodec.eCodecH264] = "H264";
            m_dicCodec2Name[EnumCodec.eCodecIPP264] = "H264";
            m_dicCodec2Name[EnumCodec.ecodecH263] = "H263";
            m_dicCodec2Name[EnumCodec.eCodecHIK264] = Vigil.Localization.Languages.GetLanString("IDS_HARDWARE");
            m_dicBoardType2Name[EnumLanlanexBoards.eHICAP25] = "DVR25";
            m_dicBoardType2Name[EnumLanlanexBoards.eHICAP50] = "DVR50";
            m_dicBoardType2Name[EnumLanlanexBoards.eHICAP100] = "DVR100";
            m_dicBoardType2Name[EnumLanlanexBoards.eHICAP200] = "DVR200";
            m_dicBoardType2Name[EnumLanlanexBoards.eXECAP50] = "DVR50X";
            m_dicBoardType2Name[EnumLanlanexBoards.eXECAP100] = "DVR100X";
            m_dicBoardType2Name[EnumLanlanexBoards.eXECAP200] = "DVR200X";
            m_dicBoardType2Name[EnumLanlanexBoards.eXED4010] = "XED120";
            m_dicBoardType2Name[EnumLanlanexBoards.eXED4020] = "XED240";
            m_dicBoardType2Name[EnumLanlanexBoards.eXED4040] = "XED480";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_INTEL_EZ_DVR_8] = "DVR8L";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_INTEL_EZ_DVR_16] = "DVR16L";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_VGA_8] = "DVR8";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_VGA_16] = "DVR16";
            m_dicBoardType2Name[EnumLanlanexBoards.eZEUS16] = "MPEGII-16";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_IPCAMERA_PLUGIN] = "NVR";
            m_dicBoardType2Name[EnumLanlanexBoards.eBOARD_ZEUS_X_DIGITAL] = "DVR480X";
        }


        /// <summary>
        /// An unmapped index, such as the integer 7 cast to the enum, returns 0, which is also the
        /// offset of eDataPort.
        /// </summary>
        public static int IPPortOffset(EnumIPPortIndex ePortIdx)
        {
            if (!m_dicPort2Offset.ContainsKey(ePortIdx))
            {
                return 0;
            }
            return m_dicPort2Offset[ePortIdx];
        }
        #endregion Logical & Physical Port Mapping

        #region Global Helper Methods

        /// <summary>
        /// Hands sData to the parser in one assignment when it is shorter than STACK_BOUNDARY,
        /// otherwise in consecutive pieces of at most STACK_BOUNDARY characters; DataEnd is called
        /// last on both paths. A null sData counts as length 0 and is assigned to Data as null.
        /// pars is passed by ref but never reassigned here.
        /// </summary>
        public static void ChunkParsData(ref ATLPARSERLib.Parser pars, string sData)
        {
            int length = 0;
            if (sData != null)
            {
                length = sData.Length;
            }
            if (length < STACK_BOUNDARY)
            {
                pars.Data = sData;
            }
            else
            {
                // Ceiling division: a 150000-character string gives 150000 / 64000 = 2, and since
                // 2 * 64000 = 128000 is still short, this becomes 3 chunks of 64000, 64000 and
                // 22000 characters. A string of exactly 64000 takes this path and gives a single
                // chunk.
                int chunkCount = length / STACK_BOUNDARY;
                if (chunkCount * STACK_BOUNDARY < length)
                {
                    chunkCount++;
                }
                for (int i = 0; i < chunkCount; i++)
                {
                    // Math.Min trims the last piece so Substring never reads past the end of
                    // sData.
                    string sBuff = sData.Substring(i * STACK_BOUNDARY, Math.Min(STACK_BOUNDARY, sData.Length - i * STACK_BOUNDARY));
                    pars.DataChunk(sBuff);
                }
            }
            pars.DataEnd();
        }

        /// <summary>
        /// Zero or negative rates read as off. Rates of at least one frame per second are shown
        /// rounded to a whole number, except that MPEG IP cameras above exactly 1.0 show
        /// set-by-camera. Slower rates are turned into an interval of one frame per N seconds,
        /// minutes or hours.
        /// </summary>
        public static string ChannelFPSCaption(double dFPS, bool bMPEGIPCamera)
        {
            if (dFPS <= 0.0)
            {
                return Vigil.Localization.Languages.GetLanString("IDS_OFF");
            }
            if (dFPS >= 1.0)
            {
                if (bMPEGIPCamera && dFPS > 1.0)
                {
                    return Vigil.Localization.Languages.GetLanString("IDS_SET_BY_CAMERA");
                }
                return dFPS.ToString("0") + Vigil.Localization.Languages.GetLanString("IDS_FPS");
            }
            // Interval in whole seconds, rounded by Convert.ToInt32 (ties go to the even number).
            // Example: 0.2 gives 5, so per 5 seconds; 0.01 gives 100, which is at least 60, so 100
            // / 60 = 1 minute; 0.0002 gives 5000, so 5000 / 3600 = 1 hour. Integer division drops
            // the remainder.
            int num = Convert.ToInt32(1.0 / dFPS);
            if (num < 60)
            {
                return Vigil.Localization.Languages.GetLanString("IDS_PER") + " " + num.ToString() + " " + Vigil.Localization.Languages.GetLanString("IDS_SECONDS");
            }
            if (num < 3600)
            {
                return Vigil.Localization.Languages.GetLanString("IDS_PER") + " " + (num / 60).ToString() + " " + Vigil.Localization.Languages.GetLanString("IDS_MINUTES");
            }
            return Vigil.Localization.Languages.GetLanString("IDS_PER") + " " + (num / 3600).ToString() + " " + Vigil.Localization.Languages.GetLanString("IDS_HOURS");
        }

        /// <summary>
        /// First normalises the resolution for the board, then looks up width and height and joins
        /// them with "x", or with "*" when the UI language is right-to-left. bNTSC picks the 480,
        /// 240 or 120-line heights, otherwise 576, 288 or 144. A resolution not listed in the
        /// switch yields "0x0".
        /// </summary>
        public static string ResolutionCaption(EnumChannelResolutions eResolution, EnumLanlanexBoards eBoard, bool bNTSC = true)
        {
            // eZEUS16 shows any resolution other than eQuadsize as full size; every other board
            // except eHIKx shows eDCIFSize as quad size, so the eDCIFSize case below is reached
            // only for eHIKx.
            if (eBoard == EnumLanlanexBoards.eZEUS16 && eResolution != EnumChannelResolutions.eQuadsize)
            {
                eResolution = EnumChannelResolutions.eFullSize;
            }
            else if (eBoard != EnumLanlanexBoards.eHIKx && eResolution == EnumChannelResolutions.eDCIFSize)
            {
                eResolution = EnumChannelResolutions.eQuadsize;
            }
            int width = 0;
            int height = 0;
            switch (eResolution)
            {
                case EnumChannelResolutions.eFullSize:
                    // The CPRO 4000 boards use 720 for NTSC and 704 otherwise; eNOCARD uses 720
                    // and every other board 704. Example: eCPROHD4000 with bNTSC false gives
                    // 704x576.
                    width = ((eBoard == EnumLanlanexBoards.eCPROHD4000 || eBoard == EnumLanlanexBoards.eCPROHV4000) ? (bNTSC ? 720 : 704) : ((eBoard != EnumLanlanexBoards.eNOCARD) ? 704 : 720));
                    height = (bNTSC ? 480 : 576);
                    break;
                case EnumChannelResolutions.eFullQuadsize:
                    width = ((eBoard == EnumLanlanexBoards.eNOCARD) ? 720 : 704);
                    // eHIKx halves the height for this resolution, giving 704x240 on NTSC, while
                    // other boards keep the full 480 or 576.
                    height = ((eBoard == EnumLanlanexBoards.eHIKx) ? (bNTSC ? 240 : 288) : (bNTSC ? 480 : 576));
                    break;
                case EnumChannelResolutions.eQuadsize:
                    width = ((eBoard == EnumLanlanexBoards.eCPROHD4000 || eBoard == EnumLanlanexBoards.eCPROHV4000) ? (bNTSC ? 360 : 352) : 352);
                    height = (bNTSC ? 240 : 288);
                    break;
                case EnumChannelResolutions.eQCIFSize:
                    // eNOCARD uses 160, every other board 176.
                    width = ((eBoard != EnumLanlanexBoards.eNOCARD) ? 176 : 160);
                    height = (bNTSC ? 120 : 144);
                    break;
                case EnumChannelResolutions.eDCIFSize:
                    width = 528;
                    height = (bNTSC ? 320 : 384);
                    break;
                case EnumChannelResolutions.eHalf1080Psize:
                    width = 960;
                    height = 540;
                    break;
                case EnumChannelResolutions.e1080PSize:
                    width = 1920;
                    height = 1080;
                    break;
                case EnumChannelResolutions.e720PSize:
                    width = 1280;
                    height = 720;
                    break;
                case EnumChannelResolutions.eVGASize:
                    width = 640;
                    height = 480;
                    break;
                case EnumChannelResolutions.eQVGASize:
                    width = 320;
                    height = 240;
                    break;
                case EnumChannelResolutions.eHVGASize:
                    width = 480;
                    height = 320;
                    break;
            }
            return width.ToString() + ((!Vigil.General.LanguagesHelper.RightToLeft) ? "x" : "*") + height.ToString();
        }

        /// <summary>
        /// False only for the IP camera plugin and for no card; every other board, including values
        /// outside the enum, gives true.
        /// </summary>
        public static bool IsSupportSequence(EnumLanlanexBoards eBoard)
        {
            return eBoard != EnumLanlanexBoards.eBOARD_IPCAMERA_PLUGIN && eBoard != EnumLanlanexBoards.eNOCARD;
        }

        public static bool IsSupportSequenceVGA(EnumLanlanexBoards eBoards)
        {
            return eBoards == EnumLanlanexBoards.eZEUS16 || eBoards == EnumLanlanexBoards.eHIKx;
        }

        /// <summary>
        /// Returns 0 without touching nFPS when nFPS is zero or negative or eRes has the value 0.
        /// Otherwise nFPS is clamped to 1..30 and written back to the caller; the rate is scaled
        /// from nIDX, the frame rate and the square root of a per-resolution factor, rounded down
        /// to a multiple of 8, then clamped between 100 and a cap chosen from the hardware ID.
        /// </summary>
        public static int HikBitRate(int nIDX, EnumChannelResolutions eRes, ref int nFPS, string sHardwareID = "", int nChannel = 0, int nSlotNum = 0, int nTotalChannel = 16)
        {
            int bitRate = 0;
            if (nFPS > 0 && eRes != 0)
            {
                double resolutionFactor;
                switch (eRes)
                {
                    case EnumChannelResolutions.eFullQuadsize:
                    case EnumChannelResolutions.eDCIFSize:
                        resolutionFactor = 0.5;
                        break;
                    case EnumChannelResolutions.eQCIFSize:
                        resolutionFactor = 0.0625;
                        break;
                    case EnumChannelResolutions.eQuadsize:
                        resolutionFactor = 0.25;
                        break;
                    case EnumChannelResolutions.eHalf1080Psize:
                        resolutionFactor = 1.75;
                        break;
                    case EnumChannelResolutions.e1080PSize:
                        resolutionFactor = 3.5;
                        break;
                    default:
                        resolutionFactor = 1.0;
                        break;
                }
                nFPS = Math.Min(30, Math.Max(1, nFPS));
                // Example: nIDX 64, nFPS 30 and factor 1.0 give 64 * 31.25 * 34 / 34 = 2000; with
                // e1080PSize (factor 3.5, square root about 1.8708) the product is about 3741.7,
                // rounded to 3742.
                bitRate = Convert.ToInt32(nIDX * 31.25 * (nFPS + 4) / 34.0 * Math.Pow(resolutionFactor, 0.5));
                // Drops the remainder modulo 8, so 3742 becomes 3736 while 2000 stays 2000. This
                // happens before the clamp, so a result raised to the minimum of 100 is not a
                // multiple of 8.
                bitRate -= bitRate % 8;
                int maxBitRate;
                if (IsHIK42xxCard(sHardwareID) || IsHIK43xxCard(sHardwareID))
                {
                    maxBitRate = 16000;
                }
                else if (Is4304HFHCard(sHardwareID))
                {
                    maxBitRate = 16000;
                }
                else if (Is43xxAnd4304Card(sHardwareID))
                {
                    // Channels from nSlotNum * 4 up to, but not including, nSlotNum * 4 +
                    // nTotalChannel get 8000, all others 16000. Example: slot 1 with 16 channels
                    // caps channels 4 to 19 at 8000.
                    maxBitRate = ((nChannel < nSlotNum * 4 || nChannel >= nSlotNum * 4 + nTotalChannel) ? 16000 : 8000);
                }
                else
                {
                    // Any other ID, including the default empty one, caps at 4000.
                    maxBitRate = 4000;
                }
                bitRate = Math.Max(100, Math.Min(maxBitRate, bitRate));
            }
            return bitRate;
        }

        /// <summary>
        /// Builds a four-character code, least significant byte first: 0x34363248 gives 'H', '2',
        /// '6', '4', that is "H264". Zero returns "GDI" instead.
        /// </summary>
        public static string FourCC(int nFourCC)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (nFourCC == 0)
            {
                stringBuilder = new StringBuilder("GDI");
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // Dividing by 2^(8i) and truncating shifts byte i down, and % 256 keeps only
                    // that byte. A negative nFourCC can leave a negative remainder, which
                    // Convert.ToChar rejects with an OverflowException.
                    char c = Convert.ToChar((int)((double)nFourCC / Math.Pow(2.0, i * 8)) % 256);
                    stringBuilder.Append(c.ToString());
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// The three video partitions combine the localized video label with a qualifier in
        /// parentheses; the others use one localized string each; ePartEnd and any other value
        /// return an empty string.
        /// </summary>
        public static string PartitionName(EnumPartitionType type)
        {
            switch (type)
            {
                case EnumPartitionType.ePartVideoGeneral:
                    return Vigil.Localization.Languages.GetLanString("IDS_VIDEO") + "(" + Vigil.Localization.Languages.GetLanString("IDS_GENERAL") + ")";
                case EnumPartitionType.ePartVideoAlarm:
                    return Vigil.Localization.Languages.GetLanString("IDS_VIDEO") + "(" + Vigil.Localization.Languages.GetLanString("IDS_ALARM_RESERVED") + ")";
                case EnumPartitionType.ePartVideoPos:
                    return Vigil.Localization.Languages.GetLanString("IDS_VIDEO") + "(" + Vigil.Localization.Languages.GetLanString("IDS_POS_RESERVED") + ")";
                case EnumPartitionType.ePartAudioGeneral:
                    return Vigil.Localization.Languages.GetLanString("IDS_MDIAUDIO");
                case EnumPartitionType.ePartPosGeneral:
                    return Vigil.Localization.Languages.GetLanString("IDS_POS");
                case EnumPartitionType.ePartVAPos:
                    return Vigil.Localization.Languages.GetLanString("IDS_VA_POS");
                case EnumPartitionType.ePartVAAlarms:
                    return Vigil.Localization.Languages.GetLanString("IDS_VA_ALARMS");
                case EnumPartitionType.ePartVACounter:
                    return Vigil.Localization.Languages.GetLanString("IDS_VA_COUNTERS");
                case EnumPartitionType.ePartLockedVideo:
                    return Vigil.Localization.Languages.GetLanString("IDS_LOCKED_VIDEO");
                default:
                    return "";
            }
        }

        /// <summary>
        /// An empty string or "N/A" gives "N/A". The localized updating text with ellipses is
        /// passed through untouched, so a placeholder is never handed to the date formatter.
        /// Anything else goes through CGlobals.FormatDateTime with false as its second argument and
        /// is wrapped by LanguagesHelper.LTR.
        /// </summary>
        public static string FormatFootageTime(string sDate)
        {
            if (sDate == "" || sDate == "N/A")
            {
                return "N/A";
            }
            if (sDate == Vigil.General.LanguagesHelper.AppendEllipses(Vigil.Localization.Languages.GetLanString("IDS_UPDATING")))
            {
                return sDate;
            }
            return Vigil.General.LanguagesHelper.LTR(VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(sDate, false));
        }

        #endregion Global Helper Methods
    }
}
