/*
 * Checks the shared helpers with fixed inputs: string splitting, reading dates that carry
 * directional marks, path separators, URL splitting, text encoding and byte-size formatting. Each
 * test is independent and touches no files.
 */
using System;
using System.Globalization;
using System.Linq;
using Vigil.Crypto;
using Vigil.General;
using Vigil.PInvoke;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;
using Xunit;

namespace Program.Tests.Vigil
{
    public class HelpersTests
    {
        [Fact]
        public void ExplodeKeepsOrEmptiesDuplicatesAndBlanksAsAsked()
        {
            // By default, Explode keeps leading spaces, empty items and duplicates. The result can
            // be read through Values or by an integer index.
            var all = "a, b,,a".Explode(",");
            Assert.Equal(new object[] { "a", " b", "", "a" }, all.Values.Cast<object>());
            Assert.Equal(" b", all[1]);

            // With these three flags, items are trimmed, empty items are dropped and repeats are
            // dropped, so "a, b,,a, " gives only "a" and "b".
            var unique = Utilities.Explode("a, b,,a, ", ",", false, true, true);
            Assert.Equal(new object[] { "a", "b" }, unique.Values.Cast<object>());
        }

        [Fact]
        public void DirectionalMarksAreStrippedBeforeADateIsRead()
        {
            // U+200F and U+200E are the right-to-left and left-to-right Unicode marks. The date is
            // formatted in the current culture so that CDateRTL can read it back.
            string marked = "\u200F" + new DateTime(2024, 3, 5, 14, 30, 0).ToString(CultureInfo.CurrentCulture) + "\u200E";
            Assert.True(LanguagesHelper.IsDateRTL(marked));
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), LanguagesHelper.CDateRTL(marked));
            Assert.False(LanguagesHelper.IsDateRTL("\u200Fno date"));
            // Text that is not a date throws FormatException rather than returning a default.
            Assert.Throws<FormatException>(() => LanguagesHelper.CDateRTL("no date"));
            Assert.Equal("Loading...", "Loading".AppendEllipses());
        }

        [Fact]
        public void PathsGetOneTrailingSeparator()
        {
            Assert.Equal("maps" + System.IO.Path.DirectorySeparatorChar, "maps".AppendDirectorySeparator());
            // A separator that is already there is not doubled.
            Assert.Equal(@"C:\maps\", @"C:\maps\".AppendDirectorySeparator());
            // Trimming removes every trailing separator, both of them here.
            Assert.Equal(@"C:\maps", @"C:\maps\\".TrimEndDirectorySeparator());
        }

        [Fact]
        public void UrlsAreSplitAndFileUrlsGiveTheLocalPath()
        {
            var parts = Win32.URL_COMPONENTS.CreateInstance();
            // The %20 in the URL comes back as a space in the path part.
            string url = "file:///tmp/site%20maps/a.map";
            Assert.True(Utilities.CrackURL(ref url, ref parts, 0));
            Assert.Equal("file", parts.lpszScheme);
            Assert.Equal("/tmp/site maps/a.map", parts.lpszUrlPath);

            string relative = "maps/a.map";
            // A relative path has no scheme, so cracking it fails.
            Assert.False(Utilities.CrackURL(ref relative, ref parts, 0));
        }

        [Fact]
        public void StoredCredentialsDecodeBackAndBadTextDecodesEmpty()
        {
            string encoded = VigilCrypto.EncodeText("pa\u00dfword");
            Assert.NotEqual("pa\u00dfword", encoded);
            // Encoding the same text twice gives different results, yet each result decodes back
            // to the original.
            Assert.NotEqual(encoded, VigilCrypto.EncodeText("pa\u00dfword"));
            Assert.Equal("pa\u00dfword", VigilCrypto.DecodeText(encoded));
            Assert.Equal("", VigilCrypto.EncodeText(""));
            Assert.Equal("", VigilCrypto.DecodeText(""));
            // Text that cannot be decoded gives an empty string rather than an exception.
            Assert.Equal("", VigilCrypto.DecodeText("123"));
        }

        [Fact]
        public void ByteSizesUseTheLargestWholeUnit()
        {
            Assert.Equal("512 B", FormatByteSize.FormatBytes(512));
            // 1536 bytes is 1.5 KB, formatted with the current culture's decimal separator.
            Assert.Equal((1.5).ToString("0.##") + " KB", FormatByteSize.FormatBytes(1536));
            // A whole number of units drops the decimals: 2 * 1024^3 bytes gives "2 GB".
            Assert.Equal("2 GB", FormatByteSize.FormatBytes(2L * 1024 * 1024 * 1024));
        }
    }
}
