/*
 * Checks the client's handling of recorder replies, versions and permissions. Replies are
 * delimited text parsed into a Parser, including a composite login reply whose columns carry whole
 * embedded replies with their own separators. CVersion compares versions by number, and a
 * VigilServer's permission checks read the ids assigned to its logged-on user's group, with rules
 * that depend on the server version.
 */
using System.Linq;
using ATLPARSERLib;
using ATLREQUESTLib;
using Vigil.Core;
using VIGILClient.ResponsesOfDvr;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client
{
    public class ServerCommunicationTests
    {
        /// <summary>
        /// Top-level record and field separators, and the inner pair that delimits a reply embedded
        /// inside one field.
        /// </summary>
        const char Rec = (char)5, Fld = (char)4, EmbRec = (char)3, EmbFld = (char)2;

        static Parser Reply(string data)
        {
            var parser = new Parser();
            CClientServer.ChunkParsData(ref parser, data);
            return parser;
        }

        [Fact]
        public void CompositeLoginHandsOutEachEmbeddedReply()
        {
            // An embedded camera-name reply: a header row, then two cameras, written with the
            // inner separators.
            string cameras = "Camera" + EmbFld + "Name" + EmbRec + "1" + EmbFld + "Door" + EmbRec + "2" + EmbFld + "Yard" + EmbRec;
            var response = CompositeLoginResponse.ParseCompositeLogin(Reply(
                "Result" + Fld + "CompositeLoginSupported" + Fld + "GetCameraNames" + Rec +
                "OK" + Fld + "1" + Fld + cameras + Rec));

            // The GetCameraNames column is handed back as a Parser of its own.
            Parser names = response.GetCompositeCmdResponse(eCommand.eGetCameraNames);
            Assert.Equal(2, names.RecordCount);
            names.MoveLast();
            Assert.Equal("Yard", names.Field("Name"));
            // Asked for in the login request but left out of the reply.
            Assert.Null(response.GetCompositeCmdResponse(eCommand.eGetRelayStatus));
            Assert.Equal("OK", response.LoginResult.Field("Result"));

            // Without the CompositeLoginSupported column the reply is read as a plain login, so
            // the camera column is not handed out even though it is there.
            var old = CompositeLoginResponse.ParseCompositeLogin(Reply("Result" + Fld + "GetCameraNames" + Rec + "OK" + Fld + cameras + Rec));
            Assert.False(old.DoesDvrSupportCompositeLogin);
            Assert.Null(old.GetCompositeCmdResponse(eCommand.eGetCameraNames));
        }

        [Fact]
        public void LongReplyIsFedInSlicesAndParsedWhole()
        {
            // 9000 records of 16 characters: well past the 64000-character slice, and records
            // straddle the slice boundaries.
            string records = string.Concat(Enumerable.Range(0, 9000).Select(i => i.ToString("D10") + Fld + "abcd" + Rec));
            // Each record is ten digits, a separator, four letters and a terminator, 16
            // characters, so 144000 in all; after the 12-character header, the first slice ends
            // partway through the record with index 3999.
            Parser parser = Reply("Index" + Fld + "Value" + Rec + records);

            Assert.Equal(9000, parser.RecordCount);
            parser.MoveLast();
            Assert.Equal("0000008999", parser.Field("Index"));
            Assert.Equal("abcd", parser.Field("Value"));
        }

        [Fact]
        public void VersionsCompareByNumberNotText()
        {
            // Read as text, 10 would sort before 9; compared by number it is the newer version.
            Assert.True(new CVersion("10.50.0001").CompareTo("9.70.0028") > 0);
            Assert.True(new CVersion("9.70.0099").CompareTo("9.70.0157") < 0);
            // Leading zeros don't count, so 40 equals 0040.
            Assert.Equal(0, new CVersion("8.80.40").CompareTo("8.80.0040"));
        }

        static VigilServer ServerWithPermissions(string version, params int[] permissions)
        {
            // Builds a server whose logged-on user gets its permissions through one group holding
            // the given ids.
            var group = new Group { GroupName = "Operators" };
            foreach (int id in permissions)
            {
                group.AssignPermission(new Permission { PermID = id });
            }
            var server = new VigilServer { Version = new CVersion(version) };
            server.LoggedOnUser.AssignToGroup(group);
            return server;
        }

        [Fact]
        public void ExportPermissionsFollowTheServerVersion()
        {
            // Before 6.00.0181 one permission (69) allowed every export.
            var oldServer = ServerWithPermissions("6.00.0100", 69);
            Assert.True(oldServer.HasFootageExportPermission());
            Assert.True(oldServer.HasDataExportPermission());

            // Later servers grant each kind on its own: 70 stills, 74 data, 78 rapid MP4.
            var newServer = ServerWithPermissions("9.70.0100", 69, 70);
            Assert.True(newServer.HasStillImageExportPermission());
            Assert.False(newServer.HasDataExportPermission());
            Assert.False(newServer.HasMP4RapidExportPermission());
            // The client export list includes rapid MP4 (78), the server one does not.
            var rapidOnly = ServerWithPermissions("9.70.0100", 78);
            Assert.True(rapidOnly.HasFootageExportPermission(bClient: true));
            Assert.False(rapidOnly.HasFootageExportPermission());
        }

        [Fact]
        public void CameraPermissionIdsChangeScaleAfterCamera31()
        {
            // Camera 5 is granted by id 600 and camera 40 by id 1004100, while cameras 6 and 39
            // stay denied, so each id covers one camera only.
            var server = ServerWithPermissions("9.70.0100", 100 + 5 * 100, 1003300 + 8 * 100);
            Assert.True(server.HasPermissionToCamera(5));
            Assert.False(server.HasPermissionToCamera(6));
            Assert.True(server.HasPermissionToCamera(40));
            Assert.False(server.HasPermissionToCamera(39));
        }
    }
}
