/*
 * Shows the remote server's console screen as a live WPF image and forwards keyboard input to it;
 * the XAML binds to this control's own properties because its DataContext is itself. A LinXEngine,
 * created from the server address and a timer, raises screen events carrying cell arrays. Each one
 * is rendered by DrawEngine.GdiEngine into a GDI bitmap, turned into a frozen ImageSource and set
 * on SourceImage on the UI thread, after which ScreenReadyToRefresh is raised. Engine error events
 * show or hide the error label through bound properties. Keys are mapped, packed with a modifier
 * byte and sent, unless ReadOnly is set, in which case the border flashes instead. Only the
 * constructor that takes an address creates LinXEngine, so it must be used before LoadConsole,
 * StartDrawing, GetPrintScreen or any key sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lextm.SharpSnmpLib;
using log4net;
using TalraVio.Console;
using TalraVio.Controls.Screen;
using TalraVio.Controls.Screen.Draw;
using TalraVio.Helper;
using TalraVio.Snmp.ServerDataTool;
using Color = System.Drawing.Color;
using Size = System.Windows.Size;

namespace TalraVio.UserControl.Wpf
{
    /// <summary>
    /// Logica di interazione per RemoteConsoleWpf.xaml
    /// </summary>
    public partial class RemoteConsoleWpf : System.Windows.Controls.UserControl, INotifyPropertyChanged, IRemoteConsoleWpf
    {
        public delegate void EventHandler(object sender, EventArgs e);

        /// <summary>
        /// Milliseconds that StartDrawingDebug sleeps between iterations; both constructors start
        /// it at RefreshBaseTimer.
        /// </summary>
        public double RefreshTimer { get; set; }
        private delegate void HideMessageCallBack();

        /// <summary>
        /// Static, so a change affects every instance; also the value DrawDebugConsole returns on
        /// success, doubled on failure.
        /// </summary>
        public static double RefreshBaseTimer = 20;

        private delegate void SetMessageCallBack(string message);
        public bool RefreshSnmpRequested { get; set; } 

        /// <summary>
        /// Serialises bitmap creation in ScreeToBitmap and GetPrintScreen, which share
        /// DrawEngine.GdiEngine and, for GetPrintScreen, _bitmapBuffer.
        /// </summary>
        private readonly object _bufferLock = new object();
        private Visibility _visibleStatus;

        private readonly Size _baseConsoleSize = new Size(1920,1080);
        private bool _readOnly;
        private Visibility _informationMessageVisibility;
        private Visibility _refreshButtonVisibility;
        private Visibility _messageVisibility;

        private SolidColorBrush _messageBackground;

        private readonly Label _messageLabel = new Label();

        private string _errorMessage;

        /// <summary>
        /// Public and static, so InitializeLog replaces it for all instances; the private log below
        /// is what this class writes to.
        /// </summary>
        public static log4net.ILog _log;
        private static readonly log4net.ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string _infoHeader;

        public int MAXTIMER = 5000;

        public ConsoleStatus Status { get; set; }

        /// <summary>
        /// Sizes the control to the primary screen's bounds and leaves LinXEngine null, with a
        /// default DrawEngine that the address constructor replaces.
        /// </summary>
        public RemoteConsoleWpf()
        {
            InitializeComponent();
            InitializeColor();

            Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            Status = ConsoleStatus.Unknown;
  

            RefreshButtonVisibility = Visibility.Hidden;
            MessageBackground = new SolidColorBrush(System.Windows.Media.Colors.Black);



            RefreshTimer = RefreshBaseTimer;

            DrawEngine = new DrawEngine();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then sets up the server-specific state on top
        /// of it.
        /// </summary>
        public RemoteConsoleWpf(IPAddress serverIPAddress, Size remoteBaseSize, int timerMs) : this()
        {
            RefreshSnmpRequested = false;

            this.VisibleStatus = Visibility.Visible;
            this.MessageVisibility = Visibility.Hidden;
            this.RefreshButtonVisibility = Visibility.Hidden;
            this.InfoVisible = Visibility.Visible;


            IPAddress = serverIPAddress;
            BaseWidth = remoteBaseSize.Width;
            BaseHeight = remoteBaseSize.Height;
            ReadOnly = false;
            // DrawEngine takes height before width; the doubles are truncated to int, so a base
            // size of 1920.6 by 1080 becomes 1920 by 1080.
            DrawEngine = new DrawEngine((int)BaseHeight, (int)BaseWidth);

            labelMessageError.FontSize = 25;

            // Offsets come from the control size set by this() minus the label's current
            // ActualWidth and ActualHeight, halved.
            var left = (Width - labelMessageError.ActualWidth) / 2;
            Canvas.SetLeft(labelMessageError, left);

            var top = (Height - labelMessageError.ActualHeight) / 2;
            Canvas.SetTop(labelMessageError, top);

            MessageBackground = new SolidColorBrush(System.Windows.Media.Colors.Black);

            log.Info("Start LinX Engine...");
            LinXEngine = new LinXEngine(serverIPAddress, timerMs);
            // Handlers are attached straight after creation so that the first frame and the first
            // error reach this control.
            LinXEngine.LinXScreenReceive += LinXEngine_LinXScreenReceive;
            LinXEngine.ErrorOccured += LinXEngine_ErrorOccured;


    
            // Separate SNMP v2 data source for the same address; it does not go through
            // LinXEngine.
            ServerInfo = new ServerData(serverIPAddress, VersionCode.V2);

        }

        /// <summary>
        /// Stops and disconnects the old engine and detaches both handlers from it before replacing
        /// it. The new engine is not started here; StartDrawing starts it.
        /// </summary>
        public void UpdateTimer(int timerMs)
        {
            LinXEngine.Stop();
            DisconnectServer();
            LinXEngine.LinXScreenReceive -= LinXEngine_LinXScreenReceive;
            LinXEngine.ErrorOccured -= LinXEngine_ErrorOccured;
            LinXEngine = new LinXEngine(IPAddress, timerMs);
            LinXEngine.LinXScreenReceive += LinXEngine_LinXScreenReceive;
            LinXEngine.ErrorOccured += LinXEngine_ErrorOccured;
        }

        public void InitializeLog(ILog log)
        {
            _log = log;
        }


        public IPAddress IPAddress { get; set; }

        public LinXEngine LinXEngine { get; set; }

        public DrawEngine DrawEngine { get; set; }

        public ServerData ServerInfo { get; set; }



        /// <summary>
        /// A zero errorCode means the error has cleared: the label and the refresh button are
        /// hidden. Any other code shows errorTxt.
        /// </summary>
        private void LinXEngine_ErrorOccured(object sender, LinXErrorCode e)
        {
            if (e.errorCode != 0)
            {
                DisplayErrorMessage(e.errorTxt);
            }
            else
            {
                HideErrorMessage();
            }
        }


        /// <summary>
        /// The bitmap and ImageSource are built on the thread that raised the event. Freeze is
        /// needed so that the image can be handed to the UI thread. Dispatcher.Invoke waits until
        /// SourceImage is set, so ScreenReadyToRefresh is raised only after the new frame is
        /// visible. An empty frame gives no bitmap and keeps the last one on screen.
        /// </summary>
        private async void LinXEngine_LinXScreenReceive(object sender, ScreenEvent e)
        {
            var bitmap = ScreeToBitmap(e.screenBuffer);
            if (bitmap == null)
            {
                return;
            }

            var wpfBitmap = BitmapToImageSource(bitmap);

            wpfBitmap.Freeze();

            var action = new Action(() =>
            {
                SourceImage = wpfBitmap;
            });

            this.Dispatcher.Invoke(action);
            ScreenReadyToRefresh?.Invoke(this, null);
        }


        /// <summary>
        /// Raised once per received frame, with null event arguments.
        /// </summary>
        public event RemoteConsoleWpf.EventHandler ScreenReadyToRefresh;

        private long frameCounter = 0;
        System.Diagnostics.Stopwatch stopWatch = new Stopwatch();
        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            frameCounter++;
            if (frameCounter == 1)
                stopWatch.Start();

            long frameRate = (long)(frameCounter / stopWatch.Elapsed.TotalSeconds);
            System.Console.WriteLine(frameRate.ToString() + "fps");
        }

        /// <summary>
        /// Frames then arrive through LinXEngine_LinXScreenReceive for as long as the engine runs,
        /// and GetPrintScreen works from then on.
        /// </summary>
        public void StartDrawing()
        {
            Status = ConsoleStatus.Running;
            LinXEngine.Start();
        }

        /// <summary>
        /// Blocks the calling thread in a loop until something else sets Status to Disconnected, so
        /// it must not run on the UI thread.
        /// </summary>
        public void StartDrawingDebug()
        {
           
            Status = ConsoleStatus.Running;

            var refreshTimerTmp = RefreshTimer;

            while (Status != ConsoleStatus.Disconnected)
            {
                refreshTimerTmp = DrawDebugConsole();

                Thread.Sleep((int)RefreshTimer);
            }

          
        }



        #region colors


        private void InitializeColor()
        {
        }
        /// <summary>
        /// Delegates to the GDI engine that renders every bitmap for this control.
        /// </summary>
        public void ChangeColor(List<Coloration> newColors)
        {
            DrawEngine.GdiEngine.ChangeColor(newColors);
        }

        public void ChangeColor(MulticamColor baseColor, Color newColor)
        {
            DrawEngine.GdiEngine.ChangeColor(baseColor, newColor);
        }

        #endregion

        /// <summary>
        /// Connects and starts the engine without checking the connect result; ConnectToServer is
        /// the variant that reports a failed connection.
        /// </summary>
        public void LoadConsole()
        {
            LinXEngine.LinXCommunication.Connect();
            StartDrawing();
        }

        
        


        /// <summary>
        /// Affects only the info label, not the console image or the error label.
        /// </summary>
        public void SetVisibility(Visibility visible)
        {
            InfoVisible = visible;
        }


        /// <summary>
        /// Collapsed rather than Hidden, so a hidden console takes no layout space.
        /// </summary>
        public void Display(bool isDisplayed)
        {
            if (isDisplayed)
            {
                VisibleStatus = Visibility.Visible;
            }
            else
            {
                VisibleStatus = Visibility.Collapsed;
            }
        }



        private double DrawConsole()
        {
            LinXEngine.Start() ;

            return 2000;

        }



        /// <summary>
        /// Returns 20 ms on success; if GetDebugImage throws, it returns 40 ms (RefreshBaseTimer*2)
        /// so that the next attempt waits longer.
        /// </summary>
        private double DrawDebugConsole()
        {
            try
            {
                HideErrorMessage();

                GetDebugImage();

            }
            catch (Exception)
            {
                return RefreshBaseTimer*2;
            }

            return RefreshBaseTimer;
        }




        /// <summary>
        /// Returns the status code from the communication layer's Disconnect.
        /// </summary>
        private uint DisconnectServer(bool force = false)
        {
            return LinXEngine.LinXCommunication.Disconnect();
        }

        #region message

        /// <summary>
        /// Clears the text and hides both the error label and the refresh button.
        /// </summary>
        private void HideErrorMessage()
        {
            ErrorMessage = "";
            MessageVisibility = Visibility.Hidden;
            RefreshButtonVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// Leaves RefreshButtonVisibility as it is, so the refresh button that ConnectToServer
        /// shows before calling this stays visible.
        /// </summary>
        private void DisplayErrorMessage(string message)
        {
            ErrorMessage = message;
            MessageVisibility = Visibility.Visible;
           
        }

        /// <summary>
        /// Unlike the private overload, this one always hides the refresh button.
        /// </summary>
        public void DisplayErrorMessage(string message, int duringTime)
        {
            ErrorMessage = message;
            MessageVisibility = Visibility.Visible;
            RefreshButtonVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// The properties below notify under their own member name through CallerMemberName, which
        /// keeps the XAML bindings updated.
        /// </summary>
        public Visibility VisibleStatus
        {
            get => _visibleStatus;
            set
            {
                _visibleStatus = value;
                OnPropertyChanged();
            }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                _readOnly = value;
                OnPropertyChanged();
            }
        }

        public Visibility InfoVisible
        {
            get => _informationMessageVisibility;
            set
            {
                _informationMessageVisibility = value;
                OnPropertyChanged();
            }
        }

        public Visibility RefreshButtonVisibility
        {
            get => _refreshButtonVisibility;
            set
            {
                _refreshButtonVisibility = value;
                OnPropertyChanged();
            }
        }

        public Visibility MessageVisibility
        {
            get => _messageVisibility;
            set
            {
                _messageVisibility = value;
                OnPropertyChanged();
            }
        }

        public SolidColorBrush MessageBackground
        {
            get => _messageBackground;
            set
            {
                _messageBackground = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public string InfoHeader
        {
            get => _infoHeader;
            set
            {
                _infoHeader = value;
                OnPropertyChanged("InfoHeader");
            }
        }


        private double _leftFromParent;

        public double LeftFromParent
        {
            get => _leftFromParent;
            set
            {
                _leftFromParent = value;
                OnPropertyChanged();
            }
        }

        private double _rightFromParent;

        public double RightFromParent
        {
            get => _rightFromParent;
            set
            {
                _rightFromParent = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected { get; set; }

        private double _baseWidth;
        private double _baseHeight;

        /// <summary>
        /// Notifies under the name ConsoleWidth, so bindings to ConsoleWidth refresh when the base
        /// width changes; BaseHeight does the same for ConsoleHeight.
        /// </summary>
        public double BaseWidth
        {
            get => _baseWidth;
            set
            {
                _baseWidth = value;
                OnPropertyChanged("ConsoleWidth");
            }
        }

        public double BaseHeight
        {
            get => _baseHeight;
            set
            {
                _baseHeight = value;
                OnPropertyChanged("ConsoleHeight");
            }
        }

        #endregion





        /// <summary>
        /// Null brushes are assigned as given, so omitting a brush clears any brush set by an
        /// earlier call.
        /// </summary>
        private void DisplayInfo(string message, System.Windows.Media.Brush bgColor = null, System.Windows.Media.Brush foreground = null)
        {
            InfoLabel.Content = message;
            InfoLabel.Background = bgColor;
            InfoLabel.Foreground = foreground;
            InfoVisible = Visibility.Visible;
        }

        private void HideInfo()
        {
            InfoLabel.Content = "";
            InfoVisible = Visibility.Hidden;
        }



        private ImageSource _sourceImage;

        /// <summary>
        /// Null values are ignored, so the last good frame stays on screen when a conversion yields
        /// nothing.
        /// </summary>
        public ImageSource SourceImage
        {
            get => _sourceImage;
            set
            {
                if (value != null)
                {
                    _sourceImage = value;
                    OnPropertyChanged("SourceImage");
                }
            }

        }

        public void GetDebugImage()
        {
        }

        public void GetPrintscreenAndDrawImage()
        {
        }

        public void UpdateImage()
        {
        }

        /// <summary>
        /// Last bitmap made by GetPrintScreen; it is returned again when the server sends an empty
        /// buffer.
        /// </summary>
        private Bitmap _bitmapBuffer;

        public List<string> GetPrintScreenText()
        {
            return LinXEngine.LinXCommunication.GetPrintScreenText();
        }


        /// <summary>
        /// Throws unless Status is Running. If the buffer is empty, it disconnects and returns the
        /// previous bitmap, which is null if none was ever made.
        /// </summary>
        public Bitmap GetPrintScreen()
        {
            if (Status != ConsoleStatus.Running)
            {
                throw new Exception("Connection not established, please connect to XT.");
            }



            lock (_bufferLock)
            {
                var buffer = LinXEngine.LinXCommunication.GetScreenBuffer();



                if (buffer.Length != 0)
                {
                    _bitmapBuffer = DrawEngine.GdiEngine.CreateBitmapImage(buffer, false);
                    return _bitmapBuffer;
                }
                else
                {
                    LinXEngine.LinXCommunication.Disconnect();
                }
            }

            return _bitmapBuffer;


        }

        /// <summary>
        /// An empty cell array makes it disconnect the server and return null, for which the screen
        /// handler keeps the last frame.
        /// </summary>
        public Bitmap ScreeToBitmap(ScreenCell[] screen)
        {
            Bitmap bitmap = null;

            lock (_bufferLock)
            {
                var receivedBytes = new byte[8192];




                if (screen.Length != 0)
                {
                    bitmap = DrawEngine.GdiEngine.CreateBitmapImage(screen, false);
                    return bitmap;
                }
                else
                {
                    LinXEngine.LinXCommunication.Disconnect();
                }
            }

            return bitmap;


        }

        public ImageSource BitmapToImageSource(Bitmap getPrintScreen)
        {
            return DrawingHelper.BitmapToImageSource(getPrintScreen);
        }

        public System.Windows.Media.Imaging.BitmapSource BitmapToBitmapSource(Bitmap bitmap)
        {
            return DrawingHelper.BitmapToBitmapSource(bitmap);
        }

        /// <summary>
        /// Any nonzero result counts as failure: the refresh button is shown, the message names the
        /// address (empty if IPAddress is null), and the half-open connection is closed. The code
        /// is returned in both cases.
        /// </summary>
        public uint ConnectToServer()
        {
            var lResult = LinXEngine.LinXCommunication.Connect();
            if (lResult != 0)
            {
                RefreshButtonVisibility = Visibility.Visible;

                DisplayErrorMessage("Unable to connect to server " + IPAddress?.ToString());

                RemoveConnection();

                LinXEngine.LinXCommunication.Disconnect();
            }

            return lResult;
        }

        private void RemoveConnection()
        {

        }

        private void AddConnection()
        {

        }

        /// <summary>
        /// Called through SendKeyCommand. The WPF key is mapped to a console key, numpad digits are
        /// folded to top-row digits, then the key and a modifier byte are sent.
        /// </summary>
        private void RemoteConsole_PreviewKeyDown(RemoteConsoleWpf sender, KeyEventArgs e)
        {
            Key key = (Key)Enum.Parse(typeof(Key), e.Key.ToString());

            var debugKey = new DebugKey();

            debugKey.ConsoleKey = KeyboardToLinxConverter.ConvertKeyToWinKey(key);
            debugKey = ConvertFoNumPad(debugKey);

            // Alt, Ctrl and Shift count when either the left or the right key is held.
            var ALT = debugKey.Alt = Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt);
            var CTRL = debugKey.Control = Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl);
            var SHIFT = debugKey.Shift = Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift);

            var tmpKey = debugKey.Key;

            var isSpecial = debugKey.IsSpecial;

            // These keys are always sent without the special bit, whatever DebugKey.IsSpecial
            // reports.
            if (e.Key == Key.Return
                || e.Key == Key.Tab
                || e.Key == Key.Space
                || e.Key == Key.OemMinus
                || e.Key == Key.OemPlus
                )
            {
                isSpecial = false;
            }


            var isAlpha = debugKey.IsAlpha;

            byte tmpModifier = GetModifiers(ALT, CTRL, SHIFT,
                isSpecial, isAlpha);


            SendKey(tmpKey, tmpModifier);
        }


        /// <summary>
        /// Each flag adds its own bit: special 1, Alt 16, Ctrl 32, Shift 64. For example, a special
        /// key with Ctrl and Shift gives 1+32+64 = 97.
        /// </summary>
        private byte GetModifiers(bool ALT, bool CTRL, bool SHIFT, bool isSpecial = false, bool isAlpha = false)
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
        /// Sends key 0x12 and then key 0x51, each with modifier 16, which is the Alt bit in
        /// GetModifiers. Like any key, both are dropped when ReadOnly is set.
        /// </summary>
        public void SendQuitRequest()
        {
            SendKey(0x12, 16);
            SendKey(0x51, 16);
        }

        public void SendKeyCommand(KeyEventArgs keyDown)
        {
            RemoteConsole_PreviewKeyDown(this, keyDown);
        }

        /// <summary>
        /// Sends an array of keys to the server. This array by same mapped 
        /// with virtual key codes from WinUser.h from Windows SDK
        /// </summary>
        /// <param name="keys"></param>
        public void SendKey(byte[] keys)
        {
            if (!ReadOnly)
            {
                LinXEngine.LinXCommunication.SendKeys(keys);
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(FlashBorder));
            }
        }

        /// <summary>
        /// When read-only, the flash is queued through Dispatcher.BeginInvoke, so this overload may
        /// be called from any thread.
        /// </summary>
        public void SendKey(byte key, byte modifiers)
        {
            if (!ReadOnly)
            {
                LinXEngine.LinXCommunication.SendKeyWithModifier(key, modifiers);
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(FlashBorder));
            }
        }

        /// <summary>
        /// Draws a 2-pixel border and shows "Read Only" in the same brush, then restores a
        /// transparent, zero-width border and hides the label when the three-second DispatcherTimer
        /// ticks.
        /// </summary>
        private void FlashBorder()
        {
            var brushConverter = new System.Windows.Media.BrushConverter();

            this.BorderBrush = (System.Windows.Media.Brush)brushConverter.ConvertFromString("#ffff8c00");
            this.BorderThickness = new Thickness(2);

            DisplayInfo("Read Only", null, BorderBrush);

            var hideReadOnlyTimer = new DispatcherTimer();
            hideReadOnlyTimer.Interval = TimeSpan.FromSeconds(3);

            hideReadOnlyTimer.Tick += (s, e) =>
            {
                this.BorderBrush = System.Windows.Media.Brushes.Transparent;
                this.BorderThickness = new Thickness(0);

                HideInfo();
            };
            hideReadOnlyTimer.Start();
        }




        /// <summary>
        /// ConsoleKey and Key name the numpad digits NumPad0 to NumPad9, so Substring(6) keeps the
        /// digit after "NumPad". For example, NumPad7 gives "7" and becomes D7.
        /// </summary>
        private DebugKey ConvertFoNumPad(DebugKey debugKey)
        {
            DebugKey newdebugkey = debugKey;

            int number = 0;
            if (debugKey.ConsoleKey.ToString().Contains("NumPad"))
            {
                number = Convert.ToInt32(debugKey.ConsoleKey.ToString().Substring(6));
                newdebugkey.ConsoleKey = (ConsoleKey)Enum.Parse(typeof(ConsoleKey), "D" + number);
            }
            if (debugKey.WindowsKey.ToString().Contains("NumPad"))
            {
                number = Convert.ToInt32(debugKey.WindowsKey.ToString().Substring(6));
                newdebugkey.WindowsKey = (System.Windows.Input.Key)Enum.Parse(typeof(Key), "D" + number);
            }
            return newdebugkey;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event System.EventHandler ScreenCouldBeRefreshed;

        /// <summary>
        /// Returns the status code of a keep-alive exchange with the server.
        /// </summary>
        public uint IsAlreadyConnected()
        {
            return LinXEngine.LinXCommunication.KeepAlive();
        }

        public void RefreshServerData()
        {

        }

        /// <summary>
        /// Stops the engine first, then disconnects the server.
        /// </summary>
        public void Dispose()
        {
            LinXEngine.Stop();
            DisconnectServer();
        }
    }
}
