/*
 * Shows a remote server's 80×25 text console as a WPF drawing and sends keystrokes back, all
 * through LinxCsApi transactions on a single connection handle. LoadConsole starts a background
 * task that loops in StartDrawing, calling DrawConsole every RefreshTimer milliseconds to test the
 * link with a keep-alive, reconnect through DisconnectServer and ConnectToServer when it fails,
 * and raise the displayConsole flag while it is alive. The UI-thread CompositionTarget.Rendering
 * handler consumes that flag: it calls GetPrintScreen, which fetches character and attribute byte
 * pairs into _screenBuffer and rebuilds ImgSource with one coloured rectangle and one glyph per
 * cell. Key presses go through RemoteConsole_PreviewKeyDown, which maps the WPF key, builds a
 * modifier byte and sends the pair with SendKey; a successful send also raises displayConsole so
 * the screen is fetched again. Messages, visibility and sizes are exposed as notifying properties
 * for binding.
 */
using CHAR_INFO = CsMidevel.MidevelWin32.MidevelWin32.CHAR_INFO;

using TalraVio.Console;
using TalraVio.Snmp.ServerDataTool;

using Application = System.Windows.Application;
using BitmapSource = System.Windows.Media.Imaging.BitmapSource;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Drawing.Color;
using ConsoleKey = System.ConsoleKey;
using DrawingImage = System.Windows.Media.DrawingImage;
using DrawingPoint = System.Drawing.Point;
using FlowDirection = System.Windows.FlowDirection;
using Image = System.Windows.Controls.Image;
using Int32Rect = System.Windows.Int32Rect;
using Key = System.Windows.Input.Key;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Label = System.Windows.Controls.Label;
using Matrix = System.Windows.Media.Matrix;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;
using RemoteConsoleWPFull = TalraVio.UserControl.Wpf.RemoteConsoleWPFull;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using Size = System.Windows.Size;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Stopwatch = System.Diagnostics.Stopwatch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace TalraVio.UserControl.Wpf;

public partial class RemoteConsoleWPFull : INotifyPropertyChanged, IRemoteConsoleWpf {
    #region Les timers
    /// <summary>
    /// Base polling delay in milliseconds, shared by every instance because it is static.
    /// DrawConsole returns it, or twice it after a failure, and ConnectToServer resets RefreshTimer
    /// to it on each successful connection.
    /// </summary>
    public static double RefreshBaseTimer = 20;
    #endregion

    #region Les constantes
    private static readonly int _nbColumns = 80;
    private static readonly int _nbLines = 25;
    #endregion
    /// <summary>
    /// Argument block passed unchanged to every screen-read transaction. It is never written here,
    /// so every read sends the same ten zero values.
    /// </summary>
    private readonly uint[] _args = new uint[10];

    /// <summary>
    /// Serialises the screen-read transactions in GetPrintScreenText and GetPrintScreenByte so that
    /// two callers on different threads do not both issue a console read at once.
    /// </summary>
    private readonly object _bufferLock = new object();
    /// <summary>
    /// Reference layout the font size is scaled against. GetDebugImage also uses it as the size of
    /// its bitmap.
    /// </summary>
    private readonly Size _baseConsoleSize = new(1920, 1080);
    private readonly double _height;
    private readonly Label _messageLabel = new();
    private readonly double _width;
    /// <summary>
    /// Starting point size for a 1920×1080 remote screen. ScaleFontSize multiplies this value, so
    /// it must still hold 30 when the constructor calls it.
    /// </summary>
    private uint _fontSize = 30;
    private Font _font;
    private readonly Encoding _encoding;
    /// <summary>
    /// Result code of the most recent LinxCsApi call made through this field. Zero means success,
    /// and every caller tests for zero only.
    /// </summary>
    private uint _errorCodeLinX;
    #region déclarations

    private LinxCsApi.LinxCsApi.LINX_IPADDRESS _linxIPaddress = new(0);
    private Stopwatch stopWatch = new();
    /// <summary>
    /// Connection handle filled in by LINX_IpConnect. Keep-alive, disconnect and every command
    /// transaction go through this handle, so a reconnect replaces it for all of them.
    /// </summary>
    private nint _connectionId = IntPtr.Zero;

    private Visibility _visibleStatus;
    private Visibility _infoVisible;
    private Visibility _refreshButtonVisibility;
    private Visibility _messageVisibility;
    private SolidColorBrush _messageBackground;
    private string _errorMessage;
    private string _infoHeader;
    private double _leftFromParent;
    private double _rightFromParent;
    private double _baseWidth;
    private double _baseHeight;
    /// <summary>
    /// One cell per screen position in row-major order, so a cell sits at column + line × 80. Each
    /// cell takes its Character and Attributes from consecutive byte pairs of the transaction
    /// buffer.
    /// </summary>
    private readonly CHAR_INFO[] _screenBuffer = new CHAR_INFO[_nbColumns * _nbLines];
    /// <summary>
    /// Attributes and characters last drawn for each cell. DrawOneRectDrawing compares each
    /// incoming cell against this buffer and then overwrites it, so after every frame it mirrors
    /// the previous screen.
    /// </summary>
    private CHAR_INFO[] _oldscreenBuffer = new CHAR_INFO[_nbColumns * _nbLines];
    /// <summary>
    /// GDI brushes indexed by a 4-bit colour number from a cell attribute. ChangeColor replaces
    /// entries in this array and in brushWpf alike.
    /// </summary>
    private SolidBrush[] brushs = new SolidBrush[16];
    /// <summary>
    /// WPF brushes indexed the same way. These are the brushes the drawing path actually paints
    /// with.
    /// </summary>
    private Brush[] brushWpf = new Brush[16];

    #endregion //declarations

    #region properties

    public bool ReadOnly { get; set; }

    public bool RefreshSnmpRequested { get; set; }


    public ConsoleStatus Status { get; set; }

    private int ConnectionNumber { get; set; }

    public IPAddress IPAddress { get; set; }
    public ServerData ServerInfo { get; set; }
    private Random rand = new();
    public bool IsSelected { get; set; }

    public Visibility VisibleStatus {
        get => _visibleStatus;
        set {
            _visibleStatus = value;
            OnPropertyChanged(nameof(VisibleStatus));
        }
    }

    public Visibility InfoVisible {
        get => _infoVisible;
        set {
            _infoVisible = value;
            OnPropertyChanged(nameof(InfoVisible));
        }
    }

    public Visibility RefreshButtonVisibility {
        get => _refreshButtonVisibility;
        set {
            _refreshButtonVisibility = value;
            OnPropertyChanged(nameof(RefreshButtonVisibility));
        }
    }


    public Visibility MessageVisibility {
        get => _messageVisibility;
        set {
            _messageVisibility = value;
            OnPropertyChanged(nameof(MessageVisibility));
        }
    }

    public SolidColorBrush MessageBackground {
        get => _messageBackground;
        set {
            _messageBackground = value;
            OnPropertyChanged(nameof(MessageBackground));
        }
    }

    public string ErrorMessage {
        get => _errorMessage;
        set {
            _errorMessage = value;
            OnPropertyChanged(nameof(ErrorMessage));
        }
    }

    public string InfoHeader {
        get => _infoHeader;
        set {
            _infoHeader = value;
            OnPropertyChanged(nameof(InfoHeader));
        }
    }

    public double LeftFromParent {
        get => _leftFromParent;
        set {
            _leftFromParent = value;
            OnPropertyChanged(nameof(LeftFromParent));
        }
    }

    public double RightFromParent {
        get => _rightFromParent;
        set {
            _rightFromParent = value;
            OnPropertyChanged(nameof(RightFromParent));
        }
    }

    /// <summary>
    /// Change notification is raised under the name ConsoleWidth, so bindings must use that name to
    /// see updates. BaseHeight below follows the same pattern with ConsoleHeight.
    /// </summary>
    public double BaseWidth {
        get => _baseWidth;
        set {
            _baseWidth = value;
            OnPropertyChanged("ConsoleWidth");
        }
    }

    public double BaseHeight {
        get => _baseHeight;
        set {
            _baseHeight = value;
            OnPropertyChanged("ConsoleHeight");
        }
    }

    /// <summary>
    /// Delay in milliseconds between polling iterations of StartDrawing, which waits longer when
    /// DrawConsole asks for more after a failure. The loop casts it to int on every pass, so a
    /// change through UpdateTimer takes effect after the current sleep ends.
    /// </summary>
    public double RefreshTimer { get; set; }
    private Stopwatch stopwatch;
    private long frameCounter = 0;
    private DrawingImage _imgSource;
    public int MAXTIMER = 5000;

    public DrawingImage ImgSource {
        get => _imgSource;
        set {
            _imgSource = value;
            OnPropertyChanged(nameof(ImgSource));
        }
    }



    #endregion


    #region constructor and init
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    /// <summary>
    ///   Initializes a new instance of the <see cref="RemoteConsoleWPFull" /> class.
    /// </summary>
    public RemoteConsoleWPFull() {
        // Initialises the XAML parts first and then the encoding and both colour tables, because
        // later members rely on all of them. Code page 437 decodes the console's single-byte
        // characters into text.
        InitializeComponent();
        _encoding = Encoding.GetEncoding(437);
        InitializeColor();

        // Sizes the control to the primary monitor, independently of the remote size that the
        // other constructor receives.
        Width = Screen.PrimaryScreen.Bounds.Width;
        Height = Screen.PrimaryScreen.Bounds.Height;
        Status = ConsoleStatus.Unknown;
        RefreshButtonVisibility = Visibility.Hidden;

        MessageBackground = new SolidColorBrush(System.Windows.Media.Colors.Black);


        RefreshTimer = RefreshBaseTimer;
    }



    /// <summary>
    ///   Initializes a new instance of the <see cref="RemoteConsoleWPFull" /> class.
    /// </summary>
    /// <param name="serverIPAddress"></param>
    /// <param name="remoteBaseSize">La taille utilisée par le serveur</param>
    public RemoteConsoleWPFull(IPAddress serverIPAddress, Size remoteBaseSize) : this() {
        RefreshSnmpRequested = false;
        VisibleStatus = Visibility.Visible;
        MessageVisibility = Visibility.Hidden;
        RefreshButtonVisibility = Visibility.Hidden;
        InfoVisible = Visibility.Visible;

        IPAddress = serverIPAddress;
        BaseWidth = remoteBaseSize.Width;
        BaseHeight = remoteBaseSize.Height;
        ReadOnly = false;
        ServerInfo = new ServerData(serverIPAddress, Lextm.SharpSnmpLib.VersionCode.V2);

        // With a remote size of 1280×720, both scale factors come to 0.667, so the font becomes 30
        // × 0.667, truncated to 20 points.
        _fontSize = ScaleFontSize(remoteBaseSize, _baseConsoleSize);

        // Cell size in device-independent units. For a 1920×1080 remote size each cell is 1920 /
        // 80 = 24 wide and 1080 / 25 = 43.2 high.
        _width = BaseWidth / _nbColumns;
        _height = BaseHeight / _nbLines;

        _font = new Font("Lucida Console",
            _fontSize,
            System.Drawing.FontStyle.Regular,
            GraphicsUnit.Point,
            0);

        MessageBackground = new SolidColorBrush(System.Windows.Media.Colors.Black);

        // Hooks the per-frame WPF callback, which is where the screen is actually fetched and
        // redrawn. Only this constructor subscribes, so a control built with the parameterless
        // constructor never refreshes its image.
        CompositionTarget.Rendering += CompositionTarget_Rendering;
    }

    /// <summary>
    /// Runs on the UI thread once per rendered frame. The stopwatch starts on the first frame, and
    /// after that the average frame rate is measured since that moment.
    /// </summary>
    private void CompositionTarget_Rendering(object sender, EventArgs e) {
        if (frameCounter == 0) {
            stopWatch.Start();
        }
        frameCounter++;
        // A fetch happens only when the average rate exceeds five frames per second, the console
        // is not disconnected and the polling thread has raised displayConsole. The flag is
        // cleared straight after, so each raise produces exactly one GetPrintScreen call.
        if ((long)(frameCounter / stopWatch.Elapsed.TotalSeconds) > 5 && Status != ConsoleStatus.Disconnected && displayConsole) {
            GetPrintScreen();
            displayConsole = false;
        }

    }

    #endregion

    /// <summary>
    /// Blocks the calling thread until Status becomes Disconnected, which is why LoadConsole runs
    /// it on a task. A forced disconnect sets ErrorDetected rather than Disconnected, so the loop
    /// keeps retrying through DrawConsole.
    /// </summary>
    public void StartDrawing() {
        Status = ConsoleStatus.Running;

        while (Status != ConsoleStatus.Disconnected) {
            var delay = DrawConsole();
            Thread.Sleep(
              (int)Math.Max(delay, RefreshTimer)
            );
        }
    }

    public void StartDrawingDebug() {
        Status = ConsoleStatus.Running;

        while (Status != ConsoleStatus.Disconnected) {
            DrawDebugConsole();
            Thread.Sleep((int)RefreshTimer);
        }
    }

    /// <summary>
    /// Fills both palettes in the order of the 4-bit attribute nibble, from 0 to 15. The GDI
    /// entries are exact RGB values, while the WPF entries are the closest named brushes.
    /// </summary>
    private void InitializeColor() {
        brushs[0] = new SolidBrush(Color.FromArgb(0, 0, 0));
        brushs[1] = new SolidBrush(Color.FromArgb(0, 0, 128));
        brushs[2] = new SolidBrush(Color.FromArgb(0, 128, 0));
        brushs[3] = new SolidBrush(Color.FromArgb(0, 128, 128));
        brushs[4] = new SolidBrush(Color.FromArgb(128, 0, 0));
        brushs[5] = new SolidBrush(Color.FromArgb(128, 0, 128));
        brushs[6] = new SolidBrush(Color.FromArgb(255, 128, 0));
        brushs[7] = new SolidBrush(Color.FromArgb(192, 192, 192));
        brushs[8] = new SolidBrush(Color.FromArgb(128, 128, 128));
        brushs[9] = new SolidBrush(Color.FromArgb(0, 0, 255));
        brushs[10] = new SolidBrush(Color.FromArgb(0, 255, 0));
        brushs[11] = new SolidBrush(Color.FromArgb(0, 255, 255));
        brushs[12] = new SolidBrush(Color.FromArgb(255, 0, 0));
        brushs[13] = new SolidBrush(Color.FromArgb(255, 0, 255));
        brushs[14] = new SolidBrush(Color.FromArgb(255, 255, 0));
        brushs[15] = new SolidBrush(Color.FromArgb(255, 255, 255));

        brushWpf[0] = Brushes.Black;
        brushWpf[1] = Brushes.MidnightBlue;
        brushWpf[2] = Brushes.DarkOliveGreen;
        brushWpf[3] = Brushes.LightSeaGreen;
        brushWpf[4] = Brushes.DarkRed;
        brushWpf[5] = Brushes.DarkViolet;
        brushWpf[6] = Brushes.DarkOrange;
        brushWpf[7] = Brushes.DarkGray;
        brushWpf[8] = Brushes.Gray;
        brushWpf[9] = Brushes.Blue;
        brushWpf[10] = Brushes.GreenYellow;
        brushWpf[11] = Brushes.DeepSkyBlue;
        brushWpf[12] = Brushes.Red;
        brushWpf[13] = Brushes.MediumVioletRed;
        brushWpf[14] = Brushes.Gold;
        brushWpf[15] = Brushes.White;
    }



    /// <summary>
    /// A list of any length other than 16 is ignored entirely. Each HexaColor must be a string that
    /// ColorTranslator.FromHtml can parse, otherwise it throws.
    /// </summary>
    public void ChangeColor(List<Coloration> newColors) {
        if (newColors.Count == 16) {
            for (int i = 0; i < 16; i++) {
                brushs[i] = new SolidBrush(ColorTranslator.FromHtml(newColors[i].HexaColor));
                brushWpf[i] = new SolidColorBrush(System.Windows.Media.Color.FromArgb(brushs[i].Color.A, brushs[i].Color.R, brushs[i].Color.G, brushs[i].Color.B));
            }
        }
    }

    /// <summary>
    /// The enum value is used directly as the array index, so it must fall between 0 and 15.
    /// </summary>
    public void ChangeColor(MulticamColor baseColor, Color newColor) {
        brushs[(int)baseColor] = new SolidBrush(newColor);
        brushWpf[(int)baseColor] = new SolidColorBrush(System.Windows.Media.Color.FromArgb(newColor.A, newColor.R, newColor.G, newColor.B));
    }

    /// <summary>
    /// Splits a cell attribute byte: the low nibble is written to forecolour and the high nibble
    /// selects the returned background brush. For example, 0x1F gives forecolour 15 and brushs[1].
    /// Any value above 255 yields black with forecolour 0.
    /// </summary>
    private SolidBrush GetMeTwoBrush(short val, ref int forecolour) {

        if (val > 255) {
            forecolour = 0x00;
            return brushs[0x00];
        }
        try {

            forecolour = (val & 0x0F);
            int backcolour = (val & 0xf0) >> 4;
            return brushs[backcolour];
        } catch {
            return brushs[0x00];
        }
    }

    /// <summary>
    /// Same nibble split as GetMeTwoBrush, but it returns a brush from the WPF palette.
    /// </summary>
    private Brush ConvertAttributesToBrush(short val, ref int forecolour) {

        if (val > 255) {
            forecolour = 0x00;
            return brushWpf[0x00];
        }
        try {

            forecolour = (val & 0x0F);
            int backcolour = (val & 0xf0) >> 4;
            return brushWpf[backcolour];
        } catch {
            return brushWpf[0x00];
        }
    }

    #region Start Console

    /// <summary>
    /// Starts the polling loop on a thread-pool task and returns at once. The task keeps running
    /// until Status reaches Disconnected.
    /// </summary>
    public void LoadConsole() {
        var t = new Task(() => {
            StartDrawing();
        });
        t.Start();
    }

    public void SetVisibility(Visibility visible) {
        InfoVisible = visible;
    }

    public void Display(bool isDisplayed) {
        if (isDisplayed) {
            VisibleStatus = Visibility.Visible;
        } else {
            VisibleStatus = Visibility.Collapsed;
        }
    }


    /// <summary>
    /// Runs one polling step on the background thread. A non-zero keep-alive result is treated as a
    /// dead link: the connection is dropped with force, reconnected, and, if that fails, dropped
    /// again. The method returns RefreshBaseTimer, or twice that value after a failure.
    /// </summary>
    private double DrawConsole() {
        uint isAlive = 0;
        try {
            isAlive = LinxCsApi.LinxCsApi.LINX_KeepAlive(_connectionId);

            // LINX_KeepAlive returns zero when the connection is alive. IsAlreadyConnected relies
            // on the same convention.
            if (isAlive != 0) {

                try {
                    // The forced disconnect sets Status to ErrorDetected instead of Disconnected,
                    // which keeps StartDrawing looping while ConnectToServer is tried.
                    DisconnectServer(true);
                    isAlive = ConnectToServer();
                    // On success the message is cleared only while the control is visible.
                    // displayConsole is not raised here, so the first redraw waits for the next
                    // alive check.
                    if (VisibleStatus == Visibility.Visible && isAlive == 0) {
                        HideMessage();
                    } else if (isAlive != 0) {
                        DisconnectServer(true);
                        return RefreshBaseTimer * 2;
                    }
                } catch (Exception ex) {
                    return RefreshBaseTimer * 2;
                }
            } else {

                // Requests a redraw only while the control is visible, so a hidden console sends
                // keep-alives but never fetches its screen.
                if (VisibleStatus == Visibility.Visible) {
                    HideMessage();
                    displayConsole = true;
                }
                return RefreshBaseTimer;
            }
        } catch (Exception ex) {
            return RefreshBaseTimer * 2;
        }

        return RefreshBaseTimer;
    }




    //See LinX Documentation on Remote Console for Debug
    private double DrawDebugConsole() {
        try {
            HideMessage();
            GetDebugImage();
        } catch (Exception ex) {
            return RefreshBaseTimer * 2;
        }

        return RefreshBaseTimer;
    }

    /// <summary>
    /// Raises state changes only when LINX_IpDisconnect reports success: it decrements the
    /// connection count and sets ErrorDetected when force is true, or Disconnected otherwise. If
    /// the call fails, the error code is returned and Status is left as it was.
    /// </summary>
    private uint DisconnectServer(bool force = false) {

        uint errCode = LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
        if (errCode == 0) {
            RemoveConnection();
            if (force) {
                Status = ConsoleStatus.ErrorDetected;

                return errCode;
            } else
                Status = ConsoleStatus.Disconnected;
        }

        return errCode;
    }

    private void HideMessage() {
        ErrorMessage = "";
        MessageVisibility = Visibility.Hidden;
        RefreshButtonVisibility = Visibility.Hidden;
    }

    private void SetMessage(String message) {
        ErrorMessage = message;
        MessageVisibility = Visibility.Visible;
    }

    public void DisplayErrorMessage(string message, int duringTime) {
        ErrorMessage = message;
        MessageVisibility = Visibility.Visible;
        RefreshButtonVisibility = Visibility.Hidden;
    }


    #endregion

    #region Image Management

    public void GetDebugImage() {
        var randColor = new Random();
        var r = randColor.Next(0, 256);
        var g = randColor.Next(0, 256);
        var b = randColor.Next(0, 256);
        using (var graphics = Graphics.FromImage(new Bitmap((int)_baseConsoleSize.Width, (int)_baseConsoleSize.Height)))
        using (var brush = new SolidBrush(Color.FromArgb(r, g, b)))
            graphics.FillRectangle(brush, 0, 0, (int)_baseConsoleSize.Width, (int)_baseConsoleSize.Height);
    }


    public void GetPrintscreenAndDrawImage() {
        lock (_bufferLock) {
        }

    }

    public void UpdateImage() {
    }

    private delegate void SetMessageCallBack(String message);

    private void SetImage(ImageSource tmpSourceImage) {
        this.Dispatcher.Invoke(() => {
        });
    }


    #endregion
    #region Screens management by polling methods


    /// <summary>
    ///   Uses LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA Polling methods to retrieve all the character stored in Console. It includes also Color ant
    ///   other informations about characters
    ///   see LinX Documentation on Remote Console with Screen and Kbd Polling
    /// </summary>
    public List<string> GetPrintScreenText() {
        List<string> screenDatas = new();
        var index = 0;

        lock (_bufferLock) {
            // Holds the raw transaction reply: 80 × 25 cells of two bytes each, so 4000 bytes are
            // read.
            var buffer = new byte[8192];

            uint buflen = 0;

            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId,
                1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, _args,
                ref buflen, buffer);

            if (_errorCodeLinX == 0) {
                // Builds one string per screen row by decoding each cell's character byte through
                // code page 437.
                for (var i = 0; i < _nbLines; i++) {
                    string stringtoAdd = "";
                    for (var j = 0; j < _nbColumns; j++) {
                        byte[] characterBytes = new byte[1];
                        byte characterCode = Convert.ToByte(buffer[index++]);
                        characterBytes[0] = characterCode;

                        var character = _encoding.GetString(characterBytes);
                        stringtoAdd += character;

                        // Skips the attribute byte of the cell, because this text view ignores
                        // colours.
                        index++;
                    }

                    screenDatas.Add(stringtoAdd);
                }
            } else {

                SetMessage("Unable to display screen");
                LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
            }
        }

        return screenDatas;
    }

    private delegate void HideMessageCallBack();




    /// <summary>
    /// Must be called only after a connection has set Status to Running, otherwise it throws. On a
    /// successful read it fills _screenBuffer, replaces ImgSource with a freshly built drawing and
    /// returns null. On failure it shows a message and drops the connection.
    /// </summary>
    public Bitmap GetPrintScreen() {
        if (Status != ConsoleStatus.Running)
            throw new Exception("LinX connection not runnin please LoadConsole first !");
        var buffer = new byte[8192];
        uint buflen = 0;

        _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId,
            1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, _args,
            ref buflen, buffer);
        if (_errorCodeLinX == 0) {
            int j = 0;
            // Reads exactly 2000 character and attribute pairs, whatever buflen reports.
            for (var i = 0; i < _nbLines * _nbColumns; i++) {
                _screenBuffer[i].Character = buffer[j++];
                _screenBuffer[i].Attributes = buffer[j++];
            }

            // Caching hints let WPF reuse a rendered bitmap of the drawing while its scale stays
            // within half to twice the cached size, and low-quality scaling keeps resampling
            // cheap.
            var drawn = new DrawingImage(CreateDrawingImage(_screenBuffer));
            RenderOptions.SetCachingHint(drawn, CachingHint.Cache);
            RenderOptions.SetCacheInvalidationThresholdMinimum(drawn, 0.5);
            RenderOptions.SetCacheInvalidationThresholdMaximum(drawn, 2.0);
            RenderOptions.SetBitmapScalingMode(drawn, BitmapScalingMode.LowQuality);
            ImgSource = drawn;
            return null;

        }

        SetMessage("Unable to display screen");
        LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);

        return null;

    }

    /// <summary>
    /// Produces 2000 child drawings in row-major order. Each one is built by DrawOneRectDrawing,
    /// which also updates _oldscreenBuffer as a side effect.
    /// </summary>
    private DrawingGroup CreateDrawingImage(CHAR_INFO[] screenBuffer) {
        var group = new DrawingGroup();
        for (int line = 0; line < _nbLines; line++)
        for (int column = 0; column < _nbColumns; column++) {
            group.Children.Add(DrawOneRectDrawing(screenBuffer, column, line));
        }
        return group;
    }

    private DrawingGroup DrawOneRectDrawing(CHAR_INFO[] buffer, int column, int line) {
        DrawingGroup g = new();
        int forecolour = 0;
        var x = column * _width;
        var y = line * _height;

        var bg = Brushes.AliceBlue;
        GlyphRunDrawing text = null;
        Rect r = new Rect(x,
         y,
          _width, _height);

        // A changed attribute byte is copied into the old buffer before it is decoded, so both
        // branches end up decoding the same current attributes.
        if (buffer[column + line * _nbColumns].Attributes != _oldscreenBuffer[column + line * _nbColumns].Attributes) {
            _oldscreenBuffer[column + line * _nbColumns].Attributes = buffer[column + line * _nbColumns].Attributes;
            bg = GetMeTwoSolidColorBrush(buffer[column + line * _nbColumns].Attributes, ref forecolour);
        } else
            bg = GetMeTwoSolidColorBrush(_oldscreenBuffer[column + line * _nbColumns].Attributes, ref forecolour);

        if (buffer[column + line * _nbColumns].Character == _oldscreenBuffer[column + line * _nbColumns].Character) {

            bg = GetMeTwoSolidColorBrush(_oldscreenBuffer[column + line * _nbColumns].Attributes, ref forecolour);
        }

        // Records the character now being drawn, so the next frame compares against it.
        _oldscreenBuffer[column + line * _nbColumns].Character = buffer[column + line * _nbColumns].Character;
        var ch = _encoding.GetChars(new[] { Convert.ToByte(buffer[column + line * _nbColumns].Character) })[0];

        ushort glyphIndex = 0;

        // Loads the Arial glyph typeface from the Windows font folder for every cell. A character
        // missing from its glyph map falls back to glyph 0.
        GlyphTypeface typeFace = new GlyphTypeface(new Uri(@"C:\WINDOWS\Fonts\Arial.TTF"));
        if (typeFace.CharacterToGlyphMap.ContainsKey(ch))
            glyphIndex = typeFace.CharacterToGlyphMap[ch];

        // The em size is half the cell height, and the baseline sits halfway down the cell, using
        // a fixed advance width.
        var glyphs = new GlyphRun(typeFace, 0, false, _height / 2, new ushort[] { glyphIndex },
          new Point(x, y + _height / 2),
         new double[] { 9.62666666666667 }, null, null, null, null, null, null);
        text = new GlyphRunDrawing(brushWpf[forecolour], glyphs);

        // Fills and outlines the cell rectangle with the background brush, then adds the glyph on
        // top so the text is drawn over the fill.
        var bgr = new GeometryDrawing(bg, new System.Windows.Media.Pen(bg, 1), new RectangleGeometry(r));
        var gd = new DrawingGroup();
        gd.Children.Add(bgr);
        if (text != null)
            gd.Children.Add(text);
        g.Children.Add(gd);

        return g;
    }
    /// <summary>
    /// Lays out several lines of text as one glyph run. Advance widths are zero, so every glyph is
    /// placed purely by its offset: X steps by advanceWidth per character and Y by advanceHeight
    /// per line. A character absent from the typeface map throws.
    /// </summary>
    private static GlyphRun ConvertTextLinesToGlyphRun(GlyphTypeface glyphTypeface, double renderingEmSize, double advanceWidth, double advanceHeight, Point baselineOrigin, string[] lines) {
        List<ushort> glyphIndexList = new();
        List<double> advanceWidthList = new();
        List<Point> glyphOffsetList = new();

        double lineOriginY = baselineOrigin.Y;
        for (int n = 0; n < lines.Length; n++) {
            string lineString = lines[n];
            double characterOriginX = baselineOrigin.X;
            for (int i = 0; i < lineString.Length; i++) {
                ushort glyphIndex = glyphTypeface.CharacterToGlyphMap[lineString[i]];
                glyphIndexList.Add(glyphIndex);
                advanceWidthList.Add(0);
                glyphOffsetList.Add(new Point(characterOriginX, lineOriginY));
                characterOriginX += advanceWidth;
            }
            lineOriginY += advanceHeight;
        }
        return new GlyphRun(
            glyphTypeface,
            bidiLevel: 0,
            isSideways: false,
            renderingEmSize: renderingEmSize,
            glyphIndices: glyphIndexList,
            baselineOrigin: baselineOrigin,
            advanceWidths: advanceWidthList,
            glyphOffsets: glyphOffsetList,
            characters: null,
            deviceFontName: null,
            clusterMap: null,
            caretStops: null,
            language: null);
    }

    /// <summary>
    /// Returns two one-character strings obtained by splitting on the newline.
    /// </summary>
    string[] GetStringToArray() {
        return ("\x41" + "\n" + "\x4B").Split('\n');
    }

    /// <summary>
    /// Bytes 16, 17, 30 and 31 are passed over. Every other byte is decoded through code page 437,
    /// and the resulting string is left unused.
    /// </summary>
    void ConvertByteToGeometry(byte byteToDraw, SolidBrush brush, int i, int j) {
        switch (byteToDraw) {
            case 16:
            case 17:
            case 30:
            case 31:
            break;
            default:
            var s = _encoding.GetString(new byte[1] { byteToDraw });

            break;
        }
    }
    /// <summary>
    /// Same nibble split as ConvertAttributesToBrush, cast to SolidColorBrush for use in geometry
    /// drawings. Every entry in brushWpf is a SolidColorBrush, so the cast holds for all 16 entries.
    /// </summary>
    private SolidColorBrush GetMeTwoSolidColorBrush(short val, ref int forecolour) {

        if (val > 255) {
            forecolour = 0x00;
            return (SolidColorBrush)brushWpf[0x00];
        }
        try {

            forecolour = (val & 0x0F);
            int backcolour = (val & 0xf0) >> 4;
            return (SolidColorBrush)brushWpf[backcolour];
        } catch {
            return (SolidColorBrush)brushWpf[0x00];
        }
    }

    /// <summary>
    /// Takes _bufferLock and returns the shared _screenBuffer itself, so a caller sees later
    /// updates made to that array. The array is not refilled when the read fails.
    /// </summary>
    public CHAR_INFO[] GetPrintScreenByte() {
        if (Status != ConsoleStatus.Running)
            throw new Exception("LinX connection not runnin please LoadConsole first !");
        lock (_bufferLock) {
            var buffer = new byte[8192];
            uint buflen = 0;

            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId,
                1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, _args,
                ref buflen, buffer);
            if (_errorCodeLinX == 0) {
                var k = 0;

                // Uses the length reported by the server, one cell per byte pair. A reply of 4000
                // bytes fills all 2000 cells.
                for (var i = 0; i < buflen / 2; i++) {

                    _screenBuffer[i].Character = buffer[k++];
                    _screenBuffer[i].Attributes = buffer[k++];
                }


            } else {

                SetMessage("Unable to display screen");
                LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
            }
        }

        return _screenBuffer;
    }

    /// <summary>
    /// GetHbitmap creates a GDI bitmap handle that WPF only copies from. Deleting it in finally
    /// releases the handle even when the conversion throws.
    /// </summary>
    public ImageSource BitmapToImageSource(Bitmap getPrintScreen) {
        nint handle = getPrintScreen.GetHbitmap();
        ImageSource imageSource = null;
        try {
            imageSource =
                 System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(handle,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromWidthAndHeight(getPrintScreen.Width, getPrintScreen.Height));
        } finally {
            DeleteObject(handle);
        }

        return imageSource;
    }

    /// <summary>
    /// Locks the pixels as 24-bit RGB, whatever the bitmap's own format, copies them into a 96 dpi
    /// BitmapSource that reads them as Bgr24, taking stride × height bytes, and then releases the
    /// lock.
    /// </summary>
    public BitmapSource BitmapToBitmapSource(Bitmap bitmap) {
        var bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
            System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        var bitmapSource = BitmapSource.Create(
            bitmapData.Width, bitmapData.Height,
            96, 96,
            System.Windows.Media.PixelFormats.Bgr24,
            null,
            bitmapData.Scan0,
            bitmapData.Stride * bitmapData.Height,
            bitmapData.Stride);

        bitmap.UnlockBits(bitmapData);
        return bitmapSource;
    }

    /// <summary>
    /// Resolves the four address bytes into a LinX address, then opens the connection. On success
    /// it restores the base refresh delay, sets Running and counts the connection. Any non-zero
    /// result shows the refresh button and an error message, lowers the count and calls disconnect.
    /// The return value is the LinxCsApi result code.
    /// </summary>
    public uint ConnectToServer() {
        // Preset to a non-zero code so that a null IPAddress falls straight into the error path
        // below.
        _errorCodeLinX = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;
        if (IPAddress != null) {
            // Only the first four address bytes are passed to LINX_SetIpAddress, followed by 0.
            var ip = IPAddress.GetAddressBytes();

            _errorCodeLinX =
            LinxCsApi.LinxCsApi.LINX_SetIpAddress(
              ip[0],
                ip[1],
                ip[2],
                ip[3],
                0,
                ref _linxIPaddress
              );
            if (_errorCodeLinX == 0) {
                _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_IpConnect(ref _linxIPaddress, ref _connectionId);
                if (_errorCodeLinX == 0) {

                    RefreshTimer = RefreshBaseTimer;
                    Status = ConsoleStatus.Running;
                    AddConnection();


                }
            }
        }

        // Runs for a failure at any step, including the null-address case, so the user always gets
        // a message and the refresh button.
        if (_errorCodeLinX != 0) {
            RefreshButtonVisibility = Visibility.Visible;
            SetMessage("Unable to connect to server " + IPAddress?.ToString());
            RemoveConnection();
            LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
        }


        return _errorCodeLinX;
    }

    /// <summary>
    /// The new value is read by StartDrawing on its next sleep, and it is replaced by
    /// RefreshBaseTimer at the next successful connection.
    /// </summary>
    public void UpdateTimer(int newTimer) {
        RefreshTimer = newTimer;
    }

    /// <summary>
    /// Never lets the counter go below zero, because failure paths can call this method without a
    /// matching AddConnection.
    /// </summary>
    private void RemoveConnection() {
        if (ConnectionNumber > 0)
            ConnectionNumber--;
    }

    private void AddConnection() {
        ConnectionNumber++;
    }


    /// <summary>
    /// Scales by the smaller of the two ratios, so the text fits both dimensions. For example,
    /// 1920×540 against 1920×1080 gives min(1, 0.5) = 0.5, so the font becomes 15.
    /// </summary>
    uint ScaleFontSize(Size actualSize, Size referenceSize) {

        double scaleX = (double)actualSize.Width / referenceSize.Width;
        double scaleY = (double)actualSize.Height / referenceSize.Height;
        double scale = Math.Min(scaleX, scaleY);
        return (uint)(_fontSize * scale);

    }

    private BitmapSource Bitmap2BitmapImage(Bitmap bitmap) {
        nint hBitmap = bitmap.GetHbitmap();
        try {
            return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        } finally { DeleteObject(hBitmap); }
    }

    /// <summary>
    /// Decodes an encoded image byte array through a memory stream.
    /// </summary>
    public static BitmapImage ToBitmapSource(byte[] bytes) {
        var image = new BitmapImage();
        image.BeginInit();
        Stream stream = new MemoryStream(bytes);
        image.StreamSource = stream;
        image.EndInit();
        return image;
    }
    /// <summary>
    /// Casts the Win32 virtual-key code straight to ConsoleKey, whose values follow those codes.
    /// Numpad minus and plus are then folded onto OemMinus and OemPlus.
    /// </summary>
    private ConsoleKey ConvertKeyToWinKey(Key key) {
        var consoleKey = ConsoleKey.NoName;
        consoleKey = (ConsoleKey)KeyInterop.VirtualKeyFromKey(key);

        switch (key) {
            case Key.Subtract:
            case Key.OemMinus:
                consoleKey = ConsoleKey.OemMinus;
                break;
            case Key.Add:
            case Key.OemPlus:

                consoleKey = ConsoleKey.OemPlus;
                break;
        }

        return consoleKey;
    }

    /// <summary>
    /// Does nothing while ReadOnly is set. Numpad digits are mapped to the main digit keys before
    /// the modifier state is read, and the key byte plus modifier byte are then sent in a single
    /// transaction.
    /// </summary>
    private void RemoteConsole_PreviewKeyDown(RemoteConsoleWPFull sender, KeyEventArgs e) {

        if (ReadOnly == false) {
            var key = (Key)Enum.Parse(typeof(Key), e.Key.ToString());



            var debugKey = new DebugKey();




            debugKey.ConsoleKey = ConvertKeyToWinKey(key);
            debugKey = ConvertFoNumPad(debugKey);

            var altPressed = debugKey.Alt = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);

            var ctrlPressed = debugKey.Control = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            var shiftPressed = debugKey.Shift = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
            var keyTyped = debugKey.Key;

            var isSpecial = debugKey.IsSpecial;

            // These keys are always sent without the special bit, whatever DebugKey reports for
            // them.
            if (e.Key == Key.Return || e.Key == Key.Tab || e.Key == Key.Space || e.Key == Key.OemMinus || e.Key == Key.OemPlus)
                isSpecial = false;

            var isAlpha = debugKey.IsAlpha;
            var modifier = GetModifiers(altPressed, ctrlPressed, shiftPressed, isSpecial, isAlpha);
            SendKey(keyTyped, modifier);

        }
    }

    /// <summary>
    /// Packs the modifier flags into one byte: bit 0x01 marks a special key, 0x10 Alt, 0x20 Ctrl
    /// and 0x40 Shift. For example, Ctrl plus Alt on a special key gives 0x31. isAlpha is accepted
    /// but never affects the result.
    /// </summary>
    private byte GetModifiers(bool ALT, bool CTRL, bool SHIFT, bool isSpecial = false, bool isAlpha = false) {

        byte result = 0x00;
        if (isSpecial)
            result += 1;
        if (ALT)
            result += 0x10;
        if (CTRL)
            result += 0x20;
        if (SHIFT)
            result += 0x40;

        return result;
    }

    /// <summary>
    /// Sends two separate key transactions, both carrying the Alt modifier bit 0x10.
    /// </summary>
    public void SendQuitRequest() {
        // ALT + Q
        SendKey(0x12, 0x10);
        SendKey(0x51, 0x10);
    }

    public void SendKeyCommand(KeyEventArgs keyDown) {
        RemoteConsole_PreviewKeyDown(this, keyDown);
    }

    /// <summary>
    /// Copies the caller's bytes to the start of the buffer, but the length is fixed at two, so
    /// only the first two bytes count as the key and its modifiers. Any exception is caught and
    /// ignored.
    /// </summary>
    public void SendKey(byte[] keys) {

        try {
            var buffer = new byte[8192];

            uint buflen = 0x02;

            keys.CopyTo(buffer, 0);

            uint[] args = new uint[10];
            var result = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId,
                1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, args,
                ref buflen, buffer);


            // A failed send drops the connection and offers the refresh button. A successful send
            // raises displayConsole so the next frame fetches the updated screen.
            if (result != 0) {
                LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
                RefreshButtonVisibility = Visibility.Visible;
                SetMessage("Error : " + LinxCsApi.LinxCsApi.LINX_GetResCodeString(result)+". .");
            } else
                displayConsole = true;
        } catch {

        }
    }

    /// <summary>
    /// Sends the key byte followed by the modifier byte from GetModifiers, over the same connection
    /// and command that the screen reads use.
    /// </summary>
    public void SendKey(byte key, byte modifiers) {
        try {
            var buffer = new byte[8192];

            uint buflen = 0x02;

            buffer[0] = key;
            buffer[1] = modifiers;

            uint[] args = new uint[10];
            var result = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId,
                1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, args,
                ref buflen, buffer);


            if (result != 0) {
                LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
                RefreshButtonVisibility = Visibility.Visible;
                SetMessage("Error : " + LinxCsApi.LinxCsApi.LINX_GetResCodeString(result)+". .");
            } else
                displayConsole = true;
        } catch {

        }
    }

    /// <summary>
    /// Rewrites NumPad digit keys as the matching main-row digit keys for both the console key and
    /// the WPF key. For example, NumPad7 has the six-character prefix removed, leaving 7, and
    /// becomes D7.
    /// </summary>
    DebugKey ConvertFoNumPad(DebugKey debugKey) {
        var dbgKey = debugKey;
        var digit = 0;
        if (debugKey.ConsoleKey.ToString().Contains("NumPad")) {
            digit = Convert.ToInt32((debugKey.ConsoleKey.ToString().Substring(6)));
            dbgKey.ConsoleKey = (ConsoleKey)Enum.Parse(typeof(ConsoleKey), "D" + digit);
        }

        if (debugKey.WindowsKey.ToString().Contains("NumPad")) {
            digit = Convert.ToInt32((debugKey.WindowsKey.ToString().Substring(6)));
            dbgKey.WindowsKey = (Key)Enum.Parse(typeof(Key), "D" + digit);
        }


        return dbgKey;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }



    /// <summary>
    /// Returns the raw keep-alive code, where zero means the connection is alive.
    /// </summary>
    public uint IsAlreadyConnected() {
        return LinxCsApi.LinxCsApi.LINX_KeepAlive(_connectionId);
    }

    #endregion

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e) {
    }

    /// <summary>
    /// Utile lors de l'utilisation de la console sur le composant SNMP
    /// </summary>
    public void RefreshServerData() {
    }

    /// <summary>
    /// A non-forced disconnect sets Status to Disconnected when it succeeds, which ends the
    /// StartDrawing loop and stops the per-frame fetches. The per-frame handler is detached on the
    /// UI thread, so the static Rendering event no longer holds the control.
    /// </summary>
    public void Dispose() {
        Dispatcher.BeginInvoke(new Action(() => CompositionTarget.Rendering -= CompositionTarget_Rendering));
        DisconnectServer(false);
    }


    /// <summary>
    /// Hands work from the polling thread and SendKey to the rendering handler: set means "fetch
    /// the screen once", and the handler clears it after fetching.
    /// </summary>
    private bool displayConsole;
}
