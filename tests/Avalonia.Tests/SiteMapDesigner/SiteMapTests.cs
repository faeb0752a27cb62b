/*
 * Round-trips a site map through ToStream and FromStream, with every field set, one fully filled
 * hot spot and one default hot spot. Both maps are serialized to JSON so that all public
 * properties are compared at once. The size header and the dimensions taken from the background
 * are then checked.
 */
using System;
using System.IO;
using System.Text.Json;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using SiteMapDesigner.Models;
using Xunit;

namespace AvaloniaTests.SiteMapDesigner
{
    public class SiteMapTests
    {
        [AvaloniaFact]
        public void ToStreamThenFromStream_KeepsEveryFieldAndStoresItsOwnSize()
        {
            var map = new SiteMap
            {
                Background = MainWindowTests.Png(30, 20),
                Description = "Yard",
                IsTopLevel = false,
                BorderColor = Color.FromRgb(1, 2, 3),
                HoverColor = Color.FromRgb(4, 5, 6),
                PressedColor = Color.FromRgb(7, 8, 9),
            };
            map.HotSpots.Add(new HotSpot
            {
                Caption = "Gate", Tag = "T", RemoteHost = "dvr", RemoteAlias = "Main", RemotePort = 1234,
                IsDialup = true, DialupEntry = "Office", SiteMapLink = "floor2.smp", CameraNumber = 7, Preset = 2,
                UnscaledLeft = 1, UnscaledTop = 2, UnscaledWidth = 3, UnscaledHeight = 4,
                Icon = HotSpot.EnumHotSpotIcon.light_bulb, IconHAlign = HotSpot.EnumHAlignConstants.center,
                IconVAlign = HotSpot.EnumVAlignConstants.bottom, HotSpotType = HotSpot.EnumHotSpotType.digitalInput,
                RelayNumber = 3, DigitalInputNumber = 5,
            });
            map.HotSpots.Add(new HotSpot());

            using var stream = new MemoryStream();
            map.ToStream(stream);
            // The first four bytes hold the stream's total length as an Int32.
            Assert.Equal(stream.Length, BitConverter.ToInt32(stream.ToArray(), 0));
            // Rewinds before reading back what was written.
            stream.Position = 0;
            var copy = new SiteMap();
            copy.FromStream(stream);

            Assert.Equal(JsonSerializer.Serialize(map), JsonSerializer.Serialize(copy));
            // Width and height were never set on the map; they come from the 30 by 20 background.
            Assert.Equal((30, 20), (copy.Width, copy.Height));
            Assert.Equal(HotSpot.EnumHotSpotIcon.light_bulb, copy.HotSpots[0].Icon);
        }
    }
}
