/*
 * Holds one site-map hot spot's position, caption, icon, camera, relay, input and link settings,
 * and converts it to and from a versioned binary record. FromStream first restores defaults
 * through Reset, then reads the fields in a fixed order. It reads fields added in later versions
 * only when the stored version is high enough, so older records keep the defaults for them.
 * ToStream always writes the full current layout, preceded by Size and CURRENT_VERSION. Strings go
 * through ReadString and WriteString as text prefixed by its byte count.
 */
using System;
using System.IO;
using System.Text;

namespace SiteMapDesigner.Models
{
    public class HotSpot
    {
        /// <summary>
        /// Written into every record by ToStream; when a field is appended, this value, a new
        /// version guard in FromStream and a new write in ToStream must change together.
        /// </summary>
        private const int CURRENT_VERSION = 8;
        /// <summary>
        /// Holds the icon as its uppercase enum name, or empty; this string is what gets
        /// serialized, while Icon converts to and from it.
        /// </summary>
        private string iconKey = string.Empty;
        public bool IsDialup {  get; set; }
        public string RemoteHost { get; set; } = string.Empty;
        public string DialupEntry { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public int CameraNumber { get; set; }
        public int UnscaledTop { get; set; }
        public int UnscaledLeft { get; set; }
        public int UnscaledWidth { get; set; }
        public int UnscaledHeight { get; set; }
        public string Tag { get; set; } = string.Empty;
        public string SiteMapLink { get; set; } = string.Empty;
        public EnumHotSpotIcon Icon
        {
            get
            {
                // Lowercasing reverses GetIconKey: "CAM_PTZ" becomes "cam_ptz" and parses to
                // cam_ptz, while an empty or unknown key falls back to empty.
                if (!Enum.TryParse<EnumHotSpotIcon>(iconKey.ToLower(), out var result))
                    result = EnumHotSpotIcon.empty;
                return result;
            }
            set => iconKey = GetIconKey(value);
        }
        public EnumVAlignConstants IconVAlign { get; set; }
        public EnumHAlignConstants IconHAlign { get; set; }
        public int Preset { get; set; }
        public int RemotePort { get; set; }
        public EnumHotSpotType HotSpotType { get; set; }
        public int RelayNumber { get; set; }
        public int DigitalInputNumber { get; set; }
        public string RemoteAlias { get; set; } = string.Empty;
        /// <summary>
        /// Byte length of exactly what ToStream writes, including its own leading size field. The
        /// 12 covers size, version and the RemoteHost length prefix, and each 4 is one int field or
        /// string length prefix. Strings count as UTF-16, so a Caption of "Gate" adds 8.
        /// </summary>
        public int Size =>
            12 +
            Encoding.Unicode.GetByteCount(RemoteHost) + 4 +
            4 + Encoding.Unicode.GetByteCount(DialupEntry) + 4 + Encoding.Unicode.GetByteCount(Caption) + 4 +
            4 + 4 + 4 + 4 + 4 +
            Encoding.Unicode.GetByteCount(iconKey) + 4 +
            4 + 4 + 4 + 4 +
            4 + Encoding.Unicode.GetByteCount(Tag) + 4 + Encoding.Unicode.GetByteCount(SiteMapLink) +
            4 + 4 + 4 + Encoding.Unicode.GetByteCount(RemoteAlias);
        public HotSpot()
        {
            Reset();
        }

        public void FromStream(Stream stream)
        {
            // Resetting first means fields absent from older records keep their defaults; a
            // version 3 record, for example, leaves Tag empty and RelayNumber 1.
            Reset();
            // leaveOpen is true, so disposing this reader, or those in ReadString, leaves the
            // shared stream open for the next field or record.
            using var reader = new BinaryReader(stream, Encoding.Default, true);
            // The stored size is skipped; only the version decides which fields follow.
            reader.ReadInt32(); // size
            int version = reader.ReadInt32();
            RemoteHost = ReadString(stream, version);
            IsDialup = reader.ReadInt32() != 0;
            DialupEntry = ReadString(stream, version);
            Caption = ReadString(stream, version);
            CameraNumber = reader.ReadInt32();
            UnscaledTop = reader.ReadInt32();
            UnscaledLeft = reader.ReadInt32();
            UnscaledWidth = reader.ReadInt32();
            UnscaledHeight = reader.ReadInt32();
            iconKey = ReadString(stream, version);
            IconVAlign = (EnumVAlignConstants)reader.ReadInt32();
            IconHAlign = (EnumHAlignConstants)reader.ReadInt32();
            // Each guard reads a field appended in a later version, and the order must match
            // ToStream exactly because fields carry no tags.
            if (version > 1)
            {
                Preset = reader.ReadInt32();
            }
            if (version > 2)
            {
                RemotePort = reader.ReadInt32();
            }
            if (version > 3)
            {
                HotSpotType = (EnumHotSpotType)reader.ReadInt32();
                Tag = ReadString(stream, version);
            }
            if (version > 4)
            {
                SiteMapLink = ReadString(stream, version);
            }
            if (version > 5)
            {
                // Relay and digital-input numbers are stored zero-based and exposed one-based, so
                // a stored 0 reads as 1 and ToStream subtracts 1 again.
                RelayNumber = reader.ReadInt32() + 1;
            }
            if (version > 6)
            {
                DigitalInputNumber = reader.ReadInt32() + 1;
            }
            if (version > 7)
            {
                RemoteAlias = ReadString(stream, version);
            }
        }

        public void ToStream(Stream stream)
        {
            using var writer = new BinaryWriter(stream, Encoding.Default, true);
            // Size covers the full current layout because every field is written, whatever version
            // the data was read from.
            writer.Write(Size);
            writer.Write(CURRENT_VERSION);
            WriteString(stream, RemoteHost);
            // True is written as -1; FromStream treats any nonzero value as true.
            writer.Write(IsDialup ? -1 : 0);
            WriteString(stream, DialupEntry);
            WriteString(stream, Caption);
            writer.Write(CameraNumber);
            writer.Write(UnscaledTop);
            writer.Write(UnscaledLeft);
            writer.Write(UnscaledWidth);
            writer.Write(UnscaledHeight);
            WriteString(stream, iconKey);
            writer.Write((int)IconVAlign);
            writer.Write((int)IconHAlign);
            writer.Write(Preset);
            writer.Write(RemotePort);
            writer.Write((int)HotSpotType);
            WriteString(stream, Tag);
            WriteString(stream, SiteMapLink);
            writer.Write(RelayNumber - 1);
            writer.Write(DigitalInputNumber - 1);
            WriteString(stream, RemoteAlias);
        }

        /// <summary>
        /// Defaults for new instances and for every read, such as camera 1, port 22801, and relay
        /// and input number 1.
        /// </summary>
        private void Reset()
        {
            RemoteHost = string.Empty;
            IsDialup = false;
            DialupEntry = string.Empty;
            Caption = string.Empty;
            CameraNumber = 1;
            UnscaledTop = 0;
            UnscaledLeft = 0;
            UnscaledWidth = 0;
            UnscaledHeight = 0;
            iconKey = string.Empty;
            IconVAlign = EnumVAlignConstants.top;
            IconHAlign = EnumHAlignConstants.left;
            Preset = 0;
            RemotePort = 22801;
            HotSpotType = EnumHotSpotType.@default;
            Tag = string.Empty;
            SiteMapLink = string.Empty;
            RelayNumber = 1;
            DigitalInputNumber = 1;
            RemoteAlias = string.Empty;
        }

        /// <summary>
        /// Reads an Int32 byte count, then that many bytes, decoding them as UTF-16 for version 3
        /// and later and as Encoding.Default text before that. A count of zero or less returns an
        /// empty string and reads nothing more.
        /// </summary>
        private static string ReadString(Stream stream, int version)
        {
            using var reader = new BinaryReader(stream, Encoding.Default, true);
            int len = reader.ReadInt32();
            if (len > 0)
            {
                var bytes = reader.ReadBytes(len);
                return version > 2 ? Encoding.Unicode.GetString(bytes) : Encoding.Default.GetString(bytes);
            }
            return string.Empty;

        }
        /// <summary>
        /// Always writes UTF-16, which matches how ReadString decodes records of version 3 and
        /// later, since ToStream stamps version 8. An empty string writes only the zero count.
        /// </summary>
        private static void WriteString(Stream stream, string s)
        {
            using var writer = new BinaryWriter(stream, Encoding.Default, true);
            int len = Encoding.Unicode.GetByteCount(s);
            writer.Write(len);
            if (len > 0)
            {
                writer.Write(Encoding.Unicode.GetBytes(s));
            }
        }
        /// <summary>
        /// Only icons after empty, up to and including zoom, get a key; empty or an out-of-range
        /// value gives an empty key, which Icon reads back as empty.
        /// </summary>
        private static string GetIconKey(EnumHotSpotIcon icon)
        {
            if (EnumHotSpotIcon.empty < icon && icon <= EnumHotSpotIcon.zoom)
                return icon.ToString().ToUpper();
            return string.Empty;
        }
        public enum EnumHAlignConstants
        {
            left,
            center,
            right
        }
        public enum EnumHotSpotIcon
        {
            empty,
            arrow_n,
            arrow_ne,
            arrow_e,
            arrow_se,
            arrow_s,
            arrow_sw,
            arrow_w,
            arrow_nw,
            cam_n,
            cam_ne,
            cam_e,
            cam_se,
            cam_s,
            cam_sw,
            cam_w,
            cam_nw,
            cam_ptz,
            door,
            light_bulb,
            relay,
            zoom            
        }
        public enum EnumHotSpotType
        {
            @default,
            liveOnly,
            link,
            relay,
            digitalInput
        }
        public enum EnumVAlignConstants
        {
            top,
            middle,
            bottom
        }
    }
}
