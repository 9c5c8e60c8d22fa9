/*
 * Drives the server model through the bindings. Each test opens a database physical channel to its
 * own 127.0.0.x server through Chan and creates clips with Create. The tests then check clips,
 * configurations, events, database walks, logical channels, playlists, tags and the
 * LinxCsPrivateApi calls by their result codes. Expected failures are written as Nack(code).
 * Library events arrive on another thread through callback, which queues them for WaitEvent.
 * LINX_Initialize in the constructor must come before any connection, and Dispose shuts the
 * library down between tests.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xunit;
using static LinxCsApi.LinxCsApi;
using P = LinxCsPrivateApi.LinxCsPrivateApi;

namespace VGAViewer.Tests.LinX
{
    // The server model of the LinX stand-in, through the bindings' public wrappers. Each test has its own server.
    [Collection("LinX")]
    public class LinxModelTests : IDisposable
    {
        /// <summary>
        /// Filled from the library's event thread and drained by WaitEvent on the test thread,
        /// hence a concurrent queue.
        /// </summary>
        readonly ConcurrentQueue<LINX_EVENT> events = new ConcurrentQueue<LINX_EVENT>();
        /// <summary>
        /// Held in a field so the delegate stays reachable for as long as native code may call it,
        /// that is for the test's whole lifetime.
        /// </summary>
        readonly LINX_EVENT_CALLBACK callback;
        /// <summary>
        /// Records the managed thread id of the most recent callback, so a test can show that
        /// events do not arrive on its own thread.
        /// </summary>
        int eventThread;

        public LinxModelTests()
        {
            var p = new LINX_INITIALIZE_PARAM(0);
            Assert.Equal(0u, LINX_Initialize(ref p));
            // The callback returns 0 after queueing the event and records which thread delivered
            // it.
            callback = (ref LINX_EVENT e, ref LINX_EVENT_PARAM ep, IntPtr arg) => { eventThread = Thread.CurrentThread.ManagedThreadId; events.Enqueue(e); return 0; };
        }

        /// <summary>
        /// The shutdown result is not asserted here, unlike in LinxApiTests.
        /// </summary>
        public void Dispose() => LINX_Shutdown();

        /// <summary>
        /// Connects to 127.0.0.server and opens its database channel on the CTRL1 port. Events go
        /// to cb when one is given and to the shared queueing callback otherwise.
        /// </summary>
        IntPtr Chan(byte server, LINX_EVENT_CALLBACK cb = null)
        {
            IntPtr conn = LinxApiTests.Connect(server), ch = IntPtr.Zero;
            var dsp = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1;
            Assert.Equal(0u, LINX_OpenPhysicalChannel(conn, LINX_PHYSICAL_CHANNEL.LINX_PHYSICAL_CHANNEL_DATABASE, ref dsp, cb ?? callback, IntPtr.Zero, ref ch));
            return ch;
        }

        /// <summary>
        /// Builds ids that print as LSMnA/01, for example LSM101A/01.
        /// </summary>
        static LINX_ID Lsm(uint n) { var id = new LINX_ID(0); LINX_SetIdLsm(n, 0, 1, ref id); return id; }

        /// <summary>
        /// Uses standard 0, which prints as PAL (see the CLIP_OUT text below), on 1 January 2026,
        /// so 25 frames make one second.
        /// </summary>
        static LINX_TIMECODE Tc(byte h, byte m, byte s, byte f = 0)
        {
            var t = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_SetTimecode(0, LINX_TIMECODE_TYPE.LINX_TIMECODE_TYPE_ANAL_LTC, 1, 1, 2026, h, m, s, f, 0, 0, ref t));
            return t;
        }

        /// <summary>
        /// Creates clip n from source LSM999A/01 between 10:fromMin:00 and 10:toMin:00. The default
        /// is the one minute from 10:10:00 to 10:11:00, which is 1500 PAL frames.
        /// </summary>
        static void Create(IntPtr ch, uint n, byte fromMin = 10, byte toMin = 11)
        {
            LINX_ID src = Lsm(999), dst = Lsm(n);
            LINX_TIMECODE a = Tc(10, fromMin, 0), b = Tc(10, toMin, 0), c = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_CreateClip(ch, ref src, ref a, ref b, ref dst, ref c));
        }

        static uint Nack(uint n) => BOFERR_NACK_CODE_RANGE | n;

        /// <summary>
        /// Polls up to 200 times, 10 ms apart, for about 2 seconds. Each poll drains the whole
        /// queue, so events with other ids are discarded. The sleep sits in the loop's increment,
        /// so the first check happens at once.
        /// </summary>
        LINX_EVENT WaitEvent(LINX_EVENTID id)
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(10))
                while (events.TryDequeue(out var e)) if (e.EventId_E == id) return e;
            throw new TimeoutException(id.ToString());
        }

        [Fact]
        public void TableParamsReadAndUpdateTheRecord()
        {
            IntPtr ch = Chan(31);
            Create(ch, 101);
            var id = Lsm(101);
            string name = "", text;
            uint wide = 0;
            Assert.Equal(0u, LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref id, true));
            // Writing (true) to the found record is refused until an update transaction is open.
            Assert.NotEqual(0u, LINX_AccessTableStringParam(ch, true, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPNAME, ref wide, ref name, out text));
            Assert.Equal(0u, LINX_BeginUpdateTransaction(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref id));
            name = "goal";
            // Inside the transaction the write succeeds, and the commit makes it visible to the
            // read that follows.
            Assert.Equal(0u, LINX_AccessTableStringParam(ch, true, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPNAME, ref wide, ref name, out text));
            Assert.Equal(0u, LINX_CommitUpdateTransaction(ch));
            name = "";
            Assert.Equal(0u, LINX_AccessTableStringParam(ch, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPNAME, ref wide, ref name, out text));
            Assert.Equal("goal", name);
            var tc = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_AccessTableTimecodeParam(ch, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_OUT, ref tc, out text));
            // CLIP_OUT is the out point that Create gave the clip, 10:11:00.
            Assert.Equal("01/01/2026 10:11:00:00 PAL", text);
            uint status = 0;
            // Reading a string parameter as an integer fails with BOFERR_BAD_TYPE instead of
            // converting it.
            Assert.Equal(BOFERR_BAD_TYPE, LINX_AccessTableIntegerParam(ch, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPNAME, ref status, out text));

            // inside the callback the EVENT table reads the clip that the event names; every event of quick creations arrives
            var go = new ManualResetEventSlim();
            var named = new ConcurrentQueue<string>();
            // Each callback blocks until go is set, then reads the clip id of the event it
            // received through that event's own channel (ep.pChannelConnectionId). A failed read
            // queues "", which cannot match any expected name.
            LINX_EVENT_CALLBACK read = (ref LINX_EVENT e, ref LINX_EVENT_PARAM ep, IntPtr arg) =>
            {
                go.Wait(5000);
                var clip = new LINX_ID(0);
                named.Enqueue(LINX_AccessTableIdParam(ep.pChannelConnectionId, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_EVENT, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPID, ref wide, ref clip, out string t) == 0 ? t : "");
                return 0;
            };
            // Four channels to the same server 47 all use read, so each of the 20 clip additions
            // must reach all four channels: 80 names in total.
            IntPtr[] chans = Enumerable.Range(0, 4).Select(i => Chan(47, read)).ToArray();
            for (uint n = 200; n < 220; n++) Create(chans[0], n);
            go.Set();
            for (int i = 0; i < 200 && named.Count < 80; i++) Thread.Sleep(10);
            // The expected list is LSM200A/01 four times, then LSM201A/01 four times, and so on.
            // All names have the same length, so sorting the received names must reproduce exactly
            // that order.
            Assert.Equal(Enumerable.Range(200, 20).SelectMany(n => Enumerable.Repeat($"LSM{n}A/01", 4)), named.OrderBy(x => x));
            // Keeps read reachable until here, because only native code holds it while the
            // callbacks are still running.
            GC.KeepAlive(read);
        }

        [Fact]
        public void EventsComeFromTheStandInsThread()
        {
            IntPtr ch = Chan(32);
            Create(ch, 102);
            var e = WaitEvent(LINX_EVENTID.LINX_EVENTID_CLIPADDED);
            // The recorded callback thread must differ from this test's thread.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, eventThread);
            // This event carries the added clip's id in element 1 of pClipId1_X.
            Assert.Equal("LSM102A/01", e.pClipId1_X[1].ToString());
            var fam = LINX_EVENT_FAMILY.LINX_EVENTFAM_MAX;
            Assert.Equal(0u, LINX_GetEventFamFromEvent(e.EventId_E, ref fam));
            Assert.Equal(LINX_EVENT_FAMILY.LINX_EVENTFAM_CLIP_DB, fam);

            // Applying the default configuration raises MULTICAMCONFIGCHANGED, and that event
            // carries the play and record rights.
            Assert.Equal(0u, LINX_ApplyDefaultConfig(ch));
            e = WaitEvent(LINX_EVENTID.LINX_EVENTID_MULTICAMCONFIGCHANGED);
            // n and nch pass the array capacities in (8) and the counts filled out.
            uint n = 8, nch = 8;
            var rights = new LINX_SERVERPLAYRECRIGHT[8];
            var chans = Enumerable.Range(0, 8).Select(i => new LINX_CHANNELS_CONFIG(0)).ToArray();
            Assert.Equal(0u, LINX_GetPlayRecRightsFromEvent(ref e, ref n, rights));
            Assert.Equal(0u, LINX_ConvertPlRecRightsToChInfo(n, rights, ref nch, chans));
            // The rights convert to 6 channels: the first is a player and the sixth is a recorder.
            Assert.Equal(6u, nch);
            Assert.Equal(LINX_CHANNEL_FUNC.LINX_CHANNEL_FUNC_PLAYER, chans[0].Function_E);
            Assert.Equal(LINX_CHANNEL_FUNC.LINX_CHANNEL_FUNC_RECORDER, chans[5].Function_E);

            var info = new LINX_INFOPLAY(0);
            Assert.Equal(0u, LINX_StartInfoPlaySession(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_2, ref info));
            // Starting an info session answers with an INFOPLAY event for the same logical
            // channel.
            e = WaitEvent(LINX_EVENTID.LINX_EVENTID_INFOPLAY);
            Assert.Equal(0u, LINX_GetInfoPlayFromEvent(ref e, ref info));
            Assert.Equal(LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_2, info.Channel_E);
        }

        [Fact]
        public void ConfigurationDefaultIsAppliedAndRead()
        {
            IntPtr ch = Chan(33);
            // cur starts at 9, so the later check for 2 proves that GetCurrentConfig wrote it. n
            // goes in as the list capacity (16).
            uint n = 16, cur = 9;
            var list = Enumerable.Range(0, 16).Select(i => new LINX_SERVERCONFIGINFO(0)).ToArray();
            Assert.Equal(0u, LINX_GetListOfConfig(ch, ref n, ref list));
            Assert.Equal(4u, n);
            var cfg = list[2];
            Assert.Equal(0u, LINX_DefineDefaultConfig(ch, ref cfg));
            Assert.Equal(0u, LINX_ApplyDefaultConfig(ch));
            // Defining list[2] as the default and then applying it makes configuration 2 the
            // current one.
            Assert.Equal(0u, LINX_GetCurrentConfig(ch, ref cur));
            Assert.Equal(2u, cur);
            var ex = new LINX_SERVERCONFIGINFOEX(0);
            Assert.Equal(0u, LINX_GetCurrentConfigEx(ch, ref ex));
            Assert.Equal(list[2].pConfigName_c, ex.pConfigName_c);
            var st = new LINX_PHYSICALCHANNEL_STATE(0);
            Assert.Equal(0u, LINX_GetPhysicalChannelState(ch, ref st));
            Assert.Equal((6u, 0u), (st.NbPlayerLogicalChannel_U32, st.NbRecorderLogicalChannel_U32));
            var p = new LINX_SERVERPARAM(0);
            // A separate connection to the same server 33 sees the applied configuration.
            // PlayersBmp 0x3F is 0b111111, the six players counted above, and the sixth player's
            // right (index 5) has UserPlay set to 1.
            Assert.Equal(0u, LINX_GetServerParameters(LinxApiTests.Connect(33), ref p));
            Assert.Equal((0x3Fu, 0u, 1u), (p.ServerInfo_X.PlayersBmp_U32, p.ServerInfo_X.RecordersBmp_U32, p.pLinxPlayRecRight_X[5].UserPlay_U32));
            cfg.ConfigId_U32 = 40;
            // Reusing the same entry with ConfigId 40 is refused as an invalid configuration.
            Assert.Equal(Nack(NACK_INVALIDCONFIG), LINX_DefineDefaultConfig(ch, ref cfg));
        }

        [Fact]
        public void PhysicalChannelReportsTheServer()
        {
            IntPtr ch = Chan(34);
            uint cap0 = 0, cap1 = 0, pct = 0;
            Assert.Equal(0u, LINX_IsChannelOnline(ch, LINX_SPIPPORT.LINX_SPIP_PORT_CTRL2));
            Assert.Equal(0u, LINX_GetServerCapacity(ch, ref cap0, ref pct));
            Create(ch, 104);
            Assert.Equal(0u, LINX_GetServerCapacity(ch, ref cap1, ref pct));
            // The default one-minute clip lowers the capacity by 2*60*25 = 3000 units.
            Assert.Equal(cap0 - 2 * 60 * 25, cap1);
            var st = new LINX_PHYSICALCHANNEL_STATE(0);
            Assert.Equal(0u, LINX_GetPhysicalChannelState(ch, ref st));
            Assert.Equal(1u, st.NbClip_U32);
            // The machine number equals the server's last address octet, 34.
            Assert.Equal(34, st.NumMachine_U8);
            var ltc = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_GetServerLtcInput(ch, ref ltc));
            Assert.Equal(DateTime.UtcNow.Year, ltc.Year_U16);
            Assert.Equal(0u, LINX_SetOption(ch, LINX_OPTION.LINX_OPTION_GUARDBAND, 0, 5));
            var stat = new LINX_CHANNEL_STATISTICS(0);
            Assert.Equal(0u, LINX_GetChannelStatistics(ch, ref stat));
            // By now the channel has sent traffic, so the byte counter must be above zero.
            Assert.True(stat.NbByteTx_U32 > 0);
            Assert.Equal(0u, LINX_ClosePhysicalChannel(ch));
            // After LINX_ClosePhysicalChannel the same handle is rejected as invalid.
            Assert.Equal(BOFERR_INVALID_HANDLE_VALUE, LINX_GetPhysicalChannelState(ch, ref st));
        }

        [Fact]
        public void ClipsAreCreatedProtectedCopiedPushedAndDeleted()
        {
            IntPtr ch = Chan(35);
            Create(ch, 105);
            LINX_ID a = Lsm(105), b = Lsm(106), growing = Lsm(107), src = Lsm(999);
            LINX_TIMECODE none = new LINX_TIMECODE(0), i = Tc(10, 0, 0), o = Tc(10, 0, 20);
            // Creating over an existing id is refused with IDALREADYEXIST.
            Assert.Equal(Nack(NACK_IDALREADYEXIST), LINX_CreateClip(ch, ref src, ref i, ref o, ref a, ref none));
            Assert.Equal(0u, LINX_SetClipProtectFlag(ch, ref a, true));
            Assert.Equal(Nack(NACK_IDPROTECTED), LINX_DeleteClip(ch, ref a));
            // Copying with empty (none) timecodes creates clip 106 from 105.
            Assert.Equal(0u, LINX_CopyClip(ch, ref a, ref none, ref none, ref b, ref none));
            Assert.Equal(0u, LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref b, false));

            // SetClip_U8 = 1 applies ClipArchiveStatus 2 to clip b.
            var arch = new LINX_CLIP_ARCHIVE_VALUES(0) { SetClip_U8 = 1, ClipArchiveStatus_U32 = 2 };
            Assert.Equal(0u, LINX_SetArchiveStatus(ch, ref b, ref arch));
            uint v = 0;
            string text;
            // Looking the record up with true makes it the record that the table accesses below
            // read from.
            LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref b, true);
            Assert.Equal(0u, LINX_AccessTableIntegerParam(ch, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_ALPHA_ARCHIVE_STATUS, ref v, out text));
            Assert.Equal(2u, v);

            // Passing none as the out point starts a clip with no end yet. StopClipCreation then
            // sets its out point to 10:00:20, and a second stop is refused with ALREADYDONE.
            Assert.Equal(0u, LINX_CreateClip(ch, ref src, ref i, ref none, ref growing, ref none));
            Assert.Equal(0u, LINX_StopClipCreation(ch, ref growing, ref o));
            Assert.Equal(Nack(NACK_ALREADYDONE), LINX_StopClipCreation(ch, ref growing, ref o));

            var target = new LINX_IPADDRESS(0);
            LINX_SetIpAddress(127, 0, 0, 36, 0, ref target);
            uint ticket = 0, ticket2 = 0, nInfo = 4;
            // Pushes b to server 36 under the same id. The push is already complete (100 percent)
            // when queried, so the clip can be found on server 36 at once.
            Assert.Equal(0u, LINX_PushClip(ch, ref b, ref b, ref target, false, ref ticket));
            var info = new LINX_PUSHCLIPINFO(0);
            Assert.Equal(0u, LINX_PushClipInfo(ch, ticket, ref info));
            Assert.Equal(100u, info.Percentage_U32);
            Assert.Equal(0u, LINX_PushClip(ch, ref a, ref a, ref target, false, ref ticket2));
            var all = Enumerable.Range(0, 4).Select(k => new LINX_PUSHCLIPINFO(0)).ToArray();
            // nInfo goes in as the capacity (4) and comes back as 2. The two tickets fill the
            // first entries in push order, and the third entry keeps ticket 0.
            Assert.Equal(0u, LINX_PushAllClipInfo(ch, ref nInfo, ref all));
            Assert.Equal(new[] { ticket, ticket2, 0u }, all.Take(3).Select(p => p.Ticket_U32));
            Assert.Equal(2u, nInfo);
            IntPtr other = Chan(36);
            Assert.Equal(0u, LINX_LookForRecord(other, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref b, false));

            // b was never protected, so unlike a it can be deleted, after which the lookup reports
            // IDNOTFOUND.
            Assert.Equal(0u, LINX_DeleteClip(ch, ref b));
            Assert.Equal(Nack(NACK_IDNOTFOUND), LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref b, false));
        }

        [Fact]
        public void InfoSessionsAnswerAtOnce()
        {
            IntPtr ch = Chan(37);
            var play = new LINX_INFOPLAY(0);
            var rec = new LINX_INFOREC(0);
            var ltc = new LINX_INFOLTC(0);
            // Each session start fills its structure directly from the reply, with no event to
            // wait for.
            Assert.Equal(0u, LINX_StartInfoPlaySession(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_1, ref play));
            Assert.Equal(0u, LINX_StartInfoRecSession(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_RECORDER_CHANNEL_1, ref rec));
            Assert.Equal(0u, LINX_StartInfoLtcSession(ch, ref ltc));
            Assert.Equal(LINX_LOGICAL_CHANNEL.LINX_LOGICAL_RECORDER_CHANNEL_1, rec.Channel_E);
            Assert.Equal(100, rec.CapacityPercentage_U8);
            Assert.Equal(DateTime.UtcNow.Year, ltc.AnalogLtcValue_X.Year_U16);
            // Asking for a record session on a player channel is refused with INVALIDPORT.
            Assert.Equal(Nack(NACK_INVALIDPORT), LINX_StartInfoRecSession(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_1, ref rec));
        }

        [Fact]
        public void DatabaseIsSynchronisedAndWalked()
        {
            IntPtr ch = Chan(38);
            Create(ch, 108);
            Create(ch, 109);
            uint n = 0;
            var synced = new ManualResetEventSlim();
            uint seen = 0;
            // Runs on the library's thread. synced.Wait orders the write to seen before the test
            // reads it.
            LINX_SYNCHRODB_CALLBACK cb = (ref LINX_SYNCHRO_CALLBACK_PARAM p, IntPtr arg) => { seen = p.NbRecordsInDb_U32; synced.Set(); return 0; };
            // The callback form reports the record count through the callback, which here must see
            // the two clips 108 and 109.
            Assert.Equal(0u, LINX_SynchronizeDatabaseCB(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref n, 0, new uint[1], cb, IntPtr.Zero));
            Assert.True(synced.Wait(2000));
            Assert.Equal(2u, seen);
            Assert.Equal(0u, LINX_GetFirstRecordMetadata(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref n));
            var id = new LINX_ID(0);
            uint wide = 0;
            string text;
            // After GetFirstRecordMetadata, one step lands on 109, and with only two clips the
            // next step reports BOFERR_NO_MORE_DATA.
            Assert.Equal(0u, LINX_GetNextRecordMetadata(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP));
            Assert.Equal(0u, LINX_AccessTableIdParam(ch, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_DATABASE, LINX_PARAMID.LINX_PARAMID_CLIP_CLIPID, ref wide, ref id, out text));
            Assert.Equal("LSM109A/01", text);
            Assert.Equal(BOFERR_NO_MORE_DATA, LINX_GetNextRecordMetadata(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP));
            id = Lsm(108);
            Assert.Equal(0u, LINX_BeginUpdateTransaction(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref id));
            // Rolling back closes the transaction, so the commit that follows finds none pending.
            Assert.Equal(0u, LINX_RollbackUpdateTransaction(ch));
            Assert.Equal(BOFERR_NOTRANSACTIONPENDING, LINX_CommitUpdateTransaction(ch));
            Assert.Equal(0u, LINX_ClearServerTable(ch, LINX_SERVER_TABLE.LINX_SERVER_TABLE_CLIP));
            // After the clip table is cleared, a fresh synchronisation counts 0 records.
            Assert.Equal(0u, LINX_SynchronizeDatabase(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref n));
            Assert.Equal(0u, n);
        }

        /// <summary>
        /// Opens player channel 1 (or which) in normal mode on the physical channel ch.
        /// </summary>
        static IntPtr Player(IntPtr ch, LINX_LOGICAL_CHANNEL which = LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_1)
        {
            IntPtr av = IntPtr.Zero;
            Assert.Equal(0u, LINX_OpenLogicalChannel(ch, which, LINX_CHANNEL_OPENMODE.LINX_CHANNEL_OPENMODE_NORMALMODE, ref av));
            return av;
        }

        [Fact]
        public void LogicalChannelPlaysAPreloadedClip()
        {
            IntPtr ch = Chan(39), av = Player(ch);
            Create(ch, 110);
            LINX_ID id = Lsm(110);
            LINX_TIMECODE none = new LINX_TIMECODE(0);
            var ctl = new LINX_CHANNEL_CONTROL_PARAM(0);
            // The empty in and out points preload the whole clip, 10:10:00 to 10:11:00.
            Assert.Equal(0u, LINX_PreloadClip(av, ref id, ref none, ref none));
            Assert.Equal(0u, LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_START, ref ctl));
            var st = new LINX_LOGICALCHANNEL_STATE(0);
            Assert.Equal(0u, LINX_GetLogicalChannelState(av, ref st));
            // After START the channel reports state 2 with the preloaded clip on air.
            Assert.Equal(2, st.State_U8);
            Assert.True(st.ClipIdOnAir_X.Equals(id));
            ctl.Timecode_X = Tc(11, 0, 0);
            // 11:00:00 lies past the clip's 10:11:00 out point, so the jump is refused with
            // BAD_RANGE.
            Assert.Equal(Nack(NACK_BAD_RANGE), LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_GOTOTIMECODE, ref ctl));
            ctl.Timecode_X = Tc(10, 10, 30);
            Assert.Equal(0u, LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_PAUSE, ref ctl));
            Assert.Equal(0u, LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_GOTOTIMECODE, ref ctl));
            var ex = new LINX_LOGICALCHANNEL_STATE_EX(0);
            Assert.Equal(0u, LINX_GetLogicalChannelStateEx(av, ref ex));
            Assert.Equal("10:10:30:00", ex.LtcOnAir_X.ToString(false, false, false));
            // From 10:10:30 to the 10:11:00 out point there are 30 seconds, which is 30*25 = 750
            // frames left.
            Assert.Equal(30u * 25, ex.TimeLeft_U32);

            LINX_TIMECODE t = new LINX_TIMECODE(0), start = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_InitInternalCounter(av, 100));
            Assert.Equal(0u, LINX_StartInternalCounter(av, ref t));
            Assert.Equal(0u, LINX_GetServerLtcInput(ch, ref start));
            Assert.Equal(0u, LINX_GetInternalCounterForTcStart(av, ref start, ref t));
            // The counter started at 100 frames. Reading it against the current LTC must give 100
            // to 110 frames, which allows for the time the calls take.
            Assert.InRange(t.Second_U8 * 25 + t.Frame_U8, 100, 110);
            Assert.Equal(0u, LINX_StopInternalCounter(av, ref t));
            Assert.Equal(0u, LINX_CloseLogicalChannel(av));
        }

        /// <summary>
        /// Writes the clip id of the current playlist element and returns the result code, so
        /// callers can check failures themselves.
        /// </summary>
        static uint SetElemClip(IntPtr pls, LINX_ID clip)
        {
            uint wide = 0;
            string text;
            return LINX_AccessTableIdParam(pls, true, LINX_PARAMTABLEID.LINX_PARAMTABLEID_PLAYLIST_ELEM, LINX_PARAMID.LINX_PARAMID_PLAYLIST_ELEM_CLIPID, ref wide, ref clip, out text);
        }

        /// <summary>
        /// Opens or creates playlist id under the name "show" and asserts that the result equals
        /// expect, which is 0 unless given.
        /// </summary>
        static IntPtr OpenPlaylist(IntPtr ch, LINX_ID id, LINX_PLAYLIST_OPENMODE mode, uint expect = 0)
        {
            IntPtr pls = IntPtr.Zero;
            var open = new LINX_PLAYLISTOPENPARAM(0) { OpenMode_E = mode, pName_c = "show" };
            Assert.Equal(expect, LINX_OpenPlaylist(ch, ref id, ref open, ref pls));
            return pls;
        }

        [Fact]
        public void PlaylistElementsAreAddedReadAndPreloaded()
        {
            IntPtr ch = Chan(40);
            Create(ch, 111);
            Create(ch, 112);
            var plsId = new LINX_ID(0);
            LINX_SetPlaylistId(1, 1, ref plsId);
            IntPtr pls = OpenPlaylist(ch, plsId, LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_CREATEALWAYS);
            // StartPosition 99 lies past the end, so each NEW appends, leaving 111 and then 112.
            var op = new LINX_PLAYLISTELEMENTOPPARAM(0) { StartPosition_U32 = 99 };
            foreach (uint n in new uint[] { 111, 112 })
            {
                Assert.Equal(0u, SetElemClip(pls, Lsm(n)));
                Assert.Equal(0u, LINX_ManagePlaylistElement(pls, LINX_PLAYLISTELEMENTOP.LINX_PLAYLISTELEMENTOP_NEW, ref op));
            }
            // The two results are ORed together, so the pair passes only if a failing call reports
            // IDNOTFOUND for the unknown clip 113 and the other reports 0 or the same code. The
            // element count below stays 2.
            Assert.Equal(Nack(NACK_IDNOTFOUND), SetElemClip(pls, Lsm(113)) | LINX_ManagePlaylistElement(pls, LINX_PLAYLISTELEMENTOP.LINX_PLAYLISTELEMENTOP_NEW, ref op));
            uint count = 0;
            string text;
            Assert.Equal(0u, LINX_AccessTableIntegerParam(pls, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_PLAYLIST_HEADER, LINX_PARAMID.LINX_PARAMID_PLAYLIST_HEADER_NBELEM, ref count, out text));
            Assert.Equal(2u, count);
            op.StartPosition_U32 = 0;
            // Removing position 0 drops 111, so 112 becomes the first element. That is why 112 is
            // on air after the preload below.
            Assert.Equal(0u, LINX_ManagePlaylistElement(pls, LINX_PLAYLISTELEMENTOP.LINX_PLAYLISTELEMENTOP_REMOVE, ref op));
            Assert.Equal(0u, LINX_ClosePlaylist(pls));

            IntPtr av = Player(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_PLAYER_CHANNEL_2);
            var pre = new LINX_PLAYLISTPRELOADPARAM(0) { PlaylistId_X = plsId };
            Assert.Equal(0u, LINX_PreloadPlaylist(av, ref pre));
            var st = new LINX_LOGICALCHANNEL_STATE(0);
            LINX_GetLogicalChannelState(av, ref st);
            Assert.Equal("LSM112A/01", st.ClipIdOnAir_X.ToString());

            pls = OpenPlaylist(ch, plsId, LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_OPENEXISTING);
            Assert.Equal(0u, LINX_DeletePlaylist(pls));
            // Once deleted, the playlist can no longer be opened with OPENEXISTING.
            OpenPlaylist(ch, plsId, LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_OPENEXISTING, Nack(NACK_PLAYLISTNOTFOUND));
        }

        [Fact]
        public void TagsAreEncodedAndKeptOnTheElement()
        {
            LINX_TIMECODE tc = Tc(10, 0, 1), back = new LINX_TIMECODE(0);
            var tag = new LINX_TAG(0);
            byte nb = 0;
            var type = LINX_GPI_TYPE.LINX_GPI_TYPE_UNDEFINED;
            // A GPI tag keeps the timecode, the GPI number (3) and its type, and the getter
            // returns all three.
            Assert.Equal(0u, LINX_SetTagGPI(ref tc, 3, LINX_GPI_TYPE.LINX_GPI_TYPE_PULSE_LOW, ref tag));
            Assert.Equal(0u, LINX_GetTagGPI(ref tag, ref back, ref nb, ref type));
            Assert.Equal((3, LINX_GPI_TYPE.LINX_GPI_TYPE_PULSE_LOW, "10:00:01:00"), (nb, type, back.ToString(false, false, false)));
            bool mute = false;
            // A GPI tag cannot be read as a mute tag, so the call fails with BOFERR_BAD_TYPE.
            Assert.Equal(BOFERR_BAD_TYPE, LINX_GetTagMute(ref tag, ref back, ref mute));

            var map = new[] { LINX_AUDIO_CHANNEL.LINX_AUDIO_CHANNEL_2, LINX_AUDIO_CHANNEL.LINX_AUDIO_CHANNEL_1 };
            var mapBack = new LINX_AUDIO_CHANNEL[4];
            // size goes in as mapBack's capacity (4) and comes out as the 2 entries of the map.
            // The duration 7 comes back as dur.
            uint size = 4;
            ushort dur = 0;
            var swap = new LINX_TAG(0);
            Assert.Equal(0u, LINX_SetTagAudioSwap(ref tc, map, 2, 7, ref swap));
            Assert.Equal(0u, LINX_GetTagAudioSwap(ref swap, ref back, mapBack, ref size, ref dur));
            Assert.Equal(map, mapBack.Take((int)size).ToArray());
            Assert.Equal(7, dur);

            var gain = new LINX_TAG(0);
            short[] gains = new short[8];
            uint ng = 8;
            Assert.Equal(0u, LINX_SetTagAudioInputGain(ref tc, new short[] { -3, 4 }, 2, ref gain));
            Assert.Equal(0u, LINX_GetTagAudioInputGain(ref gain, ref back, gains, ref ng));
            Assert.Equal(new short[] { -3, 4 }, gains.Take((int)ng).ToArray());
            var trig = new LINX_TAG(0);
            byte[] idBack = new byte[16];
            uint idSize = 16;
            byte trigType = 0;
            // Encodes a 3-byte trigger id with type 9; idSize comes back as 3 and the bytes are
            // copied into idBack.
            Assert.Equal(0u, LINX_SetTagTrigger(ref tc, new byte[] { 1, 2, 3 }, 3, 9, ref trig));
            Assert.Equal(0u, LINX_GetTagTrigger(ref trig, ref back, idBack, ref idSize, ref trigType));
            Assert.Equal((3u, (byte)9, (byte)3), (idSize, trigType, idBack[2]));
            var hide = new LINX_TAG(0);
            bool hidden = false;
            Assert.Equal(0u, LINX_SetTagHide(ref tc, true, ref hide));
            Assert.Equal(0u, LINX_GetTagHide(ref hide, ref back, ref hidden));
            Assert.True(hidden);
            // hide is reused here, so its hide tag is overwritten by a mute tag.
            Assert.Equal(0u, LINX_SetTagMute(ref tc, true, ref hide));
            Assert.Equal(0u, LINX_GetTagMute(ref hide, ref back, ref mute));
            Assert.True(mute);

            IntPtr ch = Chan(41);
            var plsId = new LINX_ID(0);
            LINX_SetPlaylistId(2, 1, ref plsId);
            IntPtr pls = OpenPlaylist(ch, plsId, LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_CREATEALWAYS);
            uint index = 0, cnt = 0;
            // ADD_REPLACE puts each tag in the playlist's tag array and reports its slot through
            // index.
            Assert.Equal(0u, LINX_AccessTagArray(pls, LINX_TAGARRAYOP.LINX_TAGARRAYOP_ADD_REPLACE, ref tag, ref index));
            Assert.Equal(0u, LINX_AccessTagArray(pls, LINX_TAGARRAYOP.LINX_TAGARRAYOP_ADD_REPLACE, ref swap, ref index));
            Assert.Equal(0u, LINX_AccessTagArray(pls, LINX_TAGARRAYOP.LINX_TAGARRAYOP_GET_CNT, ref tag, ref cnt));
            Assert.Equal(2u, cnt);
            var got = new LINX_TAG(0);
            // GET reads the slot that the second ADD_REPLACE left in index, so the tag returned is
            // the audio swap one.
            Assert.Equal(0u, LINX_AccessTagArray(pls, LINX_TAGARRAYOP.LINX_TAGARRAYOP_GET, ref got, ref index));
            Assert.Equal(LINX_TAG_TYPE.LINX_TAG_TYPE_AUDIOSWAP, got.Type_E);
        }

        [Fact]
        public void UnknownClipAndChannelAreRefused()
        {
            IntPtr ch = Chan(42), av = IntPtr.Zero;
            LINX_ID unknown = Lsm(404);
            LINX_TIMECODE none = new LINX_TIMECODE(0);
            Assert.Equal(Nack(NACK_IDNOTFOUND), LINX_DeleteClip(ch, ref unknown));
            Assert.Equal(Nack(NACK_IDNOTFOUND), LINX_SetClipProtectFlag(ch, ref unknown, true));
            // A logical channel of type NONE is refused with INVALIDPORT.
            Assert.Equal(Nack(NACK_INVALIDPORT), LINX_OpenLogicalChannel(ch, LINX_LOGICAL_CHANNEL.LINX_LOGICAL_NONE_CHANNEL, 0, ref av));
            av = Player(ch);
            Assert.Equal(Nack(NACK_IDNOTFOUND), LINX_PreloadClip(av, ref unknown, ref none, ref none));
            var ctl = new LINX_CHANNEL_CONTROL_PARAM(0);
            // Starting a player with no clip loaded is refused with CUENOTDONE.
            Assert.Equal(Nack(NACK_CUENOTDONE), LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_START, ref ctl));
            LINX_ClosePhysicalChannel(ch);
            // Closing the physical channel also makes its logical channel's handle invalid.
            Assert.Equal(BOFERR_INVALID_HANDLE_VALUE, LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_STOP, ref ctl));
            Assert.Equal(BOFERR_INVALID_HANDLE_VALUE, LINX_DeleteClip(ch, ref unknown));
        }

        [Fact]
        public void LsmtRemoteIsDrivenThroughThePrivateApi()
        {
            IntPtr ch = Chan(43);
            Create(ch, 114);
            LINX_ID id = Lsm(114);
            var tc = Tc(10, 10, 0);
            var ip = new byte[] { 127, 0, 0, 1 };
            var session = new P.LINX_LSMT_STARTSESSION(0);
            // Opens remote session 1 for 127.0.0.1. Every later call below on remote 1 relies on
            // this session.
            Assert.Equal(0u, P.LINX_StartSessionLsmt(ch, 1, ref ip, ref session));
            Assert.Equal(0u, P.LINX_SelectMachineLsmt(ch, 1, ip, 5));
            // Remote 1 controls channels through the mask 0x3 with the mix/wipe effect. The state
            // read below shows entry 1 as ALL and entry 2 as NONE.
            Assert.Equal(0u, P.LINX_ChangeRemoteCtrlChannelLsmt(ch, 1, 0x3, (uint)P.LINX_REMOTE_FXMODE.LINX_REMOTE_FX_MIX_WIPE));
            // As on a logical channel, play is refused with CUENOTDONE until a clip has been
            // loaded.
            Assert.Equal(Nack(NACK_CUENOTDONE), P.LINX_PlayLsmt(ch, 1, 0, 0));
            Assert.Equal(0u, P.LINX_LoadClipLsmt(ch, 1, ref id, ref tc, 0));
            Assert.Equal(0u, P.LINX_PlayLsmt(ch, 1, 0, 0));
            Assert.Equal(0u, P.LINX_RecueLsmt(ch, 1, 0));
            var plsId = new LINX_ID(0);
            LINX_SetPlaylistId(3, 1, ref plsId);
            var pre = new LINX_PLAYLISTPRELOADPARAM(0) { PlaylistId_X = plsId };
            // Playlist 3 was never created, so loading it is refused with PLAYLISTNOTFOUND.
            Assert.Equal(Nack(NACK_PLAYLISTNOTFOUND), P.LINX_LoadPlayListLsmt(ch, 1, ref pre, 0));
            var st = new P.LINX_LSMT_REMOTESTATE(0);
            Assert.Equal(0u, P.LINX_GetInitialRemoteState(ch, 1, ref st));
            Assert.Equal((1, 5, P.LINX_REMOTE_FXMODE.LINX_REMOTE_FX_MIX_WIPE), (st.Remote_U16, st.Machine_U16, st.FxMode_E));
            Assert.Equal(P.LINX_REMOTE_PLAY_CTRL.LINX_REMOTE_PLAY_CTRL_ALL, st.pPlayControl_E[1]);
            Assert.Equal(P.LINX_REMOTE_PLAY_CTRL.LINX_REMOTE_PLAY_CTRL_NONE, st.pPlayControl_E[2]);
            LINX_ID copy = Lsm(115);
            // A copy made through the remote is visible through the public database lookup.
            Assert.Equal(0u, P.LINX_CopyClipLsmt(ch, 1, ref id, ref copy, 0));
            Assert.Equal(0u, LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref copy, false));
        }

        [Fact]
        public void ClipsAreMovedCopiedAndPushedThroughThePrivateApi()
        {
            IntPtr ch = Chan(44);
            Create(ch, 116);
            LINX_ID a = Lsm(116), b = Lsm(117), c = Lsm(118);
            // A move renames the clip: 116 disappears and 117 takes its place.
            Assert.Equal(0u, P.LINX_NetMoveClip(ch, ref a, ref b));
            Assert.Equal(Nack(NACK_IDNOTFOUND), LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref a, false));
            var copy = new P.LINX_COPY_CLIP_PARAM(0);
            // With a default parameter block, CopyMoveClip copies, so 117 remains and 118 is
            // added.
            Assert.Equal(0u, P.LINX_CopyMoveClip(ch, ref b, ref c, ref copy));
            Assert.Equal(0u, LINX_LookForRecord(ch, LINX_DATABASEID.LINX_DATABASEID_CLIP, ref b, false));
            uint ticket = 0;
            // The number 45 selects the target server, and the clip appears on 127.0.0.45.
            Assert.Equal(0u, P.LINX_GenericPushClip(ch, ref c, 45, ref ticket));
            Assert.Equal(0u, LINX_LookForRecord(Chan(45), LINX_DATABASEID.LINX_DATABASEID_CLIP, ref c, false));
            // 116 no longer exists after the move, so pushing it fails with IDNOTFOUND.
            Assert.Equal(Nack(NACK_IDNOTFOUND), P.LINX_GenericPushClip(ch, ref a, 45, ref ticket));
        }

        [Fact]
        public void LimitsConfigValuesAndPlaylistArchiveThroughThePrivateApi()
        {
            IntPtr ch = Chan(46), av = Player(ch);
            Create(ch, 119);
            LINX_ID id = Lsm(119);
            LINX_TIMECODE none = new LINX_TIMECODE(0);
            // Limits the allowed range to 10:10:00 through 10:10:10.
            var lim = new P.LINX_SETLIMITS_PARAM(0) { LimitIn_X = Tc(10, 10, 0), LimitOut_X = Tc(10, 10, 10), NbMultiChannel_U32 = 1 };
            Assert.Equal(0u, P.LINX_SetLimits(ch, ref lim));
            LINX_PreloadClip(av, ref id, ref none, ref none);
            var ctl = new LINX_CHANNEL_CONTROL_PARAM(0) { Timecode_X = Tc(10, 10, 20) };
            // 10:10:20 lies inside the clip (10:10 to 10:11) but outside the limits, so the jump
            // is refused with BAD_RANGE.
            Assert.Equal(Nack(NACK_BAD_RANGE), LINX_ManageLogicalChannel(av, LINX_CHANNEL_CONTROL_OP.LINX_CHANNEL_CONTROL_GOTOTIMECODE, ref ctl));

            var values = new P.LINX_CONFIG_PARAM_VALUES(0) { NbParam_U32 = 2 };
            // Entry 0 asks for configuration parameter 1 as a number and entry 1 asks for a
            // character value. The text answer begins with the server's address.
            values.pParamData_X[0].ParamId_X.CfgParam_32 = 1;
            values.pParamData_X[1].ParamId_X.ParamType_E = P.CFG_PARAM_TYPE.CFG_PARAM_TYPE_CHAR;
            Assert.Equal(0u, P.LINX_GetConfigParamValues(ch, ref values));
            Assert.Equal(1u, values.pParamData_X[0].Value_U32);
            Assert.StartsWith("XT 127.0.0.46", System.Text.Encoding.ASCII.GetString(values.pParamData_X[1].pValue_C));

            var plsId = new LINX_ID(0);
            LINX_SetPlaylistId(4, 1, ref plsId);
            IntPtr pls = OpenPlaylist(ch, plsId, LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_CREATEALWAYS);
            var arch = new P.LINX_PLAYLIST_ARCHIVE_VALUES(0) { PlaylistArchiveStatus_U32 = 1 };
            // The archive status is set by playlist id, yet it is read back through the open
            // handle's header table.
            Assert.Equal(0u, P.LINX_SetPlaylistArchiveStatus(ch, ref plsId, ref arch));
            uint v = 0;
            string text;
            Assert.Equal(0u, LINX_AccessTableIntegerParam(pls, false, LINX_PARAMTABLEID.LINX_PARAMTABLEID_PLAYLIST_HEADER, LINX_PARAMID.LINX_PARAMID_PLAYLIST_HEADER_ARCHIVESTATUS, ref v, out text));
            Assert.Equal(1u, v);
        }
    }
}
