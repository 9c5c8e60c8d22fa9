using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using TalraVio.Console;
using TalraVio.Controls.Screen;
using TalraVio.Controls.Screen.Draw;
using TalraVio.PrintScreen;
using TalraVio.UserControl.Remote;
using Xunit;
using static TalraVio.Tools.Helper.LinXHelper;

namespace VGAViewer.Tests.TalraVioTests
{
    // The jobs of TalraVio that need no server: drawing, key mapping, debug-screen files, the remote
    // state model and the IP helper.
    public class TalraVioOfflineTests
    {
        static ScreenCell[] Screen(short character, short attribute)
        {
            return Enumerable.Range(0, 2000).Select(i => new ScreenCell(character, attribute)).ToArray();
        }

        static void AssertPixel(Color expected, Bitmap bitmap, int x, int y)
        {
            Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void SystemDrawingEngineDrawsCellsInTheirAttributeColours()
        {
            var engine = new SystemDrawingEngine();
            engine.InitializeSize(250, 800); // cells of 10 x 10
            var screen = Screen(0x20, 0x1F); // blank on blue
            screen[81] = new ScreenCell(0x20, 0x4F); // one red cell at column 1, line 1
            screen[2] = new ScreenCell((short)'X', 0x0F); // white X on black at column 2, line 0

            var bitmap = engine.CreateBitmapImage(screen);

            Assert.Equal(new Size(800, 250), bitmap.Size);
            AssertPixel(Color.FromArgb(0, 0, 128), bitmap, 5, 5);
            AssertPixel(Color.FromArgb(128, 0, 0), bitmap, 15, 15);
            var glyph = Enumerable.Range(20, 10).SelectMany(x => Enumerable.Range(0, 10).Select(y => bitmap.GetPixel(x, y)));
            Assert.Contains(glyph, p => p.R > 128 && p.G > 128 && p.B > 128);

            // The next frame redraws the cells that changed.
            screen = Screen(0x20, 0x1F);
            screen[0] = new ScreenCell(0x20, 0x2F);
            bitmap = engine.CreateBitmapImage(screen);
            AssertPixel(Color.FromArgb(0, 128, 0), bitmap, 5, 5);
            AssertPixel(Color.FromArgb(0, 0, 128), bitmap, 15, 15);
        }

        [Fact]
        public void LoadFontKeepsTheCellsOnTheCanvas()
        {
            var engine = new SystemDrawingEngine();
            engine.InitializeSize(250, 800);
            engine.LoadFont(10);
            var screen = Screen(0x20, 0x1F);
            screen[79] = new ScreenCell(0x20, 0x4F); // last column of line 0
            AssertPixel(Color.FromArgb(128, 0, 0), engine.CreateBitmapImage(screen), 795, 2);
        }

        [Fact]
        public void ChangeColorReplacesAPaletteEntry()
        {
            var byList = new SystemDrawingEngine();
            byList.InitializeSize(250, 800);
            byList.ChangeColor(new List<Coloration> { new Coloration(MulticamColor.BlueDarkScreen, "#102030") });
            AssertPixel(Color.FromArgb(0x10, 0x20, 0x30), byList.CreateBitmapImage(Screen(0x20, 0x1F)), 5, 5);

            var byColor = new SystemDrawingEngine();
            byColor.InitializeSize(250, 800);
            byColor.ChangeColor(MulticamColor.DarkRed, Color.FromArgb(1, 2, 3));
            AssertPixel(Color.FromArgb(1, 2, 3), byColor.CreateBitmapImage(Screen(0x20, 0x4F)), 5, 5);
        }

        [Fact]
        public void DebugKeyMapsConsoleKeysToKeyBytes()
        {
            var f1 = new DebugKey { ConsoleKey = ConsoleKey.F1 };
            Assert.Equal(0, f1.Key);
            Assert.True(f1.IsSpecial);
            Assert.Equal(13, new DebugKey { ConsoleKey = ConsoleKey.UpArrow }.Key);
            Assert.Equal(0x3D, new DebugKey { ConsoleKey = ConsoleKey.OemPlus }.Key);

            var a = new DebugKey { ConsoleKey = ConsoleKey.A };
            Assert.Equal((byte)'a', a.Key);
            Assert.False(a.IsSpecial);
            Assert.Equal((byte)'A', new DebugKey { ConsoleKey = ConsoleKey.A, Shift = true }.Key);

            var escape = new DebugKey { ConsoleKey = ConsoleKey.Escape };
            Assert.Equal(0x1B, escape.Key);
            Assert.False(escape.IsSpecial);
            Assert.Equal(0x0D, new DebugKey { ConsoleKey = ConsoleKey.Enter }.Key);

            // Letters and digits of the windowing key enum give their characters.
            Assert.Equal((byte)'a', new DebugKey().KeyByte(System.Windows.Input.Key.A));
            Assert.Equal((byte)'Z', new DebugKey { Shift = true }.KeyByte(System.Windows.Input.Key.Z));
            Assert.Equal((byte)'7', new DebugKey().KeyByte(System.Windows.Input.Key.D7));
        }

        [Fact]
        public void MKeyMapsConsoleKeysToKeyBytes()
        {
            var f10 = new MKey(ConsoleKey.F10);
            Assert.Equal(9, f10.Key);
            Assert.True(f10.IsSpecial);
            Assert.Equal(23, new MKey(ConsoleKey.Insert).Key);
            var f12 = new MKey(ConsoleKey.F12);
            Assert.Equal(11, f12.Key);
            Assert.True(f12.IsSpecial);

            var d = new MKey(ConsoleKey.D);
            Assert.Equal((byte)'D', d.Key);
            Assert.True(d.IsAlpha);
            Assert.False(d.IsSpecial);

            var digit = new MKey(ConsoleKey.D5);
            Assert.Equal((byte)'5', digit.Key);
            Assert.False(digit.IsAlpha);
        }

        [Fact]
        public void DebugScreenConfigSavesAndLoads()
        {
            var path = Path.Combine(Path.GetTempPath(), "talravio-debugscreens-" + Guid.NewGuid() + ".xml");
            try
            {
                var config = new DebugScreenConfig();
                var screen = new DebugScreen("1", "2", "3", "Video board");
                screen.Navigate.Add(new DebugKey { ConsoleKey = ConsoleKey.PageDown, Sleep = 10 });
                config.List.Add(screen);
                config.List.Add(new DebugScreen("4", "5", "6"));
                config.Save(path);

                var loaded = new DebugScreenConfig(path).List;
                Assert.Equal(new[] { "123 - Video board", "456 - " }, loaded.Select(s => s.ToStringWithName()));
                Assert.Equal(ConsoleKey.PageDown, loaded[0].Navigate.Single().ConsoleKey);
                Assert.Equal(10, loaded[0].Navigate.Single().Sleep);

                Assert.Empty(new DebugScreenConfig(path + ".missing").List);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RemoteStateParsesTheProtocolState()
        {
            var protocol = new LINX_REMOTE_PROTOCOL_STATE(0);
            protocol.LeverChanged_B = true;
            protocol.Lever_U32 = 0x80;
            protocol.KeyChanged_B = true;
            protocol.Shift_B = true;
            protocol.Key_U32 = (uint)LINX_PROTOCOL_KEY.LINX_PROTOCOL_KEY_B_F3;
            protocol.NewMsg_B = true;
            Encoding.ASCII.GetBytes("CLIP 1A").CopyTo(protocol.pMsg_U8, 0);
            Encoding.ASCII.GetBytes("BANK 2").CopyTo(protocol.pDisplayLine_U8, 40);
            protocol.DipSwitchAnswer_U8 = 7;

            var state = RemoteState.Parse(protocol);

            Assert.True(state.Lever.Changed);
            Assert.Equal(0x80u, state.Lever.Value);
            Assert.Equal(1u, state.Brake.Value);
            Assert.True(state.Dial.Changed);
            Assert.True(state.Message.NewMessage);
            Assert.StartsWith("CLIP 1A", Encoding.ASCII.GetString(state.Message.Message));
            Assert.Equal("BANK 2", Encoding.ASCII.GetString(state.Screen.DisplayLine, 40, 6));
            Assert.Equal((byte)7, state.DipSwitchAnwser);
            Assert.Empty(state.Leds);
        }

        [Fact]
        public void CIpAddressParsesAndCompares()
        {
            var ip = new CIpAddress("10.0.1.254");
            Assert.Equal("10.0.1.254", ip.ToString());
            Assert.Equal(new byte[] { 10, 0, 1, 254 }, ip.ToBytes());
            Assert.Equal(new byte[] { 10, 0, 1, 254 }, ip.ToLinX().pIpAddress_U8);
            Assert.False(ip.IsNull());

            Assert.True(ip == new CIpAddress(10, 0, 1, 254));
            Assert.True(ip == (CIpAddress)ip.Clone());
            Assert.True(ip != new CIpAddress(10, 0, 1, 253));
            Assert.True(ip == new CIpAddress(ip.ToLinX()));
            Assert.False(ip == null);

            Assert.True(new CIpAddress("10.0.1").IsNull());
            Assert.True(new CIpAddress().IsNull());
        }
    }
}
