/*
 * Builds and reads pipe-delimited string keys that identify tree nodes and camera views, and
 * creates the server nodes that carry those keys. A full key has 17 fields in the order of
 * EnumTVCKeyField: type ID, server GUID, number, group, feed speed, sub-stream flag,
 * reduced-resolution flag, four window rectangle values, three snap-layout values, view mode, then
 * digital and physical PTZ preset numbers. TVCKey and TVCKeyEx write keys, and UpdateTVCCameraKey
 * rewrites one while keeping its identity fields. Each getter splits the key and reads one fixed
 * index, falling back to a default when the key is too short. Root nodes use a marker instead of a
 * numeric type ID and carry no other fields.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    internal static class CTreeViewClient
    {
        /// <summary>
        /// Root nodes use these markers as their whole key instead of a numeric type ID, and
        /// GetTVCTypeByID maps them back to their enum values.
        /// </summary>
        private const string TVC_SERVERS_ROOT_KEY = "<SERVERS_ROOT>";
        private const string TVC_REVIEW_STATIONS_ROOT_KEY = "<REVIEW_STATIONS_ROOT>";
        private const string TVC_UDP_CAMERA_ROOT_KEY = "<UDP_CAMERA_ROOT>";

        /// <summary>
        /// Every field index depends on this separator, so a field value containing it would shift
        /// all later fields.
        /// </summary>
        public const string KEY_DELIMITER = "|";

        /// <summary>
        /// Only the part before the first delimiter is examined, so a bare root marker with no
        /// delimiter is also recognised.
        /// </summary>
        private static EnumTVCType GetTVCTypeByKey(string sKey)
        {
            var delimiterInd = sKey.IndexOf(KEY_DELIMITER);
            return GetTVCTypeByID(delimiterInd >= 0 ? sKey.Substring(0, delimiterInd) : sKey);
        }

        private static EnumTVCType GetTVCTypeByID(string sID)
        {
            // The three root markers are matched first, and any other ID is parsed as the integer
            // value of the enum member.
            return sID switch
            {
                TVC_SERVERS_ROOT_KEY => EnumTVCType.eTVCServersRoot,
                TVC_REVIEW_STATIONS_ROOT_KEY => EnumTVCType.eTVCReviewStationsRoot,
                TVC_UDP_CAMERA_ROOT_KEY => EnumTVCType.eTVCUDPCameraRoot,
                _ => (EnumTVCType)sID.ToInt32WithDefault(),
            };
        }

        /// <summary>
        /// Inverse of GetTVCTypeByID: for example, eTVCCamera gives "4" and eTVCServersRoot gives
        /// its marker.
        /// </summary>
        private static string TVCID(EnumTVCType e)
        {
            return e switch
            {
                EnumTVCType.eTVCServersRoot => TVC_SERVERS_ROOT_KEY,
                EnumTVCType.eTVCReviewStationsRoot => TVC_REVIEW_STATIONS_ROOT_KEY,
                EnumTVCType.eTVCUDPCameraRoot => TVC_UDP_CAMERA_ROOT_KEY,
                _ => ((int)e).ToString(),
            };
        }

        /// <summary>
        /// Writes every field in EnumTVCKeyField order. For example, a camera with GUID G and
        /// number 3 and all defaults gives "4|G|3||" followed by the speed value,
        /// "False|False|-1|-1|-1|-1|1|1|1", the view-mode value and "-1|-1".
        /// </summary>
        private static string TVCKeyEx(EnumTVCType e,
                                       string guid,
                                       int nNO,
                                       string sGroup = "",
                                       ePlaySpeed eFeedSpeed = ePlaySpeed.ePlaySpeed_1X,
                                       bool bSubStream = false, bool bReducedResolution = false,
                                       int frmleft = -1, int frmTop = -1, int frmWidth = -1, int frmHeight = -1,
                                       int snapLayoutBoxOrder = 1, int snapLayoutBoxColSpan = 1, int snapLayoutBoxRowSpan = 1,
                                       eViewMode eViewMode = eViewMode.enumDefaultMode,
                                       int digitalPTZNO = -1, int physicalPTZNO = -1)
        {
            // The servers root key is just its marker. TVCKey returns early for the other roots
            // before they get here, but called directly they would receive the full 17-field
            // layout.
            if (e == EnumTVCType.eTVCServersRoot)
                return TVCID(e);

            var items = new string[] {
                TVCID(e),
                guid,
                nNO.ToString(),
                sGroup,
                ((int)eFeedSpeed).ToString(),
                bSubStream.ToString(),
                bReducedResolution.ToString(),
                frmleft.ToString(), frmTop.ToString(), frmWidth.ToString(), frmHeight.ToString(),
                snapLayoutBoxOrder.ToString(), snapLayoutBoxColSpan.ToString(), snapLayoutBoxRowSpan.ToString(),
                ((int)eViewMode).ToString(),
                digitalPTZNO.ToString(), physicalPTZNO.ToString()
            };

            return string.Join(KEY_DELIMITER, items);
        }

        internal static string TVCKey(EnumTVCType e,
                       CServer? oServer = null,
                       int nNO = 0,
                       string sGroup = "",
                       ePlaySpeed eFeedSpeed = ePlaySpeed.ePlaySpeed_1X,
                       bool bSubStream = false, bool bReducedResolution = false,
                       int frmleft = -1, int frmTop = -1, int frmWidth = -1, int frmHeight = -1,
                       int snapLayoutBoxOrder = 1, int snapLayoutBoxColSpan = 1, int snapLayoutBoxRowSpan = 1,
                       eViewMode eViewMode = eViewMode.enumDefaultMode,
                       int digitalPTZNO = -1, int physicalPTZNO = -1)
        {
            // Root nodes are identified by type alone, so they need no server.
            if (e == EnumTVCType.eTVCServersRoot
                || e == EnumTVCType.eTVCReviewStationsRoot
                || e == EnumTVCType.eTVCUDPCameraRoot)
            {
                return TVCID(e);
            }

            // The server's GUID fills field 1, and GetTVCGetGUID and ReplaceGuidStringOfKey rely
            // on that position.
            if (oServer != null)
            {
                // Servers are identified by their unique guid.
                var gGuid = oServer.GUID;
                return TVCKeyEx(
                    e, gGuid, nNO, sGroup, eFeedSpeed, bSubStream, bReducedResolution,
                    frmleft, frmTop, frmWidth, frmHeight,
                    snapLayoutBoxOrder, snapLayoutBoxColSpan, snapLayoutBoxRowSpan,
                    eViewMode, digitalPTZNO, physicalPTZNO
                );
            }

            // With no server, every non-root type yields an empty key.
            return string.Empty;
        }

        internal static string GetTVCGroupKey(string sGroup)
        {
            // Group keys have only two fields, "15|name", because eTVCGroup has the value 15, so
            // the group name sits where other keys hold the GUID.
            return TVCID(EnumTVCType.eTVCGroup) + "|" + sGroup;
        }

        internal static bool GetTVCCheckNode(EnumTVCType e, TreeNode? nod)
        {
            if (nod == null)
                return false;

            // The type is read from the node's Name, which is where the caller is expected to
            // store the key.
            return GetTVCTypeByKey(nod.Name) == e;
        }

        internal static string GetTVCGetGUID(string sKey)
        {
            // TVCType | GUID | ...
            var sslist = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // The GUID is upper-cased so it can be compared without regard to case. A key with no
            // delimiter, such as a root key, gives an empty string.
            if (sslist.Length > 1)
                return sslist[1].ToUpper();

            return string.Empty;
        }

        internal static string ReplaceGuidStringOfKey(string sKey, string newGuidString)
        {
            // TVCType | GUID | ...
            var sslist = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // A key with a single field is returned unchanged, because joining one element gives
            // back the original string.
            if (sslist.Length > 1)
            {
                if (sslist[1] != newGuidString)
                    sslist[1] = newGuidString;
            }

            return string.Join(KEY_DELIMITER, sslist);
        }

        internal static string ReplaceTVCFieldOfKey(string sKey, EnumTVCKeyField tvcKeyField, string newFieldString)
        {
            // TVCType | GUID | NO
            var sslist = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // The enum value is the field position, so eTVCFieldNO replaces index 2. Keys too
            // short to have that field come back unchanged.
            if (sslist.Length > (int)tvcKeyField)
            {
                if (sslist[(int)tvcKeyField] != newFieldString)
                    sslist[(int)tvcKeyField] = newFieldString;
            }

            return string.Join(KEY_DELIMITER, sslist);
        }

        internal static string GetTVCGetGroupName(string sKey)
        {
            const int TVC_TYPE_SKIP_COUNT = 1;

            var sslist = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // Reads index 1, which holds the name in keys built by GetTVCGroupKey.
            if (sslist.Length > TVC_TYPE_SKIP_COUNT)
                return sslist[TVC_TYPE_SKIP_COUNT];

            return string.Empty;
        }

        internal static string UpdateTVCCameraKey(string sKey,
                                     string sGroup,
                                     ePlaySpeed eFeedSpeed,
                                     bool bSubStream,
                                     bool bReducedResolution,
                                     int frmleft, int frmTop, int frmWidth, int frmHeight,
                                     int snapLayoutBoxOrder = 1, int snapLayoutBoxColSpan = 1, int snapLayoutBoxRowSpan = 1,
                                     eViewMode eViewMode = eViewMode.enumDefaultMode)
        {
            // Type, GUID and number come from the existing key. Every display field is replaced by
            // the arguments.
            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // A full 17-field key keeps its digital and physical PTZ preset numbers from indexes
            // 15 and 16.
            if (ss.Length > 16)
                return TVCKeyEx(
                    (EnumTVCType)ss[0].ToInt32WithDefault(),
                    ss[1],
                    ss[2].ToInt32WithDefault(),
                    sGroup,
                    eFeedSpeed, bSubStream, bReducedResolution,
                    frmleft, frmTop, frmWidth, frmHeight,
                    snapLayoutBoxOrder, snapLayoutBoxColSpan, snapLayoutBoxRowSpan,
                    eViewMode,
                    ss[15].ToInt32WithDefault(),
                    ss[16].ToInt32WithDefault());

            // A shorter key that still has type, GUID and number gets both preset numbers reset to
            // -1. Keys with fewer than three fields give an empty string.
            if (ss.Length > 2)
                return TVCKeyEx(
                    (EnumTVCType)ss[0].ToInt32WithDefault(),
                    ss[1],
                    ss[2].ToInt32WithDefault(),
                    sGroup,
                    eFeedSpeed, bSubStream, bReducedResolution,
                    frmleft, frmTop, frmWidth, frmHeight,
                    snapLayoutBoxOrder, snapLayoutBoxColSpan, snapLayoutBoxRowSpan,
                    eViewMode,
                    -1, -1);

            return string.Empty;
        }

        internal static bool GetTVCCheckCamera(TreeNode? nod)
        {
            // Plain cameras and both PTZ variants all count as cameras, because they share the
            // same camera-number field.
            return GetTVCCheckNode(EnumTVCType.eTVCCamera, nod)
                    || GetTVCCheckNode(EnumTVCType.eTVCDigitalPTZ, nod)
                    || GetTVCCheckNode(EnumTVCType.eTVCPhysicalPTZ, nod);
        }

        internal static int GetTVCCameraNo(string sKey)
        {
            const int TVC_TYPE_SKIP_COUNT = 2;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            var tvcType = GetTVCTypeByKey(sKey);
            // Only camera-type keys give a number, for example "4|G|3|..." gives 3. Every other
            // type, and a key too short to have a number, gives -1.
            if (tvcType == EnumTVCType.eTVCCamera
                || tvcType == EnumTVCType.eTVCDigitalPTZ
                || tvcType == EnumTVCType.eTVCPhysicalPTZ)
            {
                return ss.Length > TVC_TYPE_SKIP_COUNT ? ss[TVC_TYPE_SKIP_COUNT].ToInt32WithDefault(-1) : -1;
            }
            return -1;   // invalid no
        }

        internal static int GetTVCDigitalPTZPresetNo(string sKey)
        {
            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // Index 15 exists only in full-length keys, and the number is returned only for
            // digital PTZ nodes.
            if (ss.Length > 15 && GetTVCTypeByKey(sKey) == EnumTVCType.eTVCDigitalPTZ)
            {
                return ss[15].ToInt32WithDefault(-1);
            }

            return -1;   // invalid no
        }

        internal static int GetTVCPhysicalPTZPresetNo(string sKey)
        {
            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // Same as the digital preset, but this reads index 16 and only for physical PTZ nodes.
            if (ss.Length > 16 && GetTVCTypeByKey(sKey) == EnumTVCType.eTVCPhysicalPTZ)
            {
                return ss[16].ToInt32WithDefault(-1);
            }

            return -1;   // invalid no
        }

        internal static ePlaySpeed GetTVCFeedSpeed(string sKey)
        {
            const int FEED_SPEED_IDX = 4;

            const ePlaySpeed DEFAULT_FEED_SPEED = ePlaySpeed.ePlaySpeed_1X;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            var feedSpeed = ss.Length > FEED_SPEED_IDX ? (ePlaySpeed)ss[FEED_SPEED_IDX].ToInt32WithDefault((int)DEFAULT_FEED_SPEED) : DEFAULT_FEED_SPEED;
            // Any value outside the integer range from ePlaySpeed_0_1X to ePlaySpeed_1X_10 falls
            // back to 1X, so a corrupted field cannot give an undefined speed.
            if (feedSpeed < ePlaySpeed.ePlaySpeed_0_1X || feedSpeed > ePlaySpeed.ePlaySpeed_1X_10)
                feedSpeed = DEFAULT_FEED_SPEED;

            return feedSpeed;
        }

        internal static bool GetTVCSubStream(string sKey)
        {
            const int SUB_STREAM_IDX = 5;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // A key too short to hold the flag reads as false.
            return ss.Length > SUB_STREAM_IDX ? ss[SUB_STREAM_IDX].ToBooleanVerboseWithDefault(false) : false;
        }

        internal static bool GetTVCReducedResolution(string sKey)
        {
            const int REDUCED_RESOLUTION_IDX = 6;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > REDUCED_RESOLUTION_IDX ? ss[REDUCED_RESOLUTION_IDX].ToBooleanVerboseWithDefault(false) : false;
        }

        internal static int GetTVCFrmLeft(string sKey)
        {
            const int TVC_CAM_VIEW_RECT_LEFT_IDX = 7;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // -1 matches the value TVCKeyEx writes when no rectangle is given, so callers can
            // treat -1 as unset for any of the four rectangle fields.
            return ss.Length > TVC_CAM_VIEW_RECT_LEFT_IDX ? ss[TVC_CAM_VIEW_RECT_LEFT_IDX].ToInt32WithDefault(-1) : -1;
        }

        internal static int GetTVCFrmTop(string sKey)
        {
            const int TVC_CAM_VIEW_RECT_TOP_IDX = 8;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > TVC_CAM_VIEW_RECT_TOP_IDX ? ss[TVC_CAM_VIEW_RECT_TOP_IDX].ToInt32WithDefault(-1) : -1;
        }

        internal static int GetTVCFrmWidth(string sKey)
        {
            const int TVC_CAM_VIEW_RECT_WIDTH_IDX = 9;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > TVC_CAM_VIEW_RECT_WIDTH_IDX ? ss[TVC_CAM_VIEW_RECT_WIDTH_IDX].ToInt32WithDefault(-1) : -1;
        }

        internal static int GetTVCFrmHeight(string sKey)
        {
            const int TVC_CAM_VIEW_RECT_HEIGHT_IDX = 10;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > TVC_CAM_VIEW_RECT_HEIGHT_IDX ? ss[TVC_CAM_VIEW_RECT_HEIGHT_IDX].ToInt32WithDefault(-1) : -1;
        }

        internal static int GetTVCSnapLayoutBoxOrder(string sKey)
        {
            const int SNAP_LAYOUT_BOX_ORDER = 11;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // The fallback of 1 matches the default TVCKeyEx writes for the order and both spans.
            return ss.Length > SNAP_LAYOUT_BOX_ORDER ? ss[SNAP_LAYOUT_BOX_ORDER].ToInt32WithDefault(1) : 1;
        }

        internal static int GetTVCSnapLayoutBoxColSpan(string sKey)
        {
            const int SNAP_LAYOUT_BOX_COL_SPAN = 12;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > SNAP_LAYOUT_BOX_COL_SPAN ? ss[SNAP_LAYOUT_BOX_COL_SPAN].ToInt32WithDefault(1) : 1;
        }

        internal static int GetTVCSnapLayoutRowBoxSpan(string sKey)
        {
            const int SNAP_LAYOUT_BOX_ROW_SPAN = 13;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            return ss.Length > SNAP_LAYOUT_BOX_ROW_SPAN ? ss[SNAP_LAYOUT_BOX_ROW_SPAN].ToInt32WithDefault(1) : 1;
        }

        internal static eViewMode GetTVCViewMode(string sKey)
        {
            const int VIEW_MODE_IDX = 14;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // A missing field gives enumDefaultMode, while a field that is present is parsed with
            // 1 as its fallback.
            return ss.Length > VIEW_MODE_IDX ? (eViewMode)ss[VIEW_MODE_IDX].ToInt32WithDefault(1) : eViewMode.enumDefaultMode;
        }

        internal static int GetTVCAudioNo(string sKey)
        {
            const int TVC_TYPE_SKIP_COUNT = 2;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // A non-audio or short key gives 0, while an audio key whose number field cannot be
            // read uses the -1 fallback.
            if (ss.Length > TVC_TYPE_SKIP_COUNT && GetTVCTypeByKey(sKey) == EnumTVCType.eTVCAudio)
            {
                return ss[TVC_TYPE_SKIP_COUNT].ToInt32WithDefault(-1);
            }
            return 0;
        }

        internal static int GetTVCRelayNo(string sKey)
        {
            const int TVC_TYPE_SKIP_COUNT = 2;

            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // Uses the same rule as GetTVCAudioNo: 0 for the wrong type or a short key, and -1 as
            // the fallback inside a relay key.
            if (ss.Length > TVC_TYPE_SKIP_COUNT && GetTVCTypeByKey(sKey) == EnumTVCType.eTVCRelay)
            {
                return ss[TVC_TYPE_SKIP_COUNT].ToInt32WithDefault(-1);
            }
            return 0;
        }

        /// <summary>
        /// Migrating from older version.
        /// </summary>
        internal static string MigrateTVCKey(string sKey)
        {
            var ss = sKey.Split(new string[] { KEY_DELIMITER }, StringSplitOptions.None);
            // Only a five-field key is converted, into a four-field camera key: old field 4
            // becomes the GUID, field 2 the number and field 3 the group. Old fields 0 and 1 are
            // dropped, and any other length gives an empty string.
            if (ss.Length == 5)
                return string.Join(KEY_DELIMITER, TVCID(EnumTVCType.eTVCCamera), ss[4], ss[2], ss[3]);
            return string.Empty;
        }

        internal static IEnumerable<Dvr> GenerateSitesDvrNodes(IEnumerable<CServer> servers, bool initializeNodesWithDefaultTemplate)
        {
            var dvrNodeList = new List<Dvr>();
            foreach (var oServer in servers)
            {
                Dvr nod;
                // The order of these checks decides the node class: review station first, then
                // simulated DVR, then Hik server type, else a generic server. Each node starts
                // with an offline icon.
                if (oServer.IsReviewStation)
                {
                    nod = new ReviewStation
                    {
                        Icon = "ReviewStationOffline"
                    };
                }
                else if (oServer.IsHikSimulatedDvr)
                {
                    nod = new UdpCamera() { Icon = "UdpSimulatedDvrOffline" };
                }
                else if (oServer.Type == ServerType.HikServer)
                {
                    nod = new HikDvr() { Icon = "HikServerOffline" };
                }
                else
                {
                    nod = new BriraZo.NET.Server
                    {
                        Icon = "Offline"
                    };
                }
                nod.Header = oServer.Description;
                // The key is built from the server found by GUID in LocalServices.DvrServers, not
                // from oServer itself, so each server passed in must be present there.
                nod.Data = TVCKey(EnumTVCType.eTVCServer, LocalServices.DvrServers[oServer.GUID]);
                nod.ServerGroupData = oServer.ServerGroupKey;
                nod.Path = oServer.Path;
                nod.Guid = oServer.GUID;
                nod.NotEncryptedStatusVisible = oServer.NoEncryptionWarning;
                // Child nodes are created only when the caller asks for the default template.
                if (initializeNodesWithDefaultTemplate)
                    nod.InitializeChildrenWithDefaultTemplate();
                dvrNodeList.Add(nod);
            }

            return dvrNodeList;
        }

        /// <summary>
        /// Each value is the position of its field in a key, and ReplaceTVCFieldOfKey uses it
        /// directly as an array index. The order must match the array built in TVCKeyEx.
        /// </summary>
        internal enum EnumTVCKeyField
        {
            eTVCFieldID,
            eTVCFieldGUID,
            eTVCFieldNO,
            eTVCFieldGroup,
            eTVCFieldFeedSpeed,
            eTVCFieldSubStream,
            eTVCFieldReducedResolution,
            eTVCFieldFrmLeft,
            eTVCFieldFrmTop,
            eTVCFieldFrmWidth,
            eTVCFieldFrmHeight,
            eTVCFieldSnapLayoutBoxOrder,
            eTVCFieldSnapLayoutBoxColSpan,
            eTVCFieldSnapLayoutBoxRowSpan,
            eTVCFieldViewMode,
            eTVCFieldDigitalPTZPresetNO,
            eTVCFieldPhysicalPTZPresetNO
        }

        /// <summary>
        /// Keys store these members as their integer values in field 0, so reordering or inserting
        /// members changes which type an existing key parses to.
        /// </summary>
        internal enum EnumTVCType
        {
            eTVCUnknown,
            eTVCServersRoot,
            eTVCServer,
            eTVCCameraGroup,
            eTVCCamera,
            eTVCCameraDisplayAll,
            eTVCAudioGroup,
            eTVCAudio,
            eTVCVPOSGroup,
            eTVCVPOSAlarm,
            eTVCVPOSException,
            eTVCVPOSSettings,
            eTVCVPOSReport,
            eTVCVPOSSearch,
            eTVCChat_Deprecated,
            eTVCGroup,
            eTVCRelayGroup,
            eTVCRelay,
            eTVCRelayRefresh,
            eTVCServerAlarm,
            eTVCServerLivePOS,
            eTVCAuditLog,
            eTVCTaggedFootage,
            eTVCUserAudit,
            eTVCFootageRange,
            eTVCServerExports,
            eTVCReviewStationsRoot,
            eTVCUDPCameraRoot,
            eTVCUserAuditReports,
            eTVCUserAuditSettings,
            eTVCOther,
            eTVCQuickExport,
            eTVCBandwidthTest,
            eTVCFolder,
            eTVCRemoteExports,
            eTVCDigitalPTZ,
            eTVCPhysicalPTZ,
            eTVCEnd
        }
    }
}
