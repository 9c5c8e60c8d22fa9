/*
 * Exercises the LinX C# bindings against local servers: library setup, the id, address and
 * timecode helpers, connections, console and remote-panel traffic, result strings and struct
 * sizes. Every test runs between the constructor's LINX_Initialize and Dispose's LINX_Shutdown.
 * Each test that connects uses its own last address octet through Connect, so no two tests share a
 * server. A result of 0 means success. Failures are checked only as nonzero or as a named BOFERR_
 * or NACK value. Console and Row turn the 80-column screen dump into text for the console test.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using TalraVio.Tools.Helper;
using Xunit;
using static LinxCsApi.LinxCsApi;

namespace VGAViewer.Tests.LinX
{
    // Runs on the LinX stand-in (stubs/linx). Each test talks to its own 127.0.0.x server.
    [Collection("LinX")]
    public class LinxApiTests : IDisposable
    {
        /// <summary>
        /// Opens the library with room for 32 connections before every test. xUnit runs classes
        /// that share the "LinX" collection one at a time, so this library-wide setup never
        /// overlaps another test's shutdown.
        /// </summary>
        public LinxApiTests()
        {
            var p = new LINX_INITIALIZE_PARAM(0);
            p.NbMaxLinxConnection_U32 = 32;
            Assert.Equal(0u, LINX_Initialize(ref p));
        }

        /// <summary>
        /// Runs after every test, including SetupCanBeRepeatedAndReadBack, which has already shut
        /// down once, so a second LINX_Shutdown must also report 0.
        /// </summary>
        public void Dispose() => Assert.Equal(0u, LINX_Shutdown());

        /// <summary>
        /// Returns a connection handle to 127.0.0.last. Port 0 selects the default port, which is
        /// 1030 as IpAddressGetsDefaultPortAndPrints shows. The helper asserts instead of returning
        /// failures, so callers in both test classes use the handle directly.
        /// </summary>
        internal static IntPtr Connect(byte last)
        {
            var ip = new LINX_IPADDRESS(0);
            IntPtr h = IntPtr.Zero;
            Assert.Equal(0u, LINX_SetIpAddress(127, 0, 0, last, 0, ref ip));
            Assert.Equal(0u, LINX_IpConnect(ref ip, ref h));
            return h;
        }

        [Fact]
        public void SetupCanBeRepeatedAndReadBack()
        {
            uint version = 0;
            Assert.Equal(0u, LINX_GetVersion(ref version));
            Assert.NotEqual(0u, version);
            var p = new LINX_INITIALIZE_PARAM(0);
            p.NbMaxLinxConnection_U32 = 7;
            p.pUserName_c = "op";
            // Initializing again while the constructor's setup is still active must succeed and
            // replace the stored parameters. LINX_GetInitializeParam then reports 7 connections
            // and the user name "op".
            Assert.Equal(0u, LINX_Initialize(ref p));
            var back = new LINX_INITIALIZE_PARAM(0);
            Assert.Equal(0u, LINX_GetInitializeParam(ref back));
            Assert.Equal(7u, back.NbMaxLinxConnection_U32);
            Assert.Equal("op", back.pUserName_c);
            Assert.Equal(0u, LINX_Shutdown());
        }

        [Fact]
        public void LsmIdPrintsAndCompares()
        {
            LINX_ID a = new LINX_ID(0), b = new LINX_ID(0), c = new LINX_ID(0);
            // With the arguments (111, 0, 2), the id prints as LSM111A/02: the number, then the A
            // that the 0 gives, then the two-digit tail.
            LINX_SetIdLsm(111, 0, 2, ref a);
            LINX_SetIdLsm(111, 0, 2, ref b);
            LINX_SetIdLsm(112, 1, 2, ref c);
            Assert.Equal("LSM111A/02", a.ToString());
            Assert.True(a.Equals(b));
            Assert.False(a.Equals(c));
            // 111 orders before 112, so a sorts before c, while identical ids compare as 0 as well
            // as being Equal.
            Assert.True(((IComparable)a).CompareTo(c) < 0);
            Assert.Equal(0, ((IComparable)a).CompareTo(b));
            LINX_ID g = new LINX_ID(0);
            LINX_TIMECODE t = new LINX_TIMECODE(0);
            // A generated UMID carries its creation time, and LINX_GetIdTime extracts that time;
            // here it yields the current UTC year.
            Assert.Equal(0u, LINX_GenerateId(LINX_ID_TYPE.LINX_ID_TYPE_UMID, ref g));
            Assert.Equal(0u, LINX_GetIdTime(ref g, ref t));
            Assert.Equal((ushort)DateTime.UtcNow.Year, t.Year_U16);
        }

        [Fact]
        public void IpAddressGetsDefaultPortAndPrints()
        {
            LINX_IPADDRESS a = new LINX_IPADDRESS(0), b = new LINX_IPADDRESS(0);
            LINX_SetIpAddress(127, 0, 0, 1, 0, ref a);
            LINX_SetIpAddress(127, 0, 0, 1, 2000, ref b);
            Assert.Equal(1030, a.IpPort_U16);
            Assert.Equal("127.0.0.1:1030", a.ToString());
            // Equals includes the port, so 1030 and 2000 differ. CompareTo still returns 0, which
            // means ordering treats the two addresses as the same while equality does not.
            Assert.False(a.Equals(b));
            Assert.Equal(0, ((IComparable)a).CompareTo(b));
        }

        [Fact]
        public void EqualIpAddressesMatchAsKeys()
        {
            LINX_IPADDRESS a = new LINX_IPADDRESS(0), b = new LINX_IPADDRESS(0);
            LINX_SetIpAddress(127, 0, 0, 1, 0, ref a);
            LINX_SetIpAddress(127, 0, 0, 1, 0, ref b);
            // HashSet uses GetHashCode and Equals, so two separately built but identical addresses
            // must hash alike for b to be found.
            Assert.True(new System.Collections.Generic.HashSet<LINX_IPADDRESS> { a }.Contains(b));
        }

        /// <summary>
        /// Builds an analog LTC timecode dated 31/12/2026, so that sums crossing midnight must roll
        /// over into the next year.
        /// </summary>
        static LINX_TIMECODE Tc(LINX_TIMECODE_STANDARD std, byte h, byte m, byte s, byte f)
        {
            var t = new LINX_TIMECODE(0);
            Assert.Equal(0u, LINX_SetTimecode(std, LINX_TIMECODE_TYPE.LINX_TIMECODE_TYPE_ANAL_LTC, 31, 12, 2026, h, m, s, f, 0, 0, ref t));
            return t;
        }

        [Fact]
        public void TimecodesAddCompareAndPrint()
        {
            var pal = LINX_TIMECODE_STANDARD.LINX_TIMECODE_STANDARD_PAL;
            LINX_TIMECODE a = Tc(pal, 23, 59, 59, 20), d = Tc(pal, 0, 0, 0, 10), r = new LINX_TIMECODE(0);
            // Adds d's 10 frames to frame 20: 30 frames at 25 per second carry one second. That
            // turns 23:59:59 into 00:00:00 with frame 5, and the date moves on to 01/01/2027.
            Assert.Equal(0u, LINX_TimecodeOperation(ref a, LINX_TIMECODE_OPERATION.LINX_TIMECODE_OPERATION_ADDFIELD, ref d, ref r));
            Assert.Equal("01/01/2027 00:00:00:05 PAL", r.ToString());
            // r is both an input and the output here. GREATER stores its answer in UserArg_U64,
            // and 1 means r (00:00:00:05 on 01/01/2027) is later than a.
            Assert.Equal(0u, LINX_TimecodeOperation(ref r, LINX_TIMECODE_OPERATION.LINX_TIMECODE_OPERATION_GREATER, ref a, ref r));
            Assert.Equal(1ul, r.UserArg_U64);
            // Both values share the date 31/12/2026, so a at 23:59:59:20 sorts after d at
            // 00:00:00:10.
            Assert.True(((IComparable)a).CompareTo(d) > 0);

            var df = LINX_TIMECODE_STANDARD.LINX_TIMECODE_STANDARD_NTSC_DROP;
            LINX_TIMECODE n = Tc(df, 0, 0, 59, 29), one = Tc(df, 0, 0, 0, 1);
            // Drop-frame NTSC skips frame numbers 00 and 01 at the start of most minutes. One
            // frame after 00:00:59;29 is therefore 00:01:00;02, and the three false flags print
            // just the time.
            Assert.Equal(0u, LINX_TimecodeOperation(ref n, LINX_TIMECODE_OPERATION.LINX_TIMECODE_OPERATION_ADDFIELD, ref one, ref r));
            Assert.Equal("00:01:00;02", r.ToString(false, false, false));
            // Frame 25 lies outside PAL's 0 to 24 range, so the call must be refused.
            Assert.NotEqual(0u, LINX_SetTimecode(pal, 0, 1, 1, 2026, 10, 0, 0, 25, 0, 0, ref r));
        }

        [Fact]
        public void ConnectsOnlyOnThisMachine()
        {
            IntPtr h = Connect(21);
            Assert.Equal(0u, LINX_KeepAlive(h));
            var p = new LINX_SERVERPARAM(0);
            Assert.Equal(0u, LINX_GetServerParameters(h, ref p));
            Assert.Contains("127.0.0.21", p.ServerInfo_X.pName_c);
            Assert.Equal(0u, LINX_IpDisconnect(h));
            Connect(24);                                      // the next connection does not revive the closed handle
            // The closed handle can neither be kept alive nor disconnected a second time, and
            // disconnecting the null handle fails too.
            Assert.NotEqual(0u, LINX_KeepAlive(h));
            Assert.NotEqual(0u, LINX_IpDisconnect(h));
            Assert.NotEqual(0u, LINX_IpDisconnect(IntPtr.Zero));

            var far = new LINX_IPADDRESS(0);
            IntPtr none = IntPtr.Zero;
            LINX_SetIpAddress(10, 1, 2, 3, 0, ref far);
            // Only 127.0.0.x servers answer, so an address outside that range is refused with
            // BOFERR_CONNECT.
            Assert.Equal(BOFERR_CONNECT, LINX_IpConnect(ref far, ref none));

            // n carries the array's capacity (64) in and the number of servers found out, and only
            // the first n entries are searched.
            uint n = 64;
            var found = new LINX_SERVERINFO[64];
            found[0] = new LINX_SERVERINFO(0);
            Assert.Equal(0u, LINX_DiscoverServer(ref n, ref found));
            Assert.Contains(found.Take((int)n), s => s.pName_c.EndsWith("127.0.0.1"));
        }

        /// <summary>
        /// Sends the key bytes as console data and returns the reply in the same buffer; calling it
        /// with no keys just fetches the screen. size goes in as the key count and must come back
        /// as 4000 bytes: 2000 cells of two bytes, that is 25 rows of 80.
        /// </summary>
        static byte[] Console(IntPtr h, params byte[] keys)
        {
            var buf = new byte[8192];
            keys.CopyTo(buf, 0);
            uint size = (uint)keys.Length;
            Assert.Equal(0u, LINX_MakeCommandTransaction(h, 1000, LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, new uint[10], ref size, buf));
            Assert.Equal(4000u, size);
            return buf;
        }

        /// <summary>
        /// Takes the first byte of each two-byte cell. For example, row 2, column 3 is read from
        /// byte 2*(2*80+3) = 326.
        /// </summary>
        static string Row(byte[] s, int row) => new string(Enumerable.Range(0, 80).Select(c => (char)s[2 * (row * 80 + c)]).ToArray());

        [Fact]
        public void ConsoleShowsTypedKeysAndPopUps()
        {
            IntPtr h = Connect(22);
            // On a fresh screen, row 0 shows the server's own address.
            Assert.Contains("127.0.0.22", Row(Console(h), 0));
            Console(h, (byte)'h', 0, (byte)'i', 0x40);
            var s = Console(h);
            Assert.StartsWith("hi ", Row(s, 2));
            // Checks the second byte of the cell at row 2, column 2, just after "hi", which must
            // be 0x70.
            Assert.Equal(0x70, s[2 * (2 * 80 + 2) + 1]);

            s = Console(h, 0x00, 0x01);                       // F1: red error box
            // Counts the cells among the first 1000, the top half of the screen, whose second byte
            // is 0x4F. More than 200 of them means a large block carries that value.
            Assert.True(Enumerable.Range(0, 1000).Count(i => s[2 * i + 1] == 0x4F) > 200);
            // Looks for a 0xC9 character with a 0xCD character in the next cell. The range stops
            // at 1998 so that i + 1 stays inside the 2000 cells.
            Assert.Contains(Enumerable.Range(0, 1999), i => s[2 * i] == 0xC9 && s[2 * i + 2] == 0xCD);
            s = Console(h, 0x1B, 0x00, 0x01, 0x01);           // Esc, then F2: green info box
            // No cell may still carry 0x4F, so the first box is gone before the second is checked.
            Assert.DoesNotContain(Enumerable.Range(0, 2000), i => s[2 * i + 1] == 0x4F);
            Assert.Contains(Enumerable.Range(0, 1999), i => s[2 * i] == 0xDA && s[2 * i + 1] == 0x2F);
            LINX_IpDisconnect(h);
        }

        [Fact]
        public void RemotePanelFollowsWhatIsWritten()
        {
            IntPtr h = Connect(23), dsp = IntPtr.Zero;
            var ip = new LINX_IPADDRESS(0);
            Assert.Equal(0u, LINX_ConnectDspPort(h, ref ip, LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1, LINX_SPIPPROTOCOL.LINX_SPIP_PROTOCOL_EVSREMOTE, ref dsp));
            // The messages are written one at a time. The {0x40, 0x14} and {0x42, 200} messages
            // show up below as Key_U32 and Lever_U32.
            foreach (var m in new[] { new byte[] { 0x47 }, new byte[] { 0x40, 0x52 }, new byte[] { 0x40, 0x14 }, new byte[] { 0x42, 200 } })
                Assert.Equal(0u, LINX_WriteDspPort(dsp, (uint)m.Length, m));
            var buf = new byte[4096];
            uint n = 4096, changed, nOut;
            // A single read collects everything queued on the port; n goes in as the buffer size
            // and comes out as the byte count.
            Assert.Equal(0u, LINX_ReadDspPort(dsp, ref n, buf));
            Assert.True(n > 0);
            // Decoded through TalraVio's own declaration of the native call and its state structure.
            var st = new LinXHelper.LINX_REMOTE_PROTOCOL_STATE(0);
            // The display line is laid out in 40-character rows, so offsets 0, 40 and 80 are its
            // first three rows. changed must be 1 after decoding.
            Assert.Equal(0u, LinXHelper.LINX_DecodeRemoteProtocol(dsp, n, buf, ref st, out changed, out nOut, new byte[4096]));
            string screen = Encoding.ASCII.GetString(st.pDisplayLine_U8);
            Assert.Equal(1u, changed);
            Assert.StartsWith("LSM REMOTE 1  127.0.0.23", screen);
            Assert.StartsWith("BANK 2  PAGE 0", screen.Substring(40));
            Assert.StartsWith("CLIP 5", screen.Substring(80));
            Assert.Equal(200u, st.Lever_U32);
            Assert.Equal(0x14u, st.Key_U32);
            n = 4096;
            // The first read drained the port, so a second read with the full buffer returns 0
            // bytes.
            Assert.Equal(0u, LINX_ReadDspPort(dsp, ref n, buf));
            Assert.Equal(0u, n);
            n = 4096;
            // The reply to this transaction is decoded into the same st, so the 77 sent here
            // becomes Dial_U32.
            Assert.Equal(0u, LINX_MakeSpipTransaction(dsp, 0x41, 77, 0, null, IntPtr.Zero, ref n, buf));
            Assert.Equal(0u, LinXHelper.LINX_DecodeRemoteProtocol(dsp, n, buf, ref st, out changed, out nOut, new byte[4096]));
            Assert.Equal(77u, st.Dial_U32);
            Assert.Equal(0u, LINX_DisconnectDspPort(dsp));
            Assert.NotEqual(0u, LINX_WriteDspPort(dsp, 1, new byte[] { 0x47 }));
            LINX_IpDisconnect(h);
        }

        [Fact]
        public void ResultAndEventStrings()
        {
            Assert.StartsWith("No error", LINX_GetResCodeString(0));
            Assert.Contains("Not found", LINX_GetResCodeString(BOFERR_NOT_FOUND));
            // NACK results are BOFERR_NACK_CODE_RANGE ORed with the NACK_ value, and the string
            // lookup must recognise that combination.
            Assert.Contains("Idnotfound", LINX_GetResCodeString(BOFERR_NACK_CODE_RANGE | NACK_IDNOTFOUND));
            Assert.Contains("Clipadded", LINX_GetEventString(LINX_EVENTID.LINX_EVENTID_CLIPADDED));
            // Collects every literal named BOFERR_ (except the _CODE_RANGE bases) or NACK_.
            // Because && binds tighter than ||, the exclusion applies only to BOFERR_ names. NACK_
            // values are ORed into the NACK range first. The field name is the assertion message,
            // so a failure names the code that has no text.
            foreach (var f in typeof(LinxCsApi.LinxCsApi).GetFields().Where(f => f.IsLiteral && (f.Name.StartsWith("BOFERR_") && !f.Name.EndsWith("_CODE_RANGE") || f.Name.StartsWith("NACK_"))))
                Assert.False(LINX_GetResCodeString((f.Name[0] == 'N' ? BOFERR_NACK_CODE_RANGE : 0) | (uint)f.GetValue(null)).StartsWith("Unknown"), f.Name);
        }

        [Fact]
        public void StructSizesMatchTheLibrary()
        {
            // Marshal.SizeOf gives each declaration's unmanaged size. These byte counts pin the
            // layout, so a changed field, array length or packing breaks this test.
            Assert.Equal(6, Marshal.SizeOf(typeof(LINX_IPADDRESS)));
            Assert.Equal(25, Marshal.SizeOf(typeof(LINX_TIMECODE)));
            Assert.Equal(76, Marshal.SizeOf(typeof(LINX_ID)));
            Assert.Equal(896, Marshal.SizeOf(typeof(LINX_INITIALIZE_PARAM)));
            Assert.Equal(158, Marshal.SizeOf(typeof(LINX_SERVERINFO)));
            Assert.Equal(1698, Marshal.SizeOf(typeof(LINX_SERVERPARAM)));
            // LinXHelper's state structure is included because the remote-panel test passes it by
            // ref to the native decoder.
            Assert.Equal(1411, Marshal.SizeOf(typeof(LinXHelper.LINX_REMOTE_PROTOCOL_STATE)));
        }
    }
}
