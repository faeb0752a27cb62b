/*
 * Checks the profile-style read and write functions of IniFileAccessor. Both tests share one ini
 * file in a temp subfolder, and Dispose deletes the subfolder after each test. xUnit runs the
 * tests of one class one after another, so the shared path causes no clash.
 */
using System;
using System.IO;
using Vigil.Utils;
using Xunit;

namespace Program.Tests.Vigil
{
    public class IniFileAccessorTests : IDisposable
    {
        readonly string _file = Path.Combine(Path.GetTempPath(), "Program.Tests.Ini", "ClientSettings.dat");

        public void Dispose()
        {
            Directory.Delete(Path.GetDirectoryName(_file), true);
        }

        [Fact]
        public void ReadsSectionsAndKeysAsTheProfileFunctionsDo()
        {
            // Reading from a file that does not exist gives the default.
            Assert.Equal("none", IniFileAccessor.GetIniString(_file, "Admin", "Key", "none"));
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            // The file has spaces around the key and value, a quoted value, and a line commented
            // out with a semicolon.
            File.WriteAllLines(_file, new[] { "[Admin]", "  ShowSplash = \"TRUE\" ", ";Group1=x", "[Search]", "Group1=y" });

            // Section and key names are matched regardless of case, and the spaces and quotes are
            // stripped from the value.
            Assert.Equal("TRUE", IniFileAccessor.GetIniString(_file, "admin", "SHOWSPLASH", ""));
            // The commented Group1 line does not count, so the default is returned.
            Assert.Equal("none", IniFileAccessor.GetIniString(_file, "Admin", "Group1", "none"));
            Assert.Equal("y", IniFileAccessor.GetIniString(_file, "Search", "Group1", "none"));
            Assert.Equal("none", IniFileAccessor.GetIniString(_file, "Missing", "Group1", "none"));
            // A section listing gives only key names and skips the comment.
            Assert.Equal(new[] { "ShowSplash" }, IniFileAccessor.GetPrivateProfileSection("Admin", _file));
        }

        [Fact]
        public void WritesReplaceInPlaceOrAddAndKeepTheOtherLines()
        {
            Assert.True(IniFileAccessor.SetIniString(_file, "Admin", "A", "1"));
            Assert.True(IniFileAccessor.SetIniString(_file, "Search", "B", "2"));
            Assert.True(IniFileAccessor.SetIniString(_file, "Admin", "C", "3"));
            // Keys are matched regardless of case and replaced in place, so A keeps its spelling
            // and position.
            Assert.True(new IniFileAccessor(_file).SetIniString("admin", "a", "4"));

            // C was added at the end of the Admin section, before the [Search] header, and all
            // other lines were kept.
            Assert.Equal(new[] { "[Admin]", "A=4", "C=3", "[Search]", "B=2" }, File.ReadAllLines(_file));
            // The target is a directory, so the write fails and returns false.
            Assert.False(IniFileAccessor.SetIniString(Path.GetDirectoryName(_file), "Admin", "A", "1"));
        }
    }
}
