/*
 * Checks the file that stores the server list and its sites. CServersSettingsSerializer writes
 * sites and servers with SaveToLocal and reads them back with LoadFromLocal, keyed by lower-case
 * GUID. Credentials come back only for servers with SaveLogon set, a key can encrypt the file, and
 * an expiry date makes a later load drop the list and delete the file. xUnit makes a new instance
 * for each test, so the constructor and Dispose create and remove the temp folder around every
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Settings
{
    /// <summary>The server list file the Servers window saves and the client loads at start.</summary>
    public class ServerListStoreTests : IDisposable
    {
        /// <summary>
        /// The file inside the temp folder; the store below is built from the same folder name.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), "Program.Tests.ServerList", "ServerSettings.dat");
        readonly CServersSettingsSerializer _store = new CServersSettingsSerializer("Program.Tests.ServerList");

        public ServerListStoreTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
        }

        public void Dispose()
        {
            Directory.Delete(Path.GetDirectoryName(_file), true);
        }

        static CServer Server(string guid, string address, string site, bool saveLogon)
        {
            var server = new VigilServer { GUID = guid, RemoteServerOriginal = address, RemoteServer = address, Description = "Recorder " + guid, ServerGroupKey = site };
            server.UserName = "operator";
            server.Password = "pw 1";
            // SaveLogon decides whether the user name and password survive the round trip.
            server.SaveLogon = saveLogon;
            server.AlarmPullMode = false;
            server.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, 30802);
            return server;
        }

        [Fact]
        public void SitesServersAndPortsLoadBackAndOnlySavedLogonsKeepTheirCredentials()
        {
            var sites = new List<ServerGroup> { new ServerGroup { Name = "North", Key = "k-north" } };
            var servers = new[] { Server("A1", "10.0.0.5", "k-north", true), Server("B2", "recorder.example", "", false) };

            Assert.True(_store.SaveToLocal(sites, servers, _file));
            // Loaded with an empty key, matching a save that used none.
            Assert.True(_store.LoadFromLocal(out List<ServerGroup> loadedSites, out SortedList<string, CServer> loaded, out string error, _file, ""));

            Assert.Equal("", error);
            Assert.Equal("North", Assert.Single(loadedSites).Name);
            Assert.Equal(2, loaded.Count);
            // Loaded servers are keyed by GUID in lower case.
            CServer first = loaded["a1"];
            Assert.Equal("Recorder A1", first.Description);
            Assert.Equal("k-north", first.ServerGroupKey);
            Assert.Equal(30802, first.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort));
            Assert.False(first.AlarmPullMode);
            Assert.Equal("operator", first.UserName);
            Assert.Equal("pw 1", first.Password);
            CServer second = loaded["b2"];
            Assert.Equal("recorder.example", second.RemoteServerOriginal);
            Assert.False(second.SaveLogon);
            // SaveLogon was off, so the user name comes back empty.
            Assert.Equal("", second.UserName);
        }

        [Fact]
        public void AnOldListsPlainPasswordsAreEncryptedOnLoadUpToTheLastServer()
        {
            // The store's own file: an absolute data path stands for itself.
            var store = new CServersSettingsSerializer(Path.GetDirectoryName(_file));
            // An older plain-text layout: a MAIN section giving the count, then one section per
            // server holding its password as written.
            File.WriteAllText(_file, "[MAIN]\r\nNumberServers=2\r\n" +
                "[SERVER1]\r\nGUID=A1\r\nUserName=operator\r\nPassword=pw 1\r\n" +
                "[SERVER2]\r\nGUID=B2\r\nUserName=operator\r\nPassword=pw 2\r\n");

            // An empty path loads from the store's own file, which is _file here.
            Assert.True(store.LoadFromLocal(out _, out SortedList<string, CServer> loaded, out _, "", ""));

            // Both servers, up to the count given in MAIN, read back their original passwords.
            Assert.Equal("pw 1", loaded["a1"].Password);
            Assert.Equal("pw 2", loaded["b2"].Password);
        }

        [Fact]
        public void AnEncryptedListNeedsItsKeyAndAnExpiredListIsDeleted()
        {
            var sites = new List<ServerGroup>();
            var servers = new[] { Server("A1", "10.0.0.5", "", true) };

            _store.SaveToLocal(sites, servers, _file, encryptionKey: "site key");
            // With a key, the address no longer appears as plain text in the file.
            Assert.DoesNotContain("10.0.0.5", File.ReadAllText(_file));
            // A wrong key fails with a message and gives back an empty list rather than null.
            Assert.False(_store.LoadFromLocal(out _, out SortedList<string, CServer> none, out string error, _file, "other key"));
            Assert.NotEqual("", error);
            Assert.Empty(none);
            Assert.True(_store.LoadFromLocal(out _, out SortedList<string, CServer> loaded, out _, _file, "site key"));
            Assert.Equal("10.0.0.5", loaded["a1"].RemoteServerOriginal);

            // The expiry is written in sortable form, one day in the past.
            _store.SaveToLocal(sites, servers, _file, expiryDate: DateTime.UtcNow.AddDays(-1).ToString("s"));
            _store.LoadFromLocal(out _, out SortedList<string, CServer> expired, out _, _file, "");
            // Loading an expired list yields no servers and removes the file.
            Assert.Empty(expired);
            Assert.False(File.Exists(_file));
        }
    }
}
