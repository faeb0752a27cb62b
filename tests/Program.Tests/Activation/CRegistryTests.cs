/*
 * Exercises the CRegistry helpers against the current user's hive under Software\Program.Tests.
 * xUnit builds a new instance for each test and disposes it afterwards, so Dispose removes the
 * whole test key tree after every test. The tests write values by kind and read them back as
 * strings, check defaults for missing values and keys, enumerate subkeys, and round-trip a tree
 * through an export file.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Vigil.Core;
using Xunit;

namespace Program.Tests.Activation
{
    public class CRegistryTests : IDisposable
    {
        const string Parent = @"Software\Program.Tests";
        const string KeyPath = Parent + @"\Registry";

        public void Dispose()
        {
            CRegistry.DeleteRegKey(Registry.CurrentUser, "Software", "Program.Tests");
        }

        [Fact]
        public void WrittenValuesReadBackByKind()
        {
            RegistryKey root = Registry.CurrentUser;
            Assert.True(CRegistry.WriteRegKey(RegistryValueKind.String, root, KeyPath, "Name", "Cam 1"));
            // "10" reads back as 10, while "FF", which is not a decimal number, reads back as 255.
            CRegistry.WriteRegKey(RegistryValueKind.DWord, root, KeyPath, "Dec", "10");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, root, KeyPath, "Hex", "FF");
            CRegistry.WriteRegKey(RegistryValueKind.Binary, root, KeyPath, "Bin", "abc");

            Assert.Equal("Cam 1", CRegistry.ReadRegKey(root, KeyPath, "Name"));
            Assert.Equal("10", CRegistry.ReadRegKey(root, KeyPath, "Dec"));
            Assert.Equal("255", CRegistry.ReadRegKey(root, KeyPath, "Hex"));
            Assert.Equal("abc", CRegistry.ReadRegKey(root, KeyPath, "Bin"));
            // A missing value and a missing key both give the supplied default.
            Assert.Equal("none", CRegistry.ReadRegKey(root, KeyPath, "Missing", "none"));
            Assert.Equal("none", CRegistry.ReadRegKey(root, KeyPath + @"\Missing", "Name", "none"));

            Assert.True(CRegistry.DeleteRegKey(root, Parent, "Registry"));
            Assert.False(CRegistry.RegKeyExists(root, KeyPath));
        }

        [Fact]
        public void SubkeysWithoutASameNamedValueEnumerateWithAnEmptyValue()
        {
            RegistryKey root = Registry.CurrentUser;
            CRegistry.WriteRegKey(RegistryValueKind.String, root, KeyPath + @"\b", "Name", "n");

            // The subkey b has no value named b, so its entry is its name, a star and an empty
            // value.
            Assert.Equal("b*", CRegistry.EnumerateRegKeyValues(root, KeyPath));
        }

        [Fact]
        public void ExportedTreeImportsBack()
        {
            RegistryKey root = Registry.CurrentUser;
            string text = "line 1" + Environment.NewLine + "line 2";
            CRegistry.WriteRegKey(RegistryValueKind.String, root, KeyPath, "Text", text);
            CRegistry.WriteRegKey(RegistryValueKind.DWord, root, KeyPath, "Count", "-5");
            CRegistry.WriteRegKey(RegistryValueKind.Binary, root, KeyPath, "Bin", "xyz");
            CRegistry.WriteRegKey(RegistryValueKind.String, root, KeyPath + @"\View0", "Name", "v");
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(CRegistry.ExportRegKeysToFile(root, KeyPath, file));
                // The file's first line holds 1, the number the import below must be given.
                Assert.Equal("1", File.ReadAllLines(file)[0]);
                CRegistry.DeleteRegKey(root, Parent, "Registry");

                // Importing with 2 fails and creates no key.
                Assert.False(CRegistry.ImportRegKeyFromFile(root, KeyPath, file, 2));
                Assert.False(CRegistry.RegKeyExists(root, KeyPath));

                Assert.True(CRegistry.ImportRegKeyFromFile(root, KeyPath, file, 1));
                // A text with a line break, a negative DWord, a binary value and a subkey all come
                // back intact.
                Assert.Equal(text, CRegistry.ReadRegKey(root, KeyPath, "Text"));
                Assert.Equal("-5", CRegistry.ReadRegKey(root, KeyPath, "Count"));
                Assert.Equal("xyz", CRegistry.ReadRegKey(root, KeyPath, "Bin"));
                Assert.Equal("v", CRegistry.ReadRegKey(root, KeyPath + @"\View0", "Name"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
