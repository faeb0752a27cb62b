/*
 * Writes CHotSpot records into a temporary file one after another and reads them back in the same
 * order, checking every field and that each read stops at the end of its record. A second test
 * hand-writes a record in the older version-two layout and checks that the fields it lacks keep
 * their defaults. Each test instance gets its own temporary file, which Dispose deletes.
 */
using System;
using System.IO;
using System.Text;
using BriraZo.NET;
using Xunit;

namespace Program.Tests.BriraZoNET
{
    /// <summary>
    /// The hot spot records of a site map file, as Sitemap writes and reads them one after another.
    /// </summary>
    public class HotSpotRecordTests : IDisposable
    {
        private readonly string m_file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(m_file);
        }

        /// <summary>
        /// Sets every field to a value that differs from the defaults the version-two test expects,
        /// such as port 22900 against 22801, so a field that is not written or read shows up as a
        /// mismatch.
        /// </summary>
        private static CHotSpot NewSpot(string caption, int camera)
        {
            return new CHotSpot
            {
                RemoteHost = "dvr.local",
                RemoteAlias = "Lobby DVR",
                RemotePort = 22900,
                IsDialup = true,
                Caption = caption,
                CameraNumber = camera,
                IconKey = "camera",
                IconVAlign = CHotSpot.EnumVAlignConstants.zenlelixAlignBottom,
                IconHAlign = CHotSpot.EnumHAlignConstants.zenlelixAlignRight,
                Preset = 3,
                HotSpotType = CHotSpot.EnumHotSpotType.zenlelixHSRelay,
                Tag = "door",
                SiteMapLink = "floor2.map",
                RelayNumber = 2,
                DigitalInputNumber = 4,
            };
        }

        [Fact]
        public void RecordsWrittenInSequenceReadBackInSequence()
        {
            using (var stream = new FileStream(m_file, FileMode.Create))
            {
                NewSpot("Entrance", 1).Serialize(stream);
                // A non-ASCII caption checks that text survives the round trip in the newer
                // records.
                NewSpot("כניסה ראשית", 2).Serialize(stream);
            }

            var first = new CHotSpot();
            var second = new CHotSpot();
            using (var stream = new FileStream(m_file, FileMode.Open))
            {
                first.Deserialize(stream);
                second.Deserialize(stream);
                // The two reads together consume exactly the whole file, so each Deserialize
                // leaves the stream at the start of the next record.
                Assert.Equal(stream.Length, stream.Position);
            }

            Assert.Equal("Entrance", first.Caption);
            Assert.Equal("כניסה ראשית", second.Caption);
            Assert.Equal(2, second.CameraNumber);
            Assert.Equal("dvr.local", second.RemoteHost);
            Assert.Equal("Lobby DVR", second.RemoteAlias);
            Assert.Equal(22900, second.RemotePort);
            Assert.True(second.IsDialup);
            Assert.Equal("camera", second.IconKey);
            Assert.Equal(CHotSpot.EnumVAlignConstants.zenlelixAlignBottom, second.IconVAlign);
            Assert.Equal(CHotSpot.EnumHAlignConstants.zenlelixAlignRight, second.IconHAlign);
            Assert.Equal(3, second.Preset);
            Assert.Equal(CHotSpot.EnumHotSpotType.zenlelixHSRelay, second.HotSpotType);
            Assert.Equal("door", second.Tag);
            Assert.Equal("floor2.map", second.SiteMapLink);
            Assert.Equal(2, second.RelayNumber);
            Assert.Equal(4, second.DigitalInputNumber);
        }

        [Fact]
        public void VersionTwoRecordKeepsTheLaterFieldsAtTheirDefaults()
        {
            // A record as version 2 wrote it: ANSI strings, and no port, type, tag or later fields.
            using (var stream = new FileStream(m_file, FileMode.Create))
            using (var writer = new BinaryWriter(stream))
            {
                // Writes an Int32 count followed by one byte per character; for ASCII text the
                // count equals the number of bytes.
                void Ansi(string s) { writer.Write(s.Length); writer.Write(Encoding.ASCII.GetBytes(s)); }
                writer.Write(0);
                writer.Write(2);
                // The values checked below appear in this order: old.host, then Gate, 7, icon and
                // 5.
                Ansi("old.host");
                writer.Write(0);
                Ansi("");
                Ansi("Gate");
                writer.Write(7);
                writer.Write(1); writer.Write(2); writer.Write(3); writer.Write(4);
                Ansi("icon");
                writer.Write(1);
                writer.Write(1);
                writer.Write(5);
            }

            var spot = new CHotSpot();
            using (var stream = new FileStream(m_file, FileMode.Open))
            {
                // One Deserialize reads the whole hand-written record.
                spot.Deserialize(stream);
            }

            Assert.Equal(2, spot.Version);
            Assert.Equal("old.host", spot.RemoteHost);
            Assert.False(spot.IsDialup);
            Assert.Equal("Gate", spot.Caption);
            Assert.Equal(7, spot.CameraNumber);
            Assert.Equal("icon", spot.IconKey);
            Assert.Equal(5, spot.Preset);
            // The port, type and link were not in the record, so they keep their defaults.
            Assert.Equal(22801, spot.RemotePort);
            Assert.Equal(CHotSpot.EnumHotSpotType.zenlelixHSDefault, spot.HotSpotType);
            Assert.Equal("", spot.SiteMapLink);
        }
    }
}
