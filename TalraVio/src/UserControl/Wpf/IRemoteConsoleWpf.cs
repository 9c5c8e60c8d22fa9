/*
 * Declares the members a WPF console control exposes to callers: its target IPAddress, selection
 * and read-only state, server data and refresh timing, connection calls returning uint codes, key
 * sending, screen capture and drawing, and recoloring.
 */
using TalraVio.Console;
using TalraVio.Snmp.ServerDataTool;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TalraVio.UserControl.Wpf
{
    public interface IRemoteConsoleWpf
    {
        IPAddress IPAddress { get; set; }
        bool IsSelected { get; set; }
        ServerData ServerInfo { get; set; }
        double RefreshTimer { get; set; }
        Visibility VisibleStatus { get; set; }
        bool ReadOnly { get; set; }

        /// <summary>
        /// The event has the INotifyPropertyChanged signature, but this interface does not inherit
        /// INotifyPropertyChanged, so only callers typed against IRemoteConsoleWpf see it here.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        void ChangeColor(System.Collections.Generic.List<Coloration> newColors);
        void ChangeColor(MulticamColor baseColor, System.Drawing.Color newColor);
        uint ConnectToServer();
        BitmapSource BitmapToBitmapSource(System.Drawing.Bitmap bitmap);
        void Display(bool isDisplayed);
        /// <summary>
        /// Dispose is a plain member, not IDisposable, so a using statement cannot take this
        /// interface type.
        /// </summary>
        void Dispose();
        void GetDebugImage();
        System.Drawing.Bitmap GetPrintScreen();
        void GetPrintscreenAndDrawImage();
        System.Collections.Generic.List<string> GetPrintScreenText();
        void InitializeComponent();
        uint IsAlreadyConnected();
        void LoadConsole();
        void RefreshServerData();
        void SendKey(byte key, byte modifiers);
        void SendKey(byte[] keys);
        void SendKeyCommand(KeyEventArgs keyDown);
        void SendQuitRequest();
        void DisplayErrorMessage(string message, int duringTime);
        void SetVisibility(Visibility visible);
        void StartDrawing();
        void StartDrawingDebug();
        ImageSource BitmapToImageSource(System.Drawing.Bitmap getPrintScreen);
        void UpdateImage();
        void UpdateTimer(int newTimer);
    }
}
