/*
 * The WinForms console of one server, managed by RemoteConsolesManager. Connect starts a LinXEngine
 * on a background thread; each screen it receives is drawn by a SystemDrawingEngine into the
 * picture box on the control's thread (once it has a handle), and its errors show in a label over
 * it. Keys typed on the control are mapped through DebugKey and sent with their modifier flags. A
 * selected console shows an orange border.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TalraVio.Console;
using TalraVio.Controls.Screen;
using TalraVio.Controls.Screen.Draw;

namespace TalraVio.UserControl.Winform
{
    public class RemoteConsole : System.Windows.Forms.UserControl
    {
        private readonly PictureBox _screen = new PictureBox();
        private readonly Label _messageLabel = new Label();
        private readonly SystemDrawingEngine _drawingEngine = new SystemDrawingEngine();
        private Thread _engineThread;

        public RemoteConsole(IPAddress serverIPAddress, Size remoteSize)
        {
            IPAddress = serverIPAddress;
            Size = remoteSize;
            BackColor = System.Drawing.Color.Black;

            _screen.Dock = DockStyle.Fill;
            _screen.SizeMode = PictureBoxSizeMode.StretchImage;
            _screen.Click += (s, e) => Focus();
            _messageLabel.Dock = DockStyle.Top;
            _messageLabel.AutoSize = false;
            _messageLabel.BackColor = System.Drawing.Color.Black;
            _messageLabel.ForeColor = System.Drawing.Color.White;
            _messageLabel.Visible = false;
            Controls.Add(_screen);
            Controls.Add(_messageLabel);
            _messageLabel.BringToFront();

            _drawingEngine.InitializeSize(remoteSize.Height, remoteSize.Width);

            LinXEngine = new LinXEngine(serverIPAddress, 50);
            LinXEngine.LinXScreenReceive += LinXEngine_LinXScreenReceive;
            LinXEngine.ErrorOccured += LinXEngine_ErrorOccured;
        }

        public RemoteConsole(string serverIPAddress, Size remoteSize) : this(IPAddress.Parse(serverIPAddress), remoteSize)
        {
        }

        public IPAddress IPAddress { get; set; }

        public LinXEngine LinXEngine { get; set; }

        public bool Displayed
        {
            get => Visible;
            set => Visible = value;
        }

        /// <summary>
        /// Returns at once: connecting and polling run on a background thread until Dispose.
        /// </summary>
        public void Connect()
        {
            var engine = LinXEngine;
            _engineThread = new Thread(() =>
            {
                engine.LinXCommunication.Connect();
                engine.Start();
            });
            _engineThread.IsBackground = true;
            _engineThread.Start();
        }

        /// <summary>
        /// Marks the console as selected with an orange border.
        /// </summary>
        public void SetFocus()
        {
            Padding = new Padding(2);
            BackColor = System.Drawing.Color.DarkOrange;
        }

        public void RemoveFocus()
        {
            Padding = new Padding(0);
            BackColor = System.Drawing.Color.Black;
        }

        private void LinXEngine_LinXScreenReceive(object sender, ScreenEvent e)
        {
            RunOnControl(() => _screen.Image = _drawingEngine.CreateBitmapImage(e.screenBuffer));
        }

        /// <summary>
        /// A zero errorCode means the link is back: the message is hidden.
        /// </summary>
        private void LinXEngine_ErrorOccured(object sender, LinXErrorCode e)
        {
            RunOnControl(() =>
            {
                _messageLabel.Text = e.errorTxt;
                _messageLabel.Visible = e.errorCode != 0;
            });
        }

        private void RunOnControl(Action action)
        {
            if (IsDisposed)
            {
                return;
            }
            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// Maps the key like the WPF consoles do: numpad digits become top-row digits, and
        /// Return, Tab, Space, minus and plus are never sent as special keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            var debugKey = new DebugKey();
            debugKey.ConsoleKey = (ConsoleKey)e.KeyCode;
            if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                debugKey.ConsoleKey = ConsoleKey.D0 + (e.KeyCode - Keys.NumPad0);
            }
            debugKey.Alt = e.Alt;
            debugKey.Control = e.Control;
            debugKey.Shift = e.Shift;

            var key = debugKey.Key;
            var isSpecial = debugKey.IsSpecial;
            if (e.KeyCode == Keys.Return
                || e.KeyCode == Keys.Tab
                || e.KeyCode == Keys.Space
                || e.KeyCode == Keys.OemMinus
                || e.KeyCode == Keys.Oemplus)
            {
                isSpecial = false;
            }

            LinXEngine.LinXCommunication.SendKeyWithModifier(key, GetModifiers(e.Alt, e.Control, e.Shift, isSpecial));
            e.Handled = true;
        }

        /// <summary>
        /// Each flag adds its own bit: special 1, Alt 16, Ctrl 32, Shift 64.
        /// </summary>
        private byte GetModifiers(bool ALT, bool CTRL, bool SHIFT, bool isSpecial)
        {
            byte bitfield = 0;

            if (isSpecial)
            {
                bitfield++;
            }

            if (ALT)
            {
                bitfield += 16;
            }

            if (CTRL)
            {
                bitfield += 32;
            }

            if (SHIFT)
            {
                bitfield += 64;
            }

            return bitfield;
        }

        /// <summary>
        /// Stops the engine, lets its current pass end, then disconnects the server.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && LinXEngine != null)
            {
                LinXEngine.Stop();
                _engineThread?.Join(2000);
                LinXEngine.LinXCommunication.Disconnect();
                LinXEngine.LinXScreenReceive -= LinXEngine_LinXScreenReceive;
                LinXEngine.ErrorOccured -= LinXEngine_ErrorOccured;
                LinXEngine = null;
            }
            base.Dispose(disposing);
        }
    }
}
