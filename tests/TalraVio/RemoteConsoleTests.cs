/*
 * Drives RemoteConsole WinForms controls against LinX servers on 127.0.5.x addresses, pumping the
 * message loop while waiting for frames, and checks what each server received by opening a
 * separate LinXCommunication that reads its screen text. One test puts a RemoteConsolesManager's
 * consoles in a grid form, then connects, selects, types on and disconnects them together; the
 * other connects a single console and sends keys. Both end with LINX_Shutdown, and the LinX
 * collection keeps them from running alongside other tests in that collection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TalraVio.Controls;
using TalraVio.Controls.Screen;
using TalraVio.UserControl.Winform;
using Xunit;
using static LinxCsApi.LinxCsApi;

namespace VGAViewer.Tests.TalraVioTests
{
    // The WinForms consoles (needs an X display: the test command runs under Xvfb) on the LinX
    // stand-in's 127.0.5.x servers.
    [Collection("LinX")]
    public class RemoteConsoleTests
    {
        /// <summary>
        /// Exposes the protected OnKeyDown so that a test can inject key presses without real
        /// keyboard input.
        /// </summary>
        class TypingConsole : RemoteConsole
        {
            public TypingConsole(string ip) : base(ip, new Size(800, 250)) { }
            public void Press(Keys key) => OnKeyDown(new KeyEventArgs(key));
        }

        /// <summary>
        /// Pumps the message loop between checks so that pending UI work can run on this thread;
        /// waits up to about five seconds (100 × 50 ms) and returns null if no image has been set.
        /// </summary>
        static Bitmap WaitForImage(RemoteConsole console)
        {
            var screen = console.Controls.OfType<PictureBox>().Single();
            for (int i = 0; i < 100 && screen.Image == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return (Bitmap)screen.Image;
        }

        /// <summary>
        /// Opens its own connection to read the server's screen text, so the assertion sees what
        /// the server holds rather than what a console drew; Connect returning 0 means success.
        /// </summary>
        static string ServerRow(string ip, int row)
        {
            var communication = new LinXCommunication(ip);
            Assert.Equal(0u, communication.Connect());
            var text = communication.GetPrintScreenText()[row];
            communication.Disconnect();
            return text;
        }

        // Shown in their grid, two live consoles draw their frames at the same time; keys typed on
        // the selected one reach its server only.
        [Fact]
        public void ManagerConnectsDrawsSelectsAndDisconnectsItsConsoles()
        {
            var manager = new RemoteConsolesManager(IPAddress.Loopback);
            var form = new Form { ClientSize = new Size(1600, 500) };
            var grid = new DoubleBufferedTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            form.Controls.Add(grid);
            try
            {
                var near = manager.AddRemote("127.0.5.7", new Size(800, 250)); // cells of 10 x 10
                // This address is not on loopback, so the console is expected to stay on its
                // connecting message.
                var far = manager.AddRemote(IPAddress.Parse("10.255.0.3"), new Size(800, 250));
                var typing = new TypingConsole("127.0.5.10");
                manager.ManagedConsoles.Add(typing);
                grid.Controls.AddRange(manager.ManagedConsoles.ToArray());
                form.Show();
                manager.ConnectAll();

                var image = WaitForImage(near);
                Assert.NotNull(image);
                // Pixel (795, 5) lies in the top row of cells and is expected to be navy; bright
                // pixels in the first 10 rows between x 10 and 209 show that title text was drawn.
                Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), image.GetPixel(795, 5).ToArgb()); // title row background
                var titleText = Enumerable.Range(10, 200).SelectMany(x => Enumerable.Range(0, 10).Select(y => image.GetPixel(x, y)));
                Assert.Contains(titleText, p => p.R > 128 && p.G > 128 && p.B > 128);

                var error = far.Controls.OfType<Label>().Single();
                for (int i = 0; i < 100 && !error.Visible; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(error.Visible);
                Assert.Equal("Connecting to server 10.255.0.3...", error.Text);

                manager.SelectAll();
                // Selection shows as a padding of 2 around each console and goes back to 0 on
                // deselect.
                Assert.All(manager.ManagedConsoles, c => Assert.Equal(2, c.Padding.All));
                manager.DeselectAll();
                Assert.All(manager.ManagedConsoles, c => Assert.Equal(0, c.Padding.All));

                Assert.NotNull(WaitForImage(typing));
                var typedScreen = typing.Controls.OfType<PictureBox>().Single();
                typing.SetFocus();
                typing.Press(Keys.H);
                typing.Press(Keys.I);
                // With 10-pixel cells, (25, 25) falls in column 25 / 10 = 2 and row 2, where the
                // cursor lands after two typed characters; the loop waits until its red channel
                // turns bright.
                for (int i = 0; i < 200 && ((Bitmap)typedScreen.Image).GetPixel(25, 25).R < 128; i++) // the cursor cell, col 2 row 2
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(((Bitmap)typedScreen.Image).GetPixel(25, 25).R >= 128);
                // Only the typing console's server got "hi"; row 2 on the near server stays blank,
                // so keys go to the focused console only.
                Assert.StartsWith("hi ", ServerRow("127.0.5.10", 2));
                Assert.Equal("", ServerRow("127.0.5.7", 2).Trim());
                // GetRemote by index follows the order the consoles were added, and the overload
                // with a bool also finds the console that never connected; Displayed is false for
                // that one.
                Assert.Same(far, manager.GetRemote(1));
                Assert.Same(near, manager.GetRemote(IPAddress.Parse("127.0.5.7")));
                Assert.Same(far, manager.GetRemote(IPAddress.Parse("10.255.0.3"), false));
                Assert.False(far.Displayed);
                Assert.True(near.Displayed);

                var engine = near.LinXEngine;
                int frames = 0;
                // Frames counted after DisconnectAll must not grow during 300 ms, which shows that
                // receiving stopped along with the connection.
                engine.LinXScreenReceive += (s, e) => Interlocked.Increment(ref frames);
                manager.DisconnectAll();
                Assert.False(engine.LinXCommunication.Connected);
                int after = frames;
                Thread.Sleep(300);
                Assert.Equal(after, frames);
            }
            finally
            {
                form.Dispose();
                LINX_Shutdown();
            }
        }

        [Fact]
        public void KeysTypedOnAConsoleReachTheServer()
        {
            // Initializes the LinX layer with the loopback local address before the console
            // connects.
            new LinXCommunication().LinXIntitialize(IPAddress.Loopback);
            var console = new TypingConsole("127.0.5.8");
            try
            {
                console.Connect();
                Assert.NotNull(WaitForImage(console));
                console.Press(Keys.H);
                console.Press(Keys.I | Keys.Shift);
                console.Press(Keys.NumPad7);
                console.Press(Keys.F1); // special key: the server opens its red box
                Assert.StartsWith("hI7 ", ServerRow("127.0.5.8", 2));
                // The box drawn after F1 is expected to have its top-left corner at column 20 of
                // row 4.
                Assert.Equal("╔", ServerRow("127.0.5.8", 4).Substring(20, 1));
            }
            finally
            {
                console.Dispose();
                // LINX_Shutdown releases the library state so that the next test in the LinX
                // collection starts over.
                LINX_Shutdown();
            }
        }
    }
}
