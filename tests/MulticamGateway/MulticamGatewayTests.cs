/*
 * Exercises the MulticamGateway wrapper end to end against a loopback server. Most tests take the
 * process-wide ServerManager singleton, connect it with SyncAll and wait until the server is
 * visible before they query it or change clips. The constructor subscribes to the static
 * EventNotifier events and Dispose unsubscribes, so events raised on gateway threads land in
 * concurrent collections that tests poll through Wait. Clip operations return a ticket, and
 * EventFor blocks until the clip event carrying that ticket arrives. Query tests build SQLQuery
 * filters, hand them to ClipDatabase, ClipView or ServerDatabase, and deserialize the JSON results
 * into DTOs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Torbetor.MulticamGateway;
using Torbetor.MulticamGateway.Dto;
using Xunit;

namespace VGAViewer.Tests.MulticamGateway
{
    // The gateway is one native state per process, so its tests stay in this one class and run one
    // at a time. The native library is the stand-in in stubs/multicamgateway, which serves a server
    // at each loopback address.
    public class MulticamGatewayTests : IDisposable
    {
        static readonly IPAddress Server = IPAddress.Loopback;
        /// <summary>
        /// Filled from the notifier's thread, hence concurrent; tests drain it before connecting so
        /// that only the events of their own connection are compared.
        /// </summary>
        readonly ConcurrentQueue<ConnectionStatusEventArgs> _statusEvents = new ConcurrentQueue<ConnectionStatusEventArgs>();
        /// <summary>
        /// Keyed by ticket so a test can wait for the answer to one operation; a later event with
        /// the same ticket overwrites the earlier one.
        /// </summary>
        readonly ConcurrentDictionary<long, ClipEventArgs> _clipEvents = new ConcurrentDictionary<long, ClipEventArgs>();

        public MulticamGatewayTests()
        {
            // EventNotifier's events are static, so each test instance has to unsubscribe in
            // Dispose or the handlers of earlier instances would keep collecting events.
            EventNotifier.ConnectionStatusEvent += OnStatus;
            EventNotifier.ClipEvent += OnClip;
        }

        public void Dispose()
        {
            EventNotifier.ConnectionStatusEvent -= OnStatus;
            EventNotifier.ClipEvent -= OnClip;
        }

        void OnStatus(object sender, ConnectionStatusEventArgs e) => _statusEvents.Enqueue(e);
        void OnClip(object sender, ClipEventArgs e) => _clipEvents[e.Ticket] = e;

        /// <summary>
        /// Polls up to 200 times at 50 ms, about ten seconds, then checks the condition once more
        /// so that a timeout fails the test with "timed out" instead of returning quietly.
        /// </summary>
        static void Wait(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Connecting completes later: GetVisibleServers throws ResourceNotAvailableException until
        /// the server is ready, so the probe is retried through Wait; ConnectToServer is called
        /// even if an earlier test already connected.
        /// </summary>
        static ServerManager Connected()
        {
            var manager = ServerManager.GetInstance();
            manager.ConnectToServer(Server, ConnectionOptions.SyncAll);
            Wait(() =>
            {
                try { manager.GetVisibleServers(Server); return true; }
                catch (ResourceNotAvailableException) { return false; }
            });
            return manager;
        }

        ClipEventArgs EventFor(long ticket)
        {
            Wait(() => _clipEvents.ContainsKey(ticket));
            return _clipEvents[ticket];
        }

        /// <summary>
        /// Each test tags its clips with a unique SourceName and filters on it, so clips left in
        /// the shared database by other tests do not change its counts.
        /// </summary>
        static SQLQuery Tagged(string tag)
        {
            var query = new SQLQuery();
            query.Equals("SourceName", tag);
            return query;
        }

        static ClipDto NewClip(string tag, string name, int page, char camera) =>
            new ClipDto { SourceName = tag, ClipName = name, Page = page, Bank = 1, Clip = 1, Camera = camera };

        [Fact]
        public void InitInstanceAndDisposeInstanceStartAndStopTheGateway()
        {
            // Starts from no instance, so InitInstance has to build one and is expected to return
            // true.
            ServerManager.DisposeInstance();
            Assert.True(ServerManager.InitInstance(Server));
            var first = ServerManager.GetInstance();
            Assert.Same(first, ServerManager.GetInstance());
            Connected();

            ServerManager.DisposeInstance();
            var second = ServerManager.GetInstance();   // built again from the LocalIpAddress setting

            Assert.NotSame(first, second);
            Assert.Equal("[]", second.DiscoverServers());   // the native state was terminated with the first
        }

        [Fact]
        public void DiscoverServersListsTheConnectedServer()
        {
            var servers = JsonConvert.DeserializeObject<List<ServerDto>>(Connected().DiscoverServers());
            Assert.Contains(servers, s => s.MtpcIpAddress == Server.ToString());
        }

        [Fact]
        public void ConnectingReportsConnectingThenSynchronized()
        {
            var manager = ServerManager.GetInstance();
            // After the disconnect the server is unknown, which gives ResourceNotFoundException
            // rather than the not-available exception seen while connecting, and the next connect
            // starts a fresh sequence.
            manager.DisconnectFromServer(Server);
            Assert.Throws<ResourceNotFoundException>(() => manager.GetVisibleServers(Server));
            // Drains status events left by earlier tests so that the array below holds only this
            // connection's states.
            while (_statusEvents.TryDequeue(out _)) { }

            manager.ConnectToServer(Server, ConnectionOptions.SyncAll);
            Wait(() => _statusEvents.Any(e => e.ConnectStatus == ConnectionStatus.Synchronized));

            // Filtered to this server because the queue can hold events for other addresses; the
            // expected order is exactly Connecting then Synchronized, with nothing in between.
            var states = _statusEvents.Where(e => e.Server.MtpcIpAddress == Server.ToString())
                .Select(e => e.ConnectStatus).ToArray();
            Assert.Equal(new[] { ConnectionStatus.Connecting, ConnectionStatus.Synchronized }, states);
            Assert.NotNull(manager.GetVisibleServers(Server));
        }

        [Fact]
        public void ANewServerIsAnnouncedByANetworkEvent()
        {
            var address = IPAddress.Parse("127.0.0.42");
            var events = new ConcurrentQueue<NetworkEventArgs>();
            var states = new ConcurrentQueue<ConnectionStatus>();
            // busy counts how many slow handlers are running at once; overlaps goes up whenever a
            // second one enters while another is still sleeping.
            int busy = 0, overlaps = 0;
            EventHandler<NetworkEventArgs> handler = (sender, e) =>
            {
                events.Enqueue(e);
                if (events.Count == 1)   // the first announcement restarts the gateway and connects again
                {
                    ServerManager.DisposeInstance();
                    ServerManager.GetInstance().ConnectToServer(address, ConnectionOptions.SyncAll);
                }
            };
            EventHandler<ConnectionStatusEventArgs> slow = (sender, e) =>
            {
                // Status events raised before any network event has arrived are ignored, so only
                // the states around the restart are recorded.
                if (events.IsEmpty) return;
                if (Interlocked.Increment(ref busy) > 1) Interlocked.Increment(ref overlaps);
                states.Enqueue(e.ConnectStatus);
                // The 200 ms sleep widens the window, so two events delivered at the same time
                // would overlap and be counted.
                Thread.Sleep(200);
                Interlocked.Decrement(ref busy);
            };
            EventNotifier.NetworkEvent += handler;
            EventNotifier.ConnectionStatusEvent += slow;
            try
            {
                ServerManager.GetInstance().ConnectToServer(address, ConnectionOptions.SyncAll);
                // The second network event follows the reconnect made inside the handler; busy ==
                // 0 waits for the last slow handler to return before the queues are checked.
                Wait(() => events.Count == 2 && states.Count == 2 && busy == 0);
                Assert.All(events, e => Assert.Equal(address.ToString(), e.Server.MtpcIpAddress));
                Assert.Equal(MulticamGatewayEventArgs.NotificationType.Network, events.First().NotifType);
                // the restarted gateway's events come one at a time, in order
                Assert.Equal(0, overlaps);
                Assert.Equal(new[] { ConnectionStatus.Connecting, ConnectionStatus.Synchronized }, states.ToArray());
            }
            finally
            {
                EventNotifier.NetworkEvent -= handler;
                EventNotifier.ConnectionStatusEvent -= slow;
                // Disconnects the extra address so that later tests see only the loopback server
                // connected.
                ServerManager.GetInstance().DisconnectFromServer(address);
            }
        }

        [Fact]
        public void ServerInformationIsReadBySerialAndTimecode()
        {
            var manager = Connected();
            var servers = JsonConvert.DeserializeObject<List<ServerDto>>(manager.GetVisibleServers(Server));
            var server = servers.Single(s => s.MtpcIpAddress == Server.ToString());

            // Looks the server up by the serial number it reported; adding 12345 gives a serial
            // that is expected to match no connected server.
            Assert.Equal(Server, manager.GetServerAddress(server.SerialNumber));
            Assert.Throws<ResourceNotFoundException>(() => manager.GetServerAddress(server.SerialNumber + 12345));
            // LTC timecode is expected as four two-digit fields: hours, minutes, seconds and
            // frames.
            Assert.Matches(@"^\d\d:\d\d:\d\d:\d\d$", manager.GetServerTimecodeLtc(Server));
        }

        [Fact]
        public void RecordersAndTheirRecordingRangesAreRead()
        {
            var manager = Connected();
            var recorders = JsonConvert.DeserializeObject<List<RecorderDto>>(manager.GetRecorderCollection(Server));
            Assert.NotEmpty(recorders);

            var ranges = JsonConvert.DeserializeObject<List<RecordingRangeDto>>(
                manager.GetRecordingRangeCollection(Server, recorders[0].ChannelNumber, true));
            // The first recorder's channel is expected to have exactly one range, still in
            // progress, with a "USR" timecode-in type and a duration in timecode form.
            var range = Assert.Single(ranges);
            Assert.True(range.InProgress);
            Assert.Equal("USR", range.TimecodeIn_Type);
            Assert.Matches(@"^\d\d:\d\d:\d\d:\d\d$", range.Duration);
        }

        [Fact]
        public void ClipDatabaseCountsAndReadsWithFiltersTrainsAndOrder()
        {
            var manager = Connected();
            var tag = "query-" + Guid.NewGuid();
            // Two clips come from ClipDto and two from raw JSON, with the previous clip passed as
            // the string "null"; the third sets TrainStatus, and the fourth, named virtual,
            // carries a ServerId and is counted only by ClipView.
            var tickets = new[]
            {
                manager.CreateClip(Server, null, NewClip(tag, "50%_off", 1, 'A')),
                manager.CreateClip(Server, null, NewClip(tag, "500 off", 2, 'B')),
                manager.CreateClip(Server, "null", $"{{\"SourceName\":\"{tag}\",\"ClipName\":\"train\",\"TrainStatus\":1}}"),
                manager.CreateClip(Server, "null", $"{{\"SourceName\":\"{tag}\",\"ClipName\":\"virtual\",\"ServerId\":2147483640,\"Page\":4,\"Bank\":1,\"Clip\":1,\"Camera\":\"A\"}}"),
            };
            // Waits for every creation event so that all four clips are in the database before it
            // is queried.
            foreach (var ticket in tickets)
                EventFor(ticket);

            using (var withTrains = new ClipDatabase(true, Tagged(tag)))
            using (var withoutTrains = new ClipDatabase(false, Tagged(tag)))
            using (var view = new ClipView(Tagged(tag)))
            {
                Assert.Equal(3, withTrains.Count);      // virtual clips are never listed
                Assert.Equal(2, withoutTrains.Count);
                Assert.Equal(4, view.Count);
                // ReadItems asks for up to 10 items through the ref count and gets back all four
                // clips of this tag.
                int viewed = 10;
                Assert.Equal(4, view.ReadItems<ClipDto>(0, ref viewed).Count);
            }
            // Adding an LsmId match to the tag filter finds the virtual clip, the only one created
            // here with page 4, bank 1, clip 1 and camera A.
            var byLsmId = Tagged(tag);
            var lsmId = new SQLQuery();
            lsmId.Equals("LsmId", "411A/0");   // worked out as ClipDto.LsmId is, though the JSON above has none
            byLsmId.And(lsmId);
            using (var view = new ClipView(byLsmId))
                Assert.Equal("virtual", view.ReadItem<ClipDto>(0).ClipName);
            // The unfiltered databases differ by exactly one, so the train created here has to be
            // the only train clip in the whole database.
            using (var all = new ClipDatabase(true))
            using (var noTrains = new ClipDatabase(false))
                Assert.Equal(1, all.Count - noTrains.Count);

            var ordered = Tagged(tag);
            // Descending by Page puts page 2 ("500 off") before page 1 ("50%_off").
            ordered.OrderBy("Page", false);
            using (var clips = new ClipDatabase(false, ordered))
            {
                // Asks for 5, and the ref count comes back as 2 because only the two ordinary
                // clips of this tag are listed without trains.
                int count = 5;
                var items = clips.ReadItems<ClipDto>(0, ref count);
                Assert.Equal(2, count);
                Assert.Equal(new[] { "500 off", "50%_off" }, items.Select(c => c.ClipName));
                Assert.Equal("500 off", clips.ReadItem<ClipDto>(0).ClipName);   // a single read is a bare object
                // Index 2 is past the two matching clips, so the read fails with the gateway's
                // exception.
                Assert.Throws<MulticamGatewayException>(() => clips.ReadItem<ClipDto>(2));
            }

            var escaped = Tagged(tag);
            var contains = new SQLQuery();
            // Contains escapes % and _, so they match literally: only "50%_off" is found, while an
            // unescaped %_ would also match "500 off", since it would match any non-empty name.
            contains.Contains("ClipName", "%_");
            escaped.And(contains);
            using (var clips = new ClipDatabase(true, escaped))
            {
                int count = 10;
                Assert.Equal("50%_off", Assert.Single(clips.ReadItems<ClipDto>(0, ref count)).ClipName);
            }
        }

        [Fact]
        public void ServerDatabaseReadsServersByQuery()
        {
            Connected();
            var query = new SQLQuery();
            query.Equals("MtpcIpAddress", Server.ToString());
            using (var servers = new ServerDatabase(query))
            {
                // Exactly one server has the loopback address, a filter on an address that matches
                // nothing counts zero, and no filter lists at least the connected one.
                Assert.Equal(1, servers.Count);
                Assert.Equal(Server.ToString(), servers.ReadItem<ServerDto>(0).MtpcIpAddress);
            }
            var none = new SQLQuery();
            none.Equals("MtpcIpAddress", "nowhere");
            using (var servers = new ServerDatabase(none))
                Assert.Equal(0, servers.Count);
            using (var servers = new ServerDatabase())
                Assert.True(servers.Count >= 1);
        }

        [Fact]
        public void SQLQueryBuildsEscapedFilters()
        {
            var query = new SQLQuery();
            query.Equals("ClipName", "it's");
            var like = new SQLQuery();
            like.StartsWith("SourceName", @"5%_\");
            query.And(like);
            var flag = new SQLQuery();
            flag.Equals("Pending", true);
            var notFlag = new SQLQuery();
            notFlag.Not(flag);
            query.Or(notFlag);
            query.OrderBy("Page", true);
            query.OrderBy("Bank", false);

            // Single quotes in values are doubled, LIKE patterns escape %, _ and backslash with a
            // backslash declared through ESCAPE, StartsWith appends the trailing %, true is
            // written as 1, and each combination wraps its operands in parentheses.
            Assert.Equal(@" ( ( ClipName = 'it''s') AND ( SourceName LIKE '5\%\_\\%' ESCAPE '\')) OR ( NOT ( Pending = 1))", query.FilterString);
            // Successive OrderBy calls append comma-separated columns, true giving ASC and false
            // DESC.
            Assert.Equal("Page ASC,Bank DESC", query.OrderByString);
        }

        [Fact]
        public void SQLQueryWritesNumbersWithAPointInAnyCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as its decimal separator, so getting "2.5" shows that
            // the filter formats numbers independently of the current culture.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var query = new SQLQuery();
                query.LessThan("Duration", 2.5);
                Assert.Equal(" Duration < 2.5", query.FilterString);
            }
            finally
            {
                // Restores the thread's culture so that later tests on this thread are not
                // affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ClipOperationsChangeTheClipsAndAnswerWithTheirTicket()
        {
            var manager = Connected();
            var tag = "ops-" + Guid.NewGuid();
            // Reads the first clip carrying this test's tag, trains included, or returns null once
            // none is left.
            ClipDto ReadBack()
            {
                using (var clips = new ClipDatabase(true, Tagged(tag)))
                    return clips.Count == 0 ? null : clips.ReadItem<ClipDto>(0);
            }

            // Each operation returns its ticket at once; the matching ClipEventArgs arrives later
            // and tells which kind of change was made.
            long ticket = manager.CreateClip(Server, (ClipDto)null, NewClip(tag, "made", 1, 'A'));
            var created = EventFor(ticket);
            Assert.Equal(ClipEventType.Created, created.EventType);
            var clip = ReadBack();
            Assert.Equal("made", clip.ClipName);
            // The clip in the event and the stored row share an ObjectId, which ties the
            // notification to the row.
            Assert.Equal(created.Clip.ObjectId, clip.ObjectId);

            // Update, copy and move take the existing clip and a changed copy of it; ClipDto.Copy
            // leaves the original unchanged for the call.
            var renamed = ClipDto.Copy(clip);
            renamed.ClipName = "renamed";
            ticket = manager.UpdateClip(Server, clip, renamed);
            Assert.Equal(ClipEventType.Updated, EventFor(ticket).EventType);
            Assert.Equal("renamed", ReadBack().ClipName);

            var copy = ClipDto.Copy(renamed);
            copy.Camera = 'B';
            // The copy differs only in camera B, and its event reports a new ObjectId.
            ticket = manager.CopyClip(Server, renamed, copy, CopyMode.Long);
            var copied = EventFor(ticket);
            Assert.Equal(ClipEventType.Copied, copied.EventType);
            Assert.NotEqual(clip.ObjectId, copied.Clip.ObjectId);

            var moved = ClipDto.Copy(copied.Clip);
            moved.Page = 3;
            ticket = manager.MoveClip(Server, copied.Clip, moved);
            Assert.Equal(ClipEventType.Moved, EventFor(ticket).EventType);

            // Deleting the renamed original leaves only the moved copy under this tag, so ReadBack
            // returns it with the LsmId expected for page 3 and camera B.
            ticket = manager.DeleteClip(Server, renamed, false);
            Assert.Equal(ClipEventType.Deleted, EventFor(ticket).EventType);
            var left = ReadBack();
            Assert.Equal(copied.Clip.ObjectId, left.ObjectId);
            Assert.Equal("311B/0", left.LsmId);
        }

        [Fact]
        public void DumpDatabaseWritesTheDatabaseFile()
        {
            Connected();
            // The dump goes to a fixed file name in the LogDirectory app setting; deleting the
            // file first proves that this call wrote it.
            var path = Path.Combine(ConfigurationManager.AppSettings["LogDirectory"], "MulticamGateway.Net.sqlite");
            File.Delete(path);

            AbstractDatabase.DumpDatabase();

            // An SQLite file begins with the "SQLite format 3" header and keeps its schema SQL as
            // text, so ASCII decoding is enough to find both.
            var text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
            Assert.StartsWith("SQLite format 3", text);
            Assert.Contains("CREATE TABLE clips", text);
        }

        [Fact]
        public void LsmIdParsesPrintsAndCompares()
        {
            // Create parses the text, ToString gives it back unchanged, and equality compares the
            // parsed values, so a different camera letter makes the ids unequal.
            var id = LsmId.Create("120X");
            Assert.Equal(1, id.Page);
            Assert.Equal(10, id.Clip);
            Assert.Equal("120X", id.ToString());
            Assert.Equal(id, LsmId.Create("120X"));
            Assert.NotEqual(id, LsmId.Create("120Y"));
            Assert.Equal("010X/4", new ClipDto { Page = 10, Bank = 1, Clip = 10, Camera = 'X', SdtiNumber = 4 }.LsmId);
        }

        [Fact]
        public void CallOnServerNotConnectedIsNotFound()
        {
            Assert.Throws<ResourceNotFoundException>(() => ServerManager.GetInstance().GetServerTimecodeLtc(IPAddress.Parse("127.0.0.9")));
        }

        [Fact]
        public void OperationOnClipThatDoesNotExistIsNotFound()
        {
            var manager = Connected();
            // ObjectId long.MaxValue matches no clip; the exception message names the operation
            // that failed.
            var missing = new ClipDto { ObjectId = long.MaxValue, ClipName = "missing" };
            var e = Assert.Throws<ResourceNotFoundException>(() => manager.DeleteClip(Server, missing, true));
            Assert.Contains("DeleteClip", e.Message);
        }
    }
}
