/*
 * Holds a site map's description, three colors, top-level flag, background image bytes and hot
 * spots, and converts them to and from a versioned binary record. FromStream resets defaults, then
 * reads a header in which the background length and hot spot count come before the description. It
 * reads the colors and the flag only for versions that contain them, then the background bytes,
 * then that many HotSpot records from the same stream. ToStream writes version 3 in the same
 * order.
 */
using Avalonia.Media;
using Avalonia.Media.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SiteMapDesigner.Models
{
    public class SiteMap
    {
        private const int CURRENT_VERSION = 3;
        private byte[] background = [];
        public string Description { get; set; } = string.Empty;
        public Color BorderColor { get; set; }
        public Color HoverColor { get; set; }
        public Color PressedColor { get; set; }
        public bool IsTopLevel { get; set; }
        /// <summary>
        /// Setting the bytes also decodes them as a bitmap to refresh Width and Height; any
        /// failure, including an empty array, is swallowed and leaves both at 0.
        /// </summary>
        public byte[] Background 
        { 
            get => background;
            set
            {
                background = value;
                Width = Height = 0;
                try
                {
                    using var ms = new MemoryStream(value);
                    using var bitmap = new Bitmap(ms);
                    Width = bitmap.PixelSize.Width;
                    Height = bitmap.PixelSize.Height;
                } catch 
                { 
                }
            }
        }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public List<HotSpot> HotSpots { get; set; } = [];
        /// <summary>
        /// Bytes ToStream writes: 20 covers size, version, background length, hot spot count and
        /// description length. Then come the description bytes, three 4-byte colors, the 4-byte
        /// flag, the background and each hot spot's own Size.
        /// </summary>
        private int Size =>
            20 +
            Encoding.Default.GetByteCount(Description) + 4 +
            4 +
            4 +
            4 +
            Background.Length +
            HotSpots.Sum(hs => hs.Size);
        public SiteMap()
        {
            Reset();
        }        

        public void FromStream(Stream stream)
        {
            Reset();
            using var reader = new BinaryReader(stream, Encoding.Default, true);
            reader.ReadInt32(); // size
            int version = reader.ReadInt32();
            // Background length and hot spot count are read here but used only after the
            // description and colors.
            int backgroundSize = reader.ReadInt32();
            int size = reader.ReadInt32();
            var bytes = reader.ReadBytes(reader.ReadInt32());
            Description = Encoding.Default.GetString(bytes);
            if (version >= 2)
            {
                // Each color takes four bytes, R, G, B and an ignored byte, and FromRgb makes it
                // opaque.
                byte r = reader.ReadByte();
                byte g = reader.ReadByte();
                byte b = reader.ReadByte();
                reader.ReadByte();
                BorderColor = Color.FromRgb(r, g, b);
                r = reader.ReadByte();
                g = reader.ReadByte();
                b = reader.ReadByte();
                reader.ReadByte();
                HoverColor = Color.FromRgb(r, g, b);
                r = reader.ReadByte();
                g = reader.ReadByte();
                b = reader.ReadByte();
                reader.ReadByte();
                PressedColor = Color.FromRgb(r, g, b);
            }
            // Records older than version 3 keep IsTopLevel true from Reset.
            if (version >= 3) 
            {
                IsTopLevel = reader.ReadInt32() != 0; 
            }
            // Assigning through the property rather than the field also computes Width and Height.
            Background = reader.ReadBytes(backgroundSize);
            // Hot spot records follow back to back, each read with its own size and version
            // header.
            for (int i = 0; i < size; ++i)
            {
                var hs = new HotSpot();
                hs.FromStream(stream);
                HotSpots.Add(hs);
            }
        }

        public void ToStream(Stream stream)
        {
            using var writer = new BinaryWriter(stream, Encoding.Default, true);
            writer.Write(Size);
            writer.Write(CURRENT_VERSION);
            writer.Write(Background.Length);
            writer.Write(HotSpots.Count);
            writer.Write(Encoding.Default.GetByteCount(Description));
            writer.Write(Encoding.Default.GetBytes(Description));
            writer.Write(BorderColor.R);
            writer.Write(BorderColor.G);
            writer.Write(BorderColor.B);
            // Padding byte that FromStream skips.
            writer.Write((byte)0);
            writer.Write(HoverColor.R);
            writer.Write(HoverColor.G);
            writer.Write(HoverColor.B);
            writer.Write((byte)0);
            writer.Write(PressedColor.R);
            writer.Write(PressedColor.G);
            writer.Write(PressedColor.B);
            writer.Write((byte)0);
            writer.Write(IsTopLevel ? -1 : 0);
            writer.Write(Background);
            foreach (var hs in HotSpots)
            {
                hs.ToStream(stream);
            }
        }

        private void Reset()
        {
            Description = string.Empty;
            Background = [];
            // These defaults also fill fields older records lack; a version 1 map gets a blue
            // border, a (192,192,255) hover color and a (240,0,240) pressed color.
            IsTopLevel = true;
            BorderColor = Colors.Blue;
            HoverColor = Color.FromRgb(192, 192, 255);
            PressedColor = Color.FromRgb(240, 0, 240);
            HotSpots.Clear();
        }
    }
}
