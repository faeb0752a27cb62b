/*
 * Holds one site-map hotspot record: connection details, caption, icon and its alignment, camera,
 * relay and input numbers, alarm status, and two rectangles. The unscaled rectangle is saved to
 * disk; the working one (Top/Left/Width/Height) is not. Serialize writes the record as a flat
 * sequence of 4-byte BitConverter ints and length-prefixed UTF-16 strings. Deserialize reads that
 * sequence back, taking later fields only when the stored version number is high enough. HitTest
 * classifies a point against the working rectangle as anchor flags and keeps mouse-over and
 * mouse-down state between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BriraZo.NET
{
    public class CHotSpot
    {
        // Constants
        private const int EDGE_GRIP_WIDTH = 5;
        /// <summary>
        /// Mask 7 covers the Left, Center and Right anchor bits (1, 2, 4); HitTest uses it to tell
        /// whether X fell in any column.
        /// </summary>
        private const int VERTICAL_ANCHOR_MASK = 7;
        /// <summary>
        /// Mask 56 covers the Top, Middle and Bottom bits (8, 16, 32), the row part of an anchor
        /// value.
        /// </summary>
        private const int HORIZONTAL_ANCHOR_MASK = 56;
        /// <summary>
        /// Serialize always stamps this version. Deserialize gates each later field on the stored
        /// version, and version 8 is the first that includes RemoteAlias.
        /// </summary>
        private const int CURRENT_VERSION = 8;

        // Hotspot Anchor Types
        public enum EnumAnchorConstants
        {
            /// <summary>
            /// Column flags use the low three bits and row flags the next three, so each combined
            /// value is one of each added together, e.g. TopRight = 8 + 4 = 12.
            /// </summary>
            zenlelixAnchorNone = 0,
            zenlelixAnchorLeft = 1,
            zenlelixAnchorCenter = 2,
            zenlelixAnchorRight = 4,
            zenlelixAnchorTop = 8,
            zenlelixAnchorMiddle = 16,
            zenlelixAnchorBottom = 32,
            zenlelixAnchorTopLeft = zenlelixAnchorTop + zenlelixAnchorLeft,
            zenlelixAnchorTopCenter = zenlelixAnchorTop + zenlelixAnchorCenter,
            zenlelixAnchorTopRight = zenlelixAnchorTop + zenlelixAnchorRight,
            zenlelixAnchorMiddleLeft = zenlelixAnchorMiddle + zenlelixAnchorLeft,
            zenlelixAnchorMiddleCenter = zenlelixAnchorMiddle + zenlelixAnchorCenter,
            zenlelixAnchorMiddleRight = zenlelixAnchorMiddle + zenlelixAnchorRight,
            zenlelixAnchorBottomLeft = zenlelixAnchorBottom + zenlelixAnchorLeft,
            zenlelixAnchorBottomCenter = zenlelixAnchorBottom + zenlelixAnchorCenter,
            zenlelixAnchorBottomRight = zenlelixAnchorBottom + zenlelixAnchorRight
        }

        // --- Hotspot icon alignment constant definitions ---
        public enum EnumVAlignConstants
        {
            zenlelixAlignTop = 0,
            zenlelixAlignMiddle = 1,
            zenlelixAlignBottom = 2
        }

        public enum EnumHAlignConstants
        {
            zenlelixAlignLeft = 0,
            zenlelixAlignCenter = 1,
            zenlelixAlignRight = 2
        }

        // --- Hotspot Constant Definitions ---
        public enum EnumHotSpotType
        {
            zenlelixHSDefault = 0,
            zenlelixHSLiveOnly = 1,
            zenlelixHSLink = 2,
            zenlelixHSRelay = 3,
            zenlelixHSDigitalInput = 4,
            zenlelixHSSensor = 5
        }

        // --- Hotspot Cleared Alarm Constant Definitions ---
        public enum EnumHotSpotAlarmStatus
        {
            /// <summary>
            /// Any status other than cleared shows the alarm ring and keeps the hotspot tooltip
            /// open.
            /// </summary>
            zenlelixClearedAlarm = 0,
            zenlelixNewAlarm = 1,
            zenlelixAckedAlarm = 2
        }

        // Class member fields
        private int m_nVersion;
        private string m_sRemoteAlias = string.Empty;
        private string m_sRemoteHost = string.Empty;
        /// <summary>
        /// Kept as an integer where -1 stands for true and 0 for false, the same form Serialize
        /// writes; IsDialup converts to and from bool.
        /// </summary>
        private int m_nIsDialup;
        private string m_sDialupEntry = string.Empty;
        private string m_sCaption = string.Empty;
        private int m_nCameraNumber;
        private int m_nUnscaledTop;
        private int m_nUnscaledLeft;
        private int m_nUnscaledWidth;
        private int m_nUnscaledHeight;
        private string m_sIconKey = string.Empty;
        private EnumVAlignConstants m_eIconVAlign;
        private EnumHAlignConstants m_eIconHAlign;
        private int m_nPreset;
        private int m_nRemotePort;
        private EnumHotSpotType m_eHotSpotType;
        private string m_sTag = string.Empty;
        private string m_sSiteMapLink = string.Empty;
        private bool m_bRelayEnabled;
        private int m_nRelayNumber;
        private bool m_bDigitalInputEnabled;
        private int m_nDigitalInputNumber;
        private EnumHotSpotAlarmStatus m_eAlarmStatus;
        private string m_sKey = string.Empty;

        // non-serialized class fields
        private int m_nTop;
        /// <summary>
        /// The working rectangle is used by HitTest, Translate and SnapToGrid; unlike the Unscaled
        /// values, Serialize never writes it.
        /// </summary>
        private int m_nLeft;
        private int m_nWidth;
        private int m_nHeight;
        private bool m_bMouseOver;
        private bool m_bMouseDown;
        private bool m_bSelected;

        /// <summary>
        /// Deserialize overwrites only the fields present in the stored version, so on a fresh
        /// object these defaults survive for older records (e.g. port 22801, camera 1).
        /// </summary>
        public CHotSpot()
        {
            m_nVersion = CURRENT_VERSION;
            m_nRemotePort = 22801;
            m_eHotSpotType = EnumHotSpotType.zenlelixHSDefault;
            m_eAlarmStatus = EnumHotSpotAlarmStatus.zenlelixClearedAlarm;
            m_nCameraNumber = 1;
        }

        public int Version { get { return m_nVersion; } }
        public string RemoteAlias { get { return m_sRemoteAlias; } set { m_sRemoteAlias = value; } }
        public string RemoteHost { get { return m_sRemoteHost; } set { m_sRemoteHost = value; } }
        public int RemotePort { get { return m_nRemotePort; } set { m_nRemotePort = value; } }
        public EnumHotSpotType HotSpotType { get { return m_eHotSpotType; } set { m_eHotSpotType = value; } }
        public string Tag { get { return m_sTag; } set { m_sTag = value; } }
        public string SiteMapLink { get { return m_sSiteMapLink; } set { m_sSiteMapLink = value; } }
        public bool RelayEnabled { get { return m_bRelayEnabled; } set { m_bRelayEnabled = value; } }
        public int RelayNumber { get { return m_nRelayNumber; } set { m_nRelayNumber = value; } }
        public bool DigitalInputEnabled { get { return m_bDigitalInputEnabled; } set { m_bDigitalInputEnabled = value; } }
        public int DigitalInputNumber { get { return m_nDigitalInputNumber; } set { m_nDigitalInputNumber = value; } }
        /// <summary>
        /// Any nonzero stored value reads as true; setting true stores -1.
        /// </summary>
        public bool IsDialup { get { return m_nIsDialup != 0; } set { m_nIsDialup = value ? -1 : 0; } }
        public string DialupEntry { get { return m_sDialupEntry; } set { m_sDialupEntry = value; } }
        public string Caption { get { return m_sCaption; } set { m_sCaption = value; } }
        public int CameraNumber { get { return m_nCameraNumber; } set { m_nCameraNumber = value; } }
        public int Top { get { return m_nTop; } set { m_nTop = value; } }
        public int Left { get { return m_nLeft; } set { m_nLeft = value; } }
        /// <summary>
        /// Width and Height clamp negative input to 0.
        /// </summary>
        public int Width { get { return m_nWidth; } set { m_nWidth = Convert.ToInt32(Math.Max(0, value)); } }
        public int Height { get { return m_nHeight; } set { m_nHeight = Convert.ToInt32(Math.Max(0, value)); } }
        /// <summary>
        /// Setting Bottom or Right changes only the size, never Top or Left. For example, Top 10
        /// with Bottom 40 gives Height 30, while Bottom 5 gives Height 0.
        /// </summary>
        public int Bottom { get { return m_nTop + m_nHeight; } set { m_nHeight = Convert.ToInt32(Math.Max(0, value - m_nTop)); } }
        public int Right { get { return m_nLeft + m_nWidth; } set { m_nWidth = Convert.ToInt32(Math.Max(0, value - m_nLeft)); } }
        public string IconKey { get { return m_sIconKey; } set { m_sIconKey = value; } }
        public EnumHAlignConstants IconHAlign { get { return m_eIconHAlign; } set { m_eIconHAlign = value; } }
        public EnumVAlignConstants IconVAlign { get { return m_eIconVAlign; } set { m_eIconVAlign = value; } }
        public bool Selected { get { return m_bSelected; } set { m_bSelected = value; } }
        public int Preset { get { return m_nPreset; } set { m_nPreset = value; } }
        public EnumHotSpotAlarmStatus DispAlarmStatus { get { return m_eAlarmStatus; } set { m_eAlarmStatus = value; } }
        internal int UnscaledTop { get { return m_nUnscaledTop; } set { m_nUnscaledTop = value; } }
        internal int UnscaledLeft { get { return m_nUnscaledLeft; } set { m_nUnscaledLeft = value; } }
        /// <summary>
        /// Unscaled sizes clamp negatives to 0 like Width/Height; this is the rectangle that is
        /// saved and that the controls use for placement.
        /// </summary>
        internal int UnscaledWidth { get { return m_nUnscaledWidth; } set { m_nUnscaledWidth = Convert.ToInt32(Math.Max(0, value)); } }
        internal int UnscaledHeight { get { return m_nUnscaledHeight; } set { m_nUnscaledHeight = Convert.ToInt32(Math.Max(0, value)); } }
        internal bool MouseOver { get { return m_bMouseOver; } }
        internal bool MouseDown { get { return m_bMouseDown; } }
        internal string Key { get { return m_sKey; } }

        // Needed for calculating File lengths
        public int Size
        {
            get
            {
                // A fixed 72 bytes plus the UTF-16 byte count of six of the strings. Serialize
                // writes this value as the record's first int.
                return 72
                    + Encoding.Unicode.GetByteCount(m_sRemoteHost)
                    + Encoding.Unicode.GetByteCount(m_sDialupEntry)
                    + Encoding.Unicode.GetByteCount(m_sCaption)
                    + Encoding.Unicode.GetByteCount(m_sIconKey)
                    + Encoding.Unicode.GetByteCount(m_sTag)
                    + Encoding.Unicode.GetByteCount(m_sSiteMapLink);
            }
        }

        // --- Hotspot Method Definitions ---
        internal void Translate(int cx, int cy)
        {
            // Moves only the working rectangle by a delta; the saved Unscaled values are left as
            // they are.
            m_nLeft += cx;
            m_nTop += cy;
        }

        internal void SnapToGrid(int nGridSize)
        {
            // Each value rounds up to the next multiple of nGridSize: with grid 10, 23 becomes 30
            // and 20 stays 20. Integer division truncates toward zero, so -7 becomes 0. A grid
            // size of 0 throws DivideByZeroException.
            m_nTop = ((m_nTop + nGridSize - 1) / nGridSize) * nGridSize;
            m_nLeft = ((m_nLeft + nGridSize - 1) / nGridSize) * nGridSize;
            m_nWidth = ((m_nWidth + nGridSize - 1) / nGridSize) * nGridSize;
            m_nHeight = ((m_nHeight + nGridSize - 1) / nGridSize) * nGridSize;
        }

        internal int HitTest(MouseButton button, int X, int Y)
        {
            EnumAnchorConstants n = EnumAnchorConstants.zenlelixAnchorNone;

            // Columns are tested in the order left grip, right grip, interior. With Left 100 and
            // Width 50, X 103 gives Left, X 147 gives Right, X 120 gives Center, and X 99 or 150
            // gives none. On a box 10 wide or less, the left grip wins where the two grips
            // overlap.
            if (X - Left <= EDGE_GRIP_WIDTH && X >= Left) n = EnumAnchorConstants.zenlelixAnchorLeft;
            else if (Right - X <= EDGE_GRIP_WIDTH && X < Right) n = EnumAnchorConstants.zenlelixAnchorRight;
            else if (X >= Left && X < Right) n = EnumAnchorConstants.zenlelixAnchorCenter;

            // Row flags are added the same way, so the result is one column flag plus one row
            // flag; for example, X 103 with Y at Top gives 1 + 8 = 9, TopLeft.
            if (Y - Top <= EDGE_GRIP_WIDTH && Y >= Top) n += (int)EnumAnchorConstants.zenlelixAnchorTop;
            else if (Bottom - Y <= EDGE_GRIP_WIDTH && Y < Bottom) n += (int)EnumAnchorConstants.zenlelixAnchorBottom;
            else if (Y >= Top && Y < Bottom) n += (int)EnumAnchorConstants.zenlelixAnchorMiddle;

            // The point counts as over the hotspot only when both a column bit and a row bit were
            // set. A point inside only one band gives a partial value with MouseOver false.
            m_bMouseOver = ((n & (EnumAnchorConstants)VERTICAL_ANCHOR_MASK) != 0 && (n & (EnumAnchorConstants)HORIZONTAL_ANCHOR_MASK) != 0);
            // MouseDown latches true on a left press over the hotspot and stays set on later
            // left-button calls even off it; any other button clears it.
            if (m_bMouseOver && button == MouseButton.Left) m_bMouseDown = true;
            if (button != MouseButton.Left) m_bMouseDown = false;

            return (int)n;
        }

        public void Serialize(FileStream outStream)
        {
            // This field order is the file format and must match Deserialize exactly. Ints are 4
            // bytes each, and strings go through SerializeString as a byte count followed by
            // UTF-16 bytes. The unscaled rectangle is what gets saved.
            outStream.Write(BitConverter.GetBytes(Size), 0, 4);
            outStream.Write(BitConverter.GetBytes(CURRENT_VERSION), 0, 4);
            SerializeString(outStream, RemoteHost);
            outStream.Write(BitConverter.GetBytes(IsDialup ? -1 : 0), 0, 4);
            SerializeString(outStream, DialupEntry);
            SerializeString(outStream, Caption);
            outStream.Write(BitConverter.GetBytes(CameraNumber), 0, 4);
            outStream.Write(BitConverter.GetBytes(UnscaledTop), 0, 4);
            outStream.Write(BitConverter.GetBytes(UnscaledLeft), 0, 4);
            outStream.Write(BitConverter.GetBytes(UnscaledWidth), 0, 4);
            outStream.Write(BitConverter.GetBytes(UnscaledHeight), 0, 4);
            SerializeString(outStream, IconKey);
            outStream.Write(BitConverter.GetBytes((int)IconVAlign), 0, 4);
            outStream.Write(BitConverter.GetBytes((int)IconHAlign), 0, 4);
            outStream.Write(BitConverter.GetBytes(Preset), 0, 4);
            outStream.Write(BitConverter.GetBytes(RemotePort), 0, 4);
            outStream.Write(BitConverter.GetBytes((int)HotSpotType), 0, 4);
            SerializeString(outStream, Tag);
            SerializeString(outStream, SiteMapLink);
            outStream.Write(BitConverter.GetBytes(RelayNumber), 0, 4);
            outStream.Write(BitConverter.GetBytes(DigitalInputNumber), 0, 4);
            SerializeString(outStream, RemoteAlias);
        }

        public void Deserialize(FileStream inStream)
        {
            byte[] buffer = new byte[4];

            // The leading size int is read into a local; reading then continues field by field in
            // the order Serialize wrote them.
            inStream.Read(buffer, 0, 4);
            int size = BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            m_nVersion = BitConverter.ToInt32(buffer, 0);

            RemoteHost = DeserializeString(inStream);
            inStream.Read(buffer, 0, 4);
            // BitConverter.ToBoolean looks only at the first byte, so a stored -1 reads as true.
            IsDialup = BitConverter.ToBoolean(buffer, 0);
            DialupEntry = DeserializeString(inStream);
            Caption = DeserializeString(inStream);

            inStream.Read(buffer, 0, 4);
            CameraNumber = BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            UnscaledTop = BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            UnscaledLeft = BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            UnscaledWidth = BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            UnscaledHeight = BitConverter.ToInt32(buffer, 0);

            IconKey = DeserializeString(inStream);

            inStream.Read(buffer, 0, 4);
            IconVAlign = (EnumVAlignConstants)BitConverter.ToInt32(buffer, 0);

            inStream.Read(buffer, 0, 4);
            IconHAlign = (EnumHAlignConstants)BitConverter.ToInt32(buffer, 0);

            // Each block below reads fields added in a later version. The blocks must stay in
            // ascending order because the fields sit one after another in the stream. A version 1
            // record stops after IconHAlign, and Preset, port and the rest keep the values the
            // object already holds.
            if (m_nVersion > 1)
            {
                inStream.Read(buffer, 0, 4);
                m_nPreset = BitConverter.ToInt32(buffer, 0);
            }

            if (m_nVersion > 2)
            {
                inStream.Read(buffer, 0, 4);
                m_nRemotePort = BitConverter.ToInt32(buffer, 0);
            }

            if (m_nVersion > 3)
            {
                inStream.Read(buffer, 0, 4);
                m_eHotSpotType = (EnumHotSpotType)BitConverter.ToInt32(buffer, 0);
                Tag = DeserializeString(inStream);
            }

            if (m_nVersion > 4)
            {
                SiteMapLink = DeserializeString(inStream);
            }

            if (m_nVersion > 5)
            {
                inStream.Read(buffer, 0, 4);
                RelayNumber = BitConverter.ToInt32(buffer, 0);
            }

            if (m_nVersion > 6)
            {
                inStream.Read(buffer, 0, 4);
                DigitalInputNumber = BitConverter.ToInt32(buffer, 0);
            }

            if (m_nVersion > 7)
            {
                RemoteAlias = DeserializeString(inStream);
            }
        }

        /// <summary>
        /// Writes a 4-byte byte count and then the UTF-16 bytes: "AB" writes 4 followed by four
        /// bytes, and an empty string writes only the count 0.
        /// </summary>
        private void SerializeString(FileStream outStream, string s)
        {
            int byteCount = Encoding.Unicode.GetByteCount(s);
            outStream.Write(BitConverter.GetBytes(byteCount), 0, 4);

            if (byteCount > 0)
            {
                outStream.Write(Encoding.Unicode.GetBytes(s), 0, byteCount);
            }
        }

        private string DeserializeString(FileStream inStream)
        {
            string s = string.Empty;
            byte[] buffer4 = new byte[4];

            inStream.Read(buffer4, 0, 4);
            int byteCount = BitConverter.ToInt32(buffer4, 0);

            // A count larger than what is left in the stream is cut to the remaining length. A
            // zero or negative count yields an empty string without reading further.
            long remaining = Math.Max(0L, inStream.Length - inStream.Position);
            if (byteCount > remaining)
            {
                byteCount = (int)remaining;
            }

            if (byteCount > 0)
            {
                byte[] byteArray = new byte[byteCount];
                inStream.Read(byteArray, 0, byteCount);

                // From version 3 on the strings are UTF-16, as Serialize writes them; older
                // records hold ANSI text.
                if (m_nVersion > 2)
                {
                    s = Encoding.Unicode.GetString(byteArray);
                }
                else
                {
                    s = Encoding.Default.GetString(byteArray);
                }
            }

            // NUL characters are stripped from the result, e.g. "AB\0\0" returns "AB".
            return s.Replace("\0", string.Empty);
        }
    }
}
