/*
 * Checks an access-control HTTP client, its polling updaters and the views of its data against an
 * in-process HttpListener. AccessControlServer queues every request with its method, path, decoded
 * query, Authorization header, content type and body, then writes back the status and bytes its
 * handler returns. Tests can therefore check both what the client sent and how it read the reply.
 * The API tests cover token sign-in and reuse, credentials sent with each request, form-encoded
 * unlocks, query building, JSON reading, photo caching and error wrapping. The updater tests take
 * updates from a BlockingCollection with a timeout, and the display tests turn UTC event times
 * into recorder time and seek within the list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia;
using VIGILClient.Garbenia.API;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Garbenia
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 standing in for the access-control server: it records each
    /// request and answers with what the test's handler returns for its path.
    /// </summary>
    sealed class AccessControlServer : IDisposable
    {
        /// <summary>
        /// One recorded request. Query holds the decoded query-string pairs.
        /// </summary>
        public sealed class Request
        {
            public string Method, Path, Authorization, ContentType, Body;
            public NameValueCollection Query;
        }

        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Runs on the listener thread for each request. Its status and body are written back
        /// unchanged.
        /// </summary>
        readonly Func<Request, (int status, byte[] body)> handler;
        /// <summary>
        /// Concurrent because the listener thread adds requests while the test thread reads them.
        /// </summary>
        public readonly ConcurrentQueue<Request> Requests = new ConcurrentQueue<Request>();
        public string Endpoint { get; }

        public AccessControlServer(Func<Request, (int, byte[])> handler)
        {
            this.handler = handler;
            // Port 0 asks the OS for a free port, and the probe is stopped so HttpListener can
            // bind to that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Endpoint = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Endpoint + "/");
            listener.Start();
            // A background thread, so a server left undisposed does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static (int, byte[]) Json(string json) => (200, Encoding.UTF8.GetBytes(json));

        /// <summary>
        /// Matches the path exactly, ignoring the query, and keeps the order of arrival.
        /// </summary>
        public Request[] To(string path) => Requests.Where(r => r.Path == path).ToArray();

        public static NameValueCollection Parse(string query)
        {
            var values = new NameValueCollection();
            // A leading '?' is stripped, and empty pairs from '&&' or a trailing '&' are skipped.
            foreach (string pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting into at most two parts keeps any '=' inside the value. A key without
                // '=' gets an empty value, and a repeated key keeps its last value.
                string[] parts = pair.Split(new[] { '=' }, 2);
                values[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
            }
            return values;
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = listener.GetContext(); } catch { return; }
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    var request = new Request
                    {
                        Method = context.Request.HttpMethod,
                        Path = context.Request.Url.AbsolutePath,
                        Query = Parse(context.Request.Url.Query),
                        Authorization = context.Request.Headers["Authorization"],
                        ContentType = context.Request.ContentType,
                        Body = reader.ReadToEnd()
                    };
                    // The request is queued before the reply is written, so it is already visible
                    // when the client's call returns.
                    Requests.Enqueue(request);
                    var (status, body) = handler(request);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    // No content type is set, so the client gets only the status and the bytes.
                    context.Response.Close();
                }
            }
        }

        /// <summary>
        /// Closing the listener makes the waiting GetContext throw, and the serving thread returns.
        /// </summary>
        public void Dispose() => listener.Close();
    }

    public class GarbeniaAPITests
    {
        const string Doors = "/garbenia/ia/doors/status";
        const string Token = "/garbenia/ia/access/token";

        /// <summary>
        /// The password holds '&amp;' and a space, so the tests check that it survives encoding and
        /// decoding intact.
        /// </summary>
        static GarbeniaAPI Api(AccessControlServer server, bool useToken) =>
            new GarbeniaAPI(server.Endpoint, "operator", "p&ss word", useToken, "LIC-1", 5);

        [Fact]
        public void DoorStatusesAreAskedWithTheTokenAndReadIntoDoorStates()
        {
            // The token path returns a token and user id. Every other path returns the same two
            // door statuses.
            using var server = new AccessControlServer(r => r.Path == Token
                ? AccessControlServer.Json("{\"token\":\"tok-42\",\"userId\":\"7\"}")
                : AccessControlServer.Json("{\"Values\":[" +
                    "{\"Id\":\"d1\",\"Door\":\"Lobby\",\"ControllerStatus\":\"Online\",\"LockStatus\":\"UnlockedNormal\",\"DoorStatus\":\"ClosedNormal\",\"InCameraId\":\"c1\"}," +
                    "{\"Id\":\"d2\",\"Door\":\"Yard\",\"ControllerStatus\":\"TakenOffline\",\"LockStatus\":\"LockedNormal\",\"DoorStatus\":\"HeldOpen\"}]}"));
            GarbeniaAPI api = Api(server, true);

            GetDoorStatusesResponse first = api.GetDoorStatuses(new[] { "d1", "d2" }, "lob");
            // The second call passes no door filter, which is used below to check that doorIds is
            // then left out.
            api.GetDoorStatuses();

            // One sign-in serves both requests: the token is kept until it expires.
            AccessControlServer.Request signIn = Assert.Single(server.To(Token));
            Assert.Equal("operator", signIn.Query["username"]);
            Assert.Equal("p&ss word", signIn.Query["password"]);
            Assert.Equal("LIC-1", signIn.Query["licensekey"]);

            AccessControlServer.Request[] asks = server.To(Doors);
            Assert.Equal(2, asks.Length);
            Assert.All(asks, a => Assert.Equal("Bearer tok-42", a.Authorization));
            // With token auth the password goes only to the sign-in request.
            Assert.All(asks, a => Assert.Null(a.Query["password"]));
            Assert.Equal("d1,d2", asks[0].Query["doorIds"]);
            Assert.Equal("lob", asks[0].Query["textSearch"]);
            Assert.Null(asks[1].Query["doorIds"]);

            DoorStatusItem lobby = first.Values[0], yard = first.Values[1];
            Assert.Equal("c1", lobby.InCameraId);
            // An Online controller and an UnlockedNormal lock read as online and unlocked.
            Assert.True(lobby.Online);
            Assert.True(lobby.Unlocked);
            // A controller taken offline counts as offline; a locked door isn't unlocked.
            Assert.False(yard.Online);
            Assert.False(yard.Unlocked);
        }

        [Fact]
        public void WithoutTokenAuthTheCredentialsGoWithEachRequestAndTheBlankZoneIsDropped()
        {
            using var server = new AccessControlServer(r => AccessControlServer.Json("{\"Values\":[" +
                "{\"FriendlyValue\":\"\",\"ActualValue\":\"\"}," +
                "{\"FriendlyValue\":\"Site\",\"ActualValue\":\"z1\",\"ZoneHierarchy\":\"z0|z1\"}," +
                "{\"FriendlyValue\":\"Floor 2\",\"ActualValue\":\"z2\",\"ParentZone\":\"z1\",\"ZoneHierarchy\":\"z0|z1|z2\"}]}"));

            // 1000 is the requested page size, checked in the query below.
            GetZonesResponse zones = Api(server, false).GetZones(1000);

            AccessControlServer.Request ask = Assert.Single(server.Requests);
            Assert.Equal("/garbenia/ia/zones/names/values", ask.Path);
            Assert.Null(ask.Authorization);
            Assert.Equal("operator", ask.Query["username"]);
            Assert.Equal("p&ss word", ask.Query["password"]);
            Assert.Equal("json", ask.Query["format"]);
            Assert.Equal("1000", ask.Query["pagesize"]);
            // The entry with blank values is dropped. Here the depth is one less than the number
            // of ZoneHierarchy parts: two parts give 1 and three give 2.
            Assert.Equal(new[] { "z1", "z2" }, zones.Values.Select(z => z.ActualValue));
            Assert.Equal(new[] { 1, 2 }, zones.Values.Select(z => z.Depth));
        }

        [Fact]
        public void UnlockPutsTheDoorAndDurationAsForm()
        {
            // The handler captures this variable, so changing it alters the status of later
            // replies.
            int status = 200;
            using var server = new AccessControlServer(r => (status, new byte[0]));
            GarbeniaAPI api = Api(server, false);

            api.UnlockDoor("door 7", -1);

            AccessControlServer.Request put = Assert.Single(server.Requests);
            Assert.Equal("PUT", put.Method);
            Assert.Equal("/garbenia/ia/Doors", put.Path);
            Assert.StartsWith("application/x-www-form-urlencoded", put.ContentType);
            // The form body is decoded with the same parser as query strings.
            NameValueCollection form = AccessControlServer.Parse(put.Body);
            Assert.Equal("Unlocked", form["LockStatus"]);
            Assert.Equal("door 7", form["DoorIds"]);
            Assert.Equal("-1", form["Duration"]);
            // Without token auth the credentials travel in the form body as well.
            Assert.Equal("operator", form["username"]);

            // A refused unlock is reported, so the provider can show the failure.
            status = 403;
            Assert.Throws<GarbeniaAPIException>(() => api.UnlockDoor("door 7", -1));
        }

        [Fact]
        public void EventHistoryAsksForTheRangeAndFiltersAndReadsTheEventTimes()
        {
            using var server = new AccessControlServer(r => AccessControlServer.Json("{\"Values\":[" +
                "{\"Id\":\"e1\",\"Who\":\"Ann Lee\",\"DoorId\":\"d1\",\"Reason\":\"Access granted\"," +
                "\"CreatedUTC\":\"2024-05-06T18:00:30.742Z\",\"CreatedUTCOffset\":-360,\"Alarmed\":\"128\"}," +
                "{\"Id\":\"e2\",\"CreatedUTC\":\"2024-05-06T17:59:00Z\"}]}"));

            // The person filter is null, the reason filter empty and the alarm level -1, with a
            // limit of 100.
            GetEventHistoryResponse history = Api(server, false).GetEventHistory(
                new DateTime(2024, 5, 6, 8, 0, 0, DateTimeKind.Utc), new DateTime(2024, 5, 6, 20, 15, 30, DateTimeKind.Utc),
                new[] { "d1", "d2" }, null, new List<string>(), -1, 100);

            AccessControlServer.Request ask = Assert.Single(server.Requests);
            Assert.Equal("/garbenia/ia/events/history", ask.Path);
            // Both times are sent in UTC as year-month-day, a space, then hour:minute:second.
            Assert.Equal("2024-05-06 08:00:00", ask.Query["startTimeUTC"]);
            Assert.Equal("2024-05-06 20:15:30", ask.Query["endTimeUTC"]);
            Assert.Equal("100", ask.Query["limit"]);
            Assert.Equal("d1,d2", ask.Query["doorIds"]);
            // Filters not given, or empty, and the "any level" value -1 aren't sent.
            Assert.Null(ask.Query["personIds"]);
            Assert.Null(ask.Query["reasonIds"]);
            Assert.Null(ask.Query["minAlarmValue"]);

            EventInfo granted = history.Values[0];
            Assert.Equal("Ann Lee", granted.Who);
            // The reply's fractional seconds are dropped, since the DateTime compares equal to a
            // whole-second value.
            Assert.Equal(new DateTime(2024, 5, 6, 18, 0, 30), granted.CreatedUTC);
            // An offset of -360 minutes moves 18:00:30 UTC back six hours, to 12:00:30 local.
            Assert.Equal(new DateTime(2024, 5, 6, 12, 0, 30), granted.CreatedLocal);
            // No offset: the door's local time is the UTC time.
            Assert.Equal(history.Values[1].CreatedUTC, history.Values[1].CreatedLocal);
        }

        [Fact]
        public void PeopleComeAPageAtATimeAndAPhotoIsDownloadedOnce()
        {
            // A real 3x2 PNG lets the client decode the image and the test check its size.
            byte[] png;
            using (var bitmap = new Bitmap(3, 2))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            using var server = new AccessControlServer(r =>
                r.Path == "/garbenia/ia/people/image" ? (200, r.Query["Id"] == "p1" ? png : new byte[0])
                : AccessControlServer.Json("{\"success\":true,\"data\":{\"Count\":51,\"Items\":[" +
                    "{\"Id\":\"p1\",\"FirstName\":\"Ann\",\"MiddleInitial\":\"J\",\"LastName\":\"Lee\",\"CardNumber\":\"1001\",\"CardStatus\":\"Active\"}," +
                    "{\"Id\":\"p2\",\"FirstName\":\"Bo\",\"LastName\":\"Ng\"}]}}"));
            GarbeniaAPI api = Api(server, false);

            // This asks for the page that starts at 50. Count in the reply is the total, 51, while
            // Items holds only this page.
            GetPeopleResponse people = api.GetPeople(50, "lee", 50);

            AccessControlServer.Request ask = Assert.Single(server.To("/garbenia/ia/people"));
            Assert.Equal("50", ask.Query["start"]);
            Assert.Equal("lee", ask.Query["textsearch"]);
            Assert.Equal("50", ask.Query["pagesize"]);
            Assert.True(people.success);
            Assert.Equal(51, people.data.Count);
            // FullName joins the name parts that are present with single spaces, so a missing
            // middle initial leaves no gap.
            Assert.Equal(new[] { "Ann J Lee", "Bo Ng" }, people.data.Items.Select(p => p.FullName));

            // Nothing is cached for p1 before its first download.
            Assert.Null(api.GetCachedPersonImage("p1"));
            Image photo = api.GetPersonImage("p1");
            Assert.Equal(new Size(3, 2), photo.Size);
            Assert.Same(photo, api.GetPersonImage("p1"));
            Assert.Same(photo, api.GetCachedPersonImage("p1"));
            // Later calls return the same Image from the cache, so only one image request reaches
            // the server.
            Assert.Single(server.To("/garbenia/ia/people/image"));
            // A person with no photo gets none.
            Assert.Null(api.GetPersonImage("p2"));
        }

        [Fact]
        public void FailuresOfTheServerAreReportedAsGarbeniaAPIException()
        {
            using var server = new AccessControlServer(r =>
                r.Path == "/garbenia/ia/version" ? AccessControlServer.Json("{\"Version\": ") : (500, new byte[0]));
            GarbeniaAPI api = Api(server, false);

            Assert.Throws<GarbeniaAPIException>(() => api.GetVersion());
            Assert.Throws<GarbeniaAPIException>(() => api.GetRefreshRates());
            Assert.Throws<GarbeniaAPIException>(() => api.GetPersonImage("p1"));

            // A port found free and then released gives an endpoint with nothing listening, so the
            // connection itself fails.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string closed = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Assert.Throws<GarbeniaAPIException>(() => new GarbeniaAPI(closed, "", "", false, "", 5).GetEventAlarmLevels());
        }

        /// <summary>
        /// Points the updaters at the test server with token auth off and an empty license key.
        /// </summary>
        static GarbeniaSettings.LoginSettings Login(AccessControlServer server) =>
            new GarbeniaSettings.LoginSettings { APIEndpoint = server.Endpoint, UseTokenAuth = false, LicenseKey = "" };

        [Fact]
        public void EventUpdaterForwardsOnlyNewEventsAndMovesItsCursor()
        {
            // Each reply lists the newest event first. The third repeats C to check that it is
            // forwarded once.
            string[] replies =
            {
                "[{\"Id\":\"B\"},{\"Id\":\"A\"}]",
                "[{\"Id\":\"B\"},{\"Id\":\"A\"}]",
                "[{\"Id\":\"C\"},{\"Id\":\"B\"},{\"Id\":\"C\"}]",
            };
            int asked = 0;
            using var server = new AccessControlServer(r =>
                AccessControlServer.Json("{\"Values\":" + replies[Math.Min(Interlocked.Increment(ref asked), 3) - 1] + "}"));
            var updates = new BlockingCollection<EventUpdater.EventUpdateArgs>();
            var updater = new EventUpdater(Login(server)) { CurrentAlarmLevel = 5 };
            updater.OnUpdate += (s, e) => updates.Add(e);

            updater.Start("", 10);
            var got = new List<EventUpdater.EventUpdateArgs>();
            for (int i = 0; i < 3; i++)
            {
                // Each update is waited for for up to five seconds, so a stalled updater fails the
                // test instead of hanging it.
                Assert.True(updates.TryTake(out EventUpdater.EventUpdateArgs e, 5000));
                got.Add(e);
            }
            updater.Stop();

            // The first poll forwards both events. The second brings the same ids and forwards
            // none. The third forwards only C.
            Assert.Equal(new[] { "B", "A" }, got[0].Events.Select(e => e.Id));
            Assert.Empty(got[1].Events);
            Assert.Equal(new[] { "C" }, got[2].Events.Select(e => e.Id));
            // Every update carries the same UpdaterGuid.
            Assert.Single(got.Select(e => e.UpdaterGuid).Distinct());

            AccessControlServer.Request[] asks = server.To("/garbenia/ia/events/summary");
            // The first poll sends no lastId. Later polls send the newest id seen so far, and the
            // third poll still sends B because C had not yet arrived.
            Assert.Null(asks[0].Query["lastId"]);
            Assert.Equal("B", asks[1].Query["lastId"]);
            Assert.Equal("B", asks[2].Query["lastId"]);
            // CurrentAlarmLevel is sent as minAlarmValue, and the page size is 100 on every poll.
            Assert.All(asks, a => Assert.Equal("5", a.Query["minAlarmValue"]));
            Assert.All(asks, a => Assert.Equal("100", a.Query["pagesize"]));
        }

        [Fact]
        public void DoorStatusUpdaterPollsTheDoorsItWasGiven()
        {
            using var server = new AccessControlServer(r => AccessControlServer.Json(
                "{\"Values\":[{\"Id\":\"d1\",\"ControllerStatus\":\"Online\",\"LockStatus\":\"LockedNormal\"}]}"));
            var updates = new BlockingCollection<DoorStatusUpdater.DoorStatusUpdateArgs>();
            var updater = new DoorStatusUpdater(Login(server));
            updater.OnUpdate += (s, e) => updates.Add(e);

            // d9 is asked for, but the server reports only d1. Two updates are taken to see the
            // polling repeat.
            updater.Start(new[] { "d1", "d9" }, 10);
            Assert.True(updates.TryTake(out DoorStatusUpdater.DoorStatusUpdateArgs first, 5000));
            Assert.True(updates.TryTake(out _, 5000));
            updater.Stop();

            Assert.Equal("d1", Assert.Single(first.DoorStatuses.Values).Id);
            // Every poll sends the full list of door ids it was given.
            Assert.All(server.To(Doors), a => Assert.Equal("d1,d9", a.Query["doorIds"]));
        }
    }

    public class GarbeniaDataDisplayTests
    {
        // Four door events in the order the playback holds them, oldest first, on a recorder five
        // hours behind UTC.
        static readonly IList<EventInfo> Events = new[] { 0, 5, 5, 10 }
            .Select((s, i) => new EventInfo { Id = "e" + i, Who = "W" + i, Reason = "R" + i, CreatedUTC = new DateTime(2024, 5, 6, 10, 0, s) })
            .ToList();

        /// <summary>
        /// A bias of -300 minutes shows 10:00:10 UTC as 05:00:10 recorder time.
        /// </summary>
        static IDataDisplay Display(IList<EventInfo> events) => new GarbeniaDataDisplay(new VigilServer { TimeZoneBiasMinutes = -300 }, events);

        /// <summary>
        /// Returns FindItem's result together with the first and last positions it wrote.
        /// </summary>
        static (int found, int first, int last) Find(IDataDisplay display, string target, bool reversed, bool favourLess)
        {
            int first = -1, last = -1;
            int found = display.FindItem(target, ref first, ref last, ref reversed, ref favourLess);
            return (found, first, last);
        }

        [Fact]
        public void RowsShowTheRecorderTimeAndASeekFindsTheEventsAtThatTime()
        {
            IDataDisplay display = Display(Events);

            Assert.Equal(new DateTime(2024, 5, 6, 5, 0, 10), display.GetItemTimestamp(3));
            // An index past the end gives DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, display.GetItemTimestamp(4));
            // A row is the recorder time as a default string, then who, then the reason.
            Assert.Equal(new[] { new DateTime(2024, 5, 6, 5, 0, 5).ToString(), "W1", "R1" }, display.GetRowText(1));

            // The events at the asked time are found; not favouring the earlier one, the run ends
            // on the next event.
            Assert.Equal((1, 1, 2), Find(display, "2024-05-06 05:00:05", false, true));
            Assert.Equal((2, 1, 3), Find(display, "2024-05-06 05:00:05", false, false));
            // Between two events: the one before, or the one after.
            Assert.Equal((2, 2, 2), Find(display, "2024-05-06 05:00:07", false, true));
            Assert.Equal((3, 3, 3), Find(display, "2024-05-06 05:00:07", false, false));
            // Text that cannot be read as a time gives 0.
            Assert.Equal(0, Find(display, "not a time", false, true).found);
        }

        [Fact]
        public void ASeekInANewestFirstListGivesPositionsInThatList()
        {
            // Reversed, the list runs e3, e2, e1, e0, so the two events at second 5 sit at
            // positions 1 and 2.
            IDataDisplay display = Display(Events.Reverse().ToList());

            // The run at second 5 comes back with first 2 and last 1, both positions in the
            // reversed list.
            Assert.Equal((1, 2, 1), Find(display, "2024-05-06 05:00:05", true, true));
            // At :07 the earlier event, e2, is found at its reversed position 1.
            Assert.Equal((1, 1, 1), Find(display, "2024-05-06 05:00:07", true, true));
        }
    }

    public class GarbeniaItemViewTests
    {
        [Fact]
        public void ClearingAnEmptyViewKeepsItsMessageUsable() => UiThread.Run(() =>
        {
            using var view = new VIGILClient.Garbenia.UI.GarbeniaItemView();
            // Clear is called on a view with nothing loaded.
            view.Clear();

            var controls = new List<System.Windows.Forms.Control> { view };
            // The list grows while it is walked, so every nested control is visited level by
            // level.
            for (int i = 0; i < controls.Count; i++)
            {
                controls.AddRange(controls[i].Controls.Cast<System.Windows.Forms.Control>());
            }
            // Clear must not have disposed any control still in the tree.
            Assert.DoesNotContain(controls, c => c.IsDisposed);
        });
    }
}
