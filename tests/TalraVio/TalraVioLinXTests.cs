using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using TalraVio.Console;
using TalraVio.Controls.Screen;
using TalraVio.PrintScreen;
using TalraVio.Tools.Helper;
using TalraVio.UserControl.Remote;
using Xunit;
using static LinxCsApi.LinxCsApi;

namespace VGAViewer.Tests.TalraVioTests
{
    // TalraVio's console, panel and print-screen jobs on the LinX stand-in (stubs/linx): each test has
    // its own 127.0.5.x server, whose console shows a title with its address on row 0, typed text
    // from row 2, a red box on F1 and a green one on F2 (Esc closes them).
    [Collection("LinX")]
    public class TalraVioLinXTests
    {
        static string Row(ScreenCell[] screen, int row)
        {
            return new string(screen.Skip(row * 80).Take(80).Select(c => (char)c.Character).ToArray());
        }

        // A console transaction answers with the screen in the same 8192-byte buffer.
        static byte[] Key(byte key, byte flags)
        {
            var buffer = new byte[8192];
            buffer[0] = key;
            buffer[1] = flags;
            return buffer;
        }

        static string PanelLine(RemoteState state, int line)
        {
            return Encoding.ASCII.GetString(state.Screen.DisplayLine, line * 40, 40).TrimEnd();
        }

        [Fact]
        public void LinXEngineDeliversDecodedScreens()
        {
            new LinXCommunication().LinXIntitialize(IPAddress.Loopback);
            try
            {
                var engine = new LinXEngine("127.0.5.1", 10);
                var frames = new List<ScreenCell[]>();
                var received = new ManualResetEventSlim();
                engine.LinXScreenReceive += (s, e) => { lock (frames) frames.Add(e.screenBuffer); received.Set(); };
                Assert.Equal(0u, engine.LinXCommunication.Connect());

                var polling = new Thread(engine.Start) { IsBackground = true };
                polling.Start();
                Assert.True(received.Wait(5000));
                engine.Stop();
                Assert.True(polling.Join(5000));

                var screen = frames[0];
                Assert.Equal(2000, screen.Length);
                Assert.StartsWith(" LinX server 127.0.5.1 - console", Row(screen, 0));
                Assert.Equal(0x1F, screen[0].Attribute);
                Assert.Equal(0x70, screen[2 * 80].Attribute); // the cursor
                engine.LinXCommunication.Disconnect();
            }
            finally
            {
                LINX_Shutdown();
            }
        }

        [Fact]
        public void LinXEngineReportsAConnectionErrorForAFarServer()
        {
            new LinXCommunication().LinXIntitialize(IPAddress.Loopback);
            try
            {
                var engine = new LinXEngine(IPAddress.Parse("10.255.0.1"), 10);
                LinXErrorCode error = null;
                var reported = new ManualResetEventSlim();
                engine.LinXScreenReceive += (s, e) => { };
                engine.ErrorOccured += (s, e) => { error = e; reported.Set(); };
                Assert.NotEqual(0u, engine.LinXCommunication.Connect());
                Assert.False(engine.LinXCommunication.Connected);

                // The engine keeps retrying on its own thread; it is a background thread.
                new Thread(engine.Start) { IsBackground = true }.Start();
                Assert.True(reported.Wait(5000));
                engine.Stop();
                Assert.NotEqual(0u, error.errorCode);
                Assert.Equal("Connecting to server 10.255.0.1...", error.errorTxt);
            }
            finally
            {
                LINX_Shutdown();
            }
        }

        [Fact]
        public void LinXCommunicationSendsKeysAndReadsTheScreenAsText()
        {
            new LinXCommunication().LinXIntitialize(IPAddress.Loopback);
            try
            {
                var communication = new LinXCommunication("127.0.5.2");
                ScreenCell[] afterKey = null;
                communication.KeyHasBeenPressed += (s, e) => afterKey = e.screenBuffer;
                Assert.Equal(0u, communication.Connect());
                Assert.Equal(0u, communication.KeepAlive());

                Assert.Equal(0u, communication.SendKeyWithModifier((byte)'o', 0));
                Assert.StartsWith("o ", Row(afterKey, 2));
                Assert.Equal(0u, communication.SendKeys(new byte[] { (byte)'k', 0 }));
                Assert.Equal(0u, communication.SendKeyWithModifier(0x00, 0x01)); // F1: red box

                var text = communication.GetPrintScreenText();
                Assert.Equal(25, text.Count);
                Assert.All(text, line => Assert.Equal(80, line.Length));
                Assert.StartsWith(" LinX server 127.0.5.2 - console", text[0]);
                Assert.StartsWith("ok ", text[2]);
                Assert.Equal("╔", text[4].Substring(20, 1)); // decoded through code page 437
                Assert.Equal(0x4F, communication.GetScreenBuffer()[4 * 80 + 20].Attribute);

                communication.Disconnect();
                Assert.NotEqual(0u, communication.KeepAlive());
                Assert.NotEqual(0u, communication.SendKeyWithModifier((byte)'x', 0));
                Assert.ThrowsAny<Exception>(() => communication.GetScreenBuffer());
            }
            finally
            {
                LINX_Shutdown();
            }
        }

        [Fact]
        public void LinXHelperConnectsRunsATransactionAndOpensTheDspPort()
        {
            Assert.ThrowsAny<Exception>(() => new LinXHelper(IPAddress.Loopback, IPAddress.Parse("10.255.0.2")));

            using (var helper = new LinXHelper(IPAddress.Loopback, IPAddress.Parse("127.0.5.4")))
            {
                Assert.True(helper.IsConnected);
                var screen = helper.CommandTransaction();
                Assert.Equal(4000u, screen.Size);
                Assert.StartsWith(" LinX server 127.0.5.4", Encoding.ASCII.GetString(screen.Buffer.Where((b, i) => i % 2 == 0).Take(80).ToArray()));

                Assert.False(helper.IsRemoteConnected);
                helper.ConnectRemote(1);
                Assert.True(helper.IsRemoteConnected);
                helper.RemoteWrite(new LinXBuffer(new byte[] { 0x47 }, 1));
                Assert.NotEqual(0u, helper.RemoteRead().Size);
                helper.DisconnectRemote();
                Assert.False(helper.IsRemoteConnected);
            }
        }

        [Fact]
        public void RemoteMessagesChangeThePanelAndStateReportsIt()
        {
            using (var helper = new LinXHelper(IPAddress.Loopback, IPAddress.Parse("127.0.5.5")))
            using (var remote = new Remote(helper, 0))
            {
                Assert.True(remote.IsConnected);
                Assert.StartsWith("LSM REMOTE 1  127.0.5.5", PanelLine(remote.State, 0));

                remote.GotoBank(2);
                remote.GotoPage(3, 10);
                remote.SelectClip(4);
                var state = remote.State;
                Assert.Equal("BANK 2  PAGE 3", PanelLine(state, 1));
                Assert.Equal("CLIP 4", PanelLine(state, 2));

                remote.Jog(100, 3);
                remote.Lever(60);
                remote.Live();
                state = remote.State;
                Assert.Equal("STATE LIVE", PanelLine(state, 4));
                Assert.Equal(100u, state.Dial.Value);
                Assert.Equal(60u, state.Lever.Value);
                Assert.NotEmpty(remote.Read().Buffer);
            }
        }

        [Fact]
        public void MConsoleSendsADebugScreensKeysAndWritesPrintScreenFiles()
        {
            var text = Path.GetTempFileName();
            var image = Path.GetTempFileName();
            try
            {
                using (var helper = new LinXHelper(IPAddress.Loopback, IPAddress.Parse("127.0.5.3")))
                {
                    var console = new MConsole(helper);
                    var debugScreen = new DebugScreen("1", "2", "3");
                    debugScreen.Navigate.Add(new DebugKey { ConsoleKey = ConsoleKey.Z, Sleep = 0 });
                    console.DebugScreen(debugScreen);
                    Assert.StartsWith("123z ", console.DisplayList()[2]);

                    console.DebugScreenHome(); // Ctrl+Alt+D then three backspaces
                    console.SendKey(ConsoleKey.Q);
                    Assert.StartsWith("1Q ", console.DisplayList()[2]);

                    console.GetPrintScreen(PrintScreenMode.TEXT, text);
                    Assert.StartsWith("1Q ", File.ReadAllLines(text)[2]);
                    console.GetPrintScreen(PrintScreenMode.BITMAP, image);
                    using (var bitmap = new Bitmap(image))
                    {
                        Assert.Equal(80 * 10, bitmap.Width);
                    }
                }
            }
            finally
            {
                File.Delete(text);
                File.Delete(image);
            }
        }

        [Fact]
        public void PrintScreenReadsTheScreenAndItsPopUps()
        {
            using (var helper = new LinXHelper(IPAddress.Loopback, IPAddress.Parse("127.0.5.6")))
            {
                var printScreen = new PrintScreen(helper);
                var bitmap = printScreen.GetPrintScreen();
                Assert.Equal(80 * 10, bitmap.Width);
                Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), bitmap.GetPixel(795, 1).ToArgb()); // title row, attribute 0x1F
                Assert.StartsWith(" LinX server 127.0.5.6", printScreen.GetPrintScreenText()[0]);
                Assert.Equal(0x1F, printScreen.GetBuffer()[0].Attributes);
                Assert.False(printScreen.ContainsError());
                Assert.Equal("", printScreen.GetErrorText());
                var cells = printScreen.GetBuffer();
                for (int i = 1200; i < 1500; i++)
                {
                    cells[i].Attributes = 0x4F; // red cells in the lower half only
                }
                Assert.True(printScreen.ContainsError());

                helper.Navigate(2, Key(0x00, 0x01)); // F1: red error box
                printScreen.GetPrintScreen();
                Assert.True(printScreen.ContainsError());
                Assert.Contains("Operator raised an error (F1)", printScreen.GetErrorText("operator"));
                Assert.Equal("", printScreen.GetErrorText("no such text"));
                Assert.Equal("", printScreen.GetInfoUser());

                helper.Navigate(2, Key(0x1B, 0x00)); // Esc
                helper.Navigate(2, Key(0x01, 0x01)); // F2: green info box
                Assert.Contains("Server 127.0.5.6 ready", printScreen.GetInfoUser(new List<string> { "READY" }));
                Assert.False(printScreen.ContainsError());

                var remote = printScreen.GetRemotePrintscreen();
                Assert.NotNull(remote);
                Assert.Equal(new Size(40 * 10, 8 * bitmap.Height / 25), remote.Size);
                // The helper's session stays usable after a remote print screen.
                Assert.StartsWith(" LinX server 127.0.5.6", printScreen.GetPrintScreenText()[0]);
            }
        }
    }
}
