/*
 * Shows one live remote console per monitored server in a paged grid, and forwards keystrokes to
 * whichever consoles are selected. The constructor parses the command line, loads colours and
 * configuration, claims each server through userEngine lock files and adds a console per server.
 * It then connects all consoles and shows the first page. The ListBox in the XAML binds to
 * RemoteConsoleManager.ManagedConsoles; its UniformGrid binds to RowNbr/ColNbr, so paging and zoom
 * only toggle each console's VisibleStatus and resize the grid. A 5-second DispatcherTimer warns
 * once if another user owns the first server's lock, and closing the window releases locks held
 * under the current user name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Input;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using TalraVio.Console;
using TalraVio.Helper;
using TalraVio.Tools;
using TalraVio.UserControl.Wpf;
using Microsoft.Practices.Prism.Commands;
using System.Timers;
using System.Windows.Threading;
using System.Xml.Serialization;
using VGAViewer.Annotations;
using VGAViewer.CustomClasses;
using VGAViewer.Ftp;
using VGAViewer.View;

namespace VGAViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// _currentIndex is the paging cursor into IpXTs that GetNextElement advances.
        /// _selectedConsole only feeds the Info text.
        /// </summary>
        private int _selectedConsole, _currentIndex, _rowNbr, _colNbr;
        /// <summary>
        /// Static logger, assigned in the constructor only after the configuration check passes.
        /// AddAppender replaces it with a named logger.
        /// </summary>
        private static ILog Log;

        public int LastIndexSelected { get; set; }
        private bool _readOnlyForAll;
        /// <summary>
        /// Set once the foreign-user warning has been shown. Nothing resets it, so TimerOnTick
        /// shows that dialog at most once per run.
        /// </summary>
        private bool UserMessageLock;
        /// <summary>
        /// The three flags below come from ManageCommandLines; AutoConnect can also be switched on
        /// by the configuration.
        /// </summary>
        private bool InternalMode;
        private bool AutoConnect, Admin;
        /// <summary>
        /// IPs of the page currently shown; DisplayOnlySelectedItem restores this page when zoom
        /// ends.
        /// </summary>
        private List<string> _visibleIp;
        /// <summary>
        /// Servers to monitor, in order. A --server argument fills it first; otherwise the
        /// constructor copies the selected servers from the configuration. Index 0 drives the
        /// title, the timer check and the configuration comparisons.
        /// </summary>
        public List<string> IpXTs { get; set; }
        private Visibility _menuVisible;
        private Stretch _styleConsole;
        /// <summary>
        /// Bounds of this machine's primary screen, passed to every remote console as its screen
        /// size.
        /// </summary>
        private Size remoteScreenSize;
        private PrintType _printScreenType;
        /// <summary>
        /// Reads, writes and removes the per-server lock files that record which user controls a
        /// server.
        /// </summary>
        private UserEngine userEngine;
        private Visibility _infoVisible;
        private bool _inStateChange;

        /// <summary>
        /// Bound to the Rows of the grid's UniformGrid, so setting it re-lays out the consoles.
        /// </summary>
        public int RowNbr
        {
            get { return _rowNbr; }
            set
            {
                _rowNbr = value;
                OnPropertyChanged(nameof(RowNbr));
            }
        }

        public PrintType PrintScreenType
        {
            get { return _printScreenType; }
            set
            {
                _printScreenType = value;
                OnPropertyChanged(nameof(PrintScreenType));
            }
        }

        public int ColNbr
        {
            get { return _colNbr; }
            set
            {
                _colNbr = value;
                OnPropertyChanged(nameof(ColNbr));
            }
        }

        /// <summary>
        /// Page capacity for GetNextElement. The constructor resets it to Rows*Columns, and
        /// GetNextElement can shrink it after a short page.
        /// </summary>
        private int _maxByPage = 12;

        /// <summary>
        /// Order matters here: the command line is read before the configuration, the grid size and
        /// _maxByPage are set before the first page is computed, and consoles exist before
        /// MakeListVisible applies that page.
        /// </summary>
        public MainWindow()
        {
            ZommedMode = false;
            UserMessageLock = false;
            SelectedConsole = 0;
            _currentIndex = 0;

            IpXTs = new List<string>();
            Colors = new List<Coloration>();

            // Parsed first so that a --server IP is already in IpXTs when the fallback to the
            // configured list is tested below.
            ManageCommandLines(System.Environment.GetCommandLineArgs());
            LoadColor();
            Configuration.Instance.Load();
            // The configuration can only turn AutoConnect on; it cannot clear a command-line flag.
            if(!AutoConnect) AutoConnect = Configuration.Instance.AutoConnect;

            // The configuration dialog opens when no server is configured, when parameters fail
            // validation, or on a normal start that is neither a requested restart nor
            // auto-connect. RestartWithAutoConnectRequired sets RestartRequired, so the relaunched
            // process skips this dialog.
            if (Configuration.Instance.ServerMonitoredList.Count == 0 || Validation.CheckAllParameter(Configuration.Instance.LocalIP, Configuration.Instance.ServerMonitoredList[0].IpAddress, Configuration.Instance.User) == false || (Configuration.Instance.RestartRequired == false && !AutoConnect))
            {
                // DialogResult is bool?, so only an explicit false closes. The return leaves the
                // constructor before InitializeComponent runs.
                if(OpenConfigWindows() == false)
                {
                    CloseXtViewer();
                    return;
                }
            }
            
            Log = CustomLog.Initialize(Configuration.Instance.ServerMonitoredList[0].IpAddress);
            Log.Info("Application Started");

            Log.Info("Configuration Loaded");
            // Cleared so the next manual launch shows the dialog again. It is persisted by the
            // Save inside SetWindowsState just below.
            Configuration.Instance.RestartRequired = false;

            MenuVisible = Visibility.Visible;
            InfoVisible = Visibility.Collapsed;
            StyleConsole = Stretch.Uniform;
            InfoVisible = Visibility.Hidden;
            PrintScreenType = PrintType.Jpg;

            // Applies the saved window state, and also saves the configuration.
            SetWindowsState(Configuration.Instance.DefaultState);
            RowNbr = Configuration.Instance.Rows;
            ColNbr = Configuration.Instance.Columns;
            Log.Debug(RowNbr + "x" + ColNbr);

            // For example, 3 rows and 4 columns give 12 consoles per page. This must be set before
            // GetNextElement runs.
            _maxByPage = RowNbr * ColNbr;
            InitializeComponent();

            DataContext = this;

            if (IpXTs.Count == 0)
            {
                // Only reached when no --server argument was given; keeps the configured order of
                // the servers marked Selected.
                IpXTs = Configuration.Instance.ServerMonitoredList.Where(server => server.Selected).Select(server => server.IpAddress).ToList();
            }

            // Computes the first page before any console exists; MakeListVisible applies it once
            // the consoles are added.
            _visibleIp = GetNextElement(IpXTs);
            RemoteConsoleManager = new RemoteConsolesManagerWpf(IPAddress.Parse(Configuration.Instance.LocalIP));
            Log.Info($"Refresh time (in ms) : {Properties.Settings.Default.RefreshTime}");
            Log.Debug($"Initialized with Local IP connection {Configuration.Instance.LocalIP}");

            Size w = Configuration.Instance.WindowsSize;
            this.Width = w.Width;
            this.Height = w.Height;

            remoteScreenSize = new Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            userEngine = new UserEngine(Configuration.Instance.User);

            // For each server: a free lock, or one held by this user, is claimed and the console
            // is added. A lock held by someone else prompts a non-admin user. An admin gets the
            // console without ever writing a lock.
            for (int i = 0; i < IpXTs.Count; i++)
            {
                Log.Debug($"XT {i+1} Width : {remoteScreenSize.Width}px Height : {remoteScreenSize.Height}px");
                if (userEngine.IsServerLock(IpXTs[i]) == false || userEngine.ReadLockFile(IpXTs[i]).Username == Configuration.Instance.User) 
                {
                    Log.Debug($"Same user (or no user) connected to this machine");
                    if(!Admin) userEngine.LockServeur(IpXTs[i]);
                    AddMonitoredRemote(IpXTs[i]);
                }
                else if(!Admin)
                {
                    // Read again here to get the owner's name for the prompt. That prompt can also
                    // close or restart the application.
                    var userLock = userEngine.ReadLockFile(IpXTs[i]);
                    Log.Debug($"XT is locked by another user");
                    if (!ManageMachineAlreadyLocked(IpXTs[i], userLock.Username)) return;
                }
                else
                {
                    AddMonitoredRemote(IpXTs[i]);
                }
                
            }

            Log.Debug($"Remote connection...");
            if(InternalMode)
            {
                // The title uses the facility name of the most recently added console and the
                // first IP, prefixed with [Admin] in admin mode.
                labTitle.Content = $"{(Admin ? "[Admin]" : "")}{RemoteConsoleManager.ManagedConsoles.LastOrDefault()?.ServerInfo.FacilityName} ({IpXTs.FirstOrDefault()})";
            }
            // Starts with the info overlay hidden, matching InfoVisible = Hidden above.
            RemoteConsoleManager.HideInfo();
            RemoteConsoleManager.ConnectAll();
            Log.Info($"Remote connected...");

            MakeListVisible(_visibleIp);
            // The DispatcherTimer ticks on the UI thread every 5000 ms. TimerOnTick stops it while
            // its modal dialog is open, so the message pump that the dialog runs cannot stack
            // further ticks.
            UpdateTimer = new DispatcherTimer();
            UpdateTimer.Tick += TimerOnTick;
            UpdateTimer.Interval = TimeSpan.FromMilliseconds(5000);
            UpdateTimer.Start();

        }

        private void ManageCommandLines(String[] args)
        {
            var joinedArgs = new Dictionary<string, string>();
            // Starts at 1 because GetCommandLineArgs puts the executable path at index 0.
            int start = 1;
            while(start < args.Length)
            {
                string key = "";
                if(args[start].Contains("--"))
                {
                    key = args[start].Replace("--", "");
                    // A dashed switch last, or before another dashed switch, has no value.
                    bool hasValue = start + 1 < args.Length && !args[start + 1].Contains("--");
                    joinedArgs.Add(key, hasValue ? args[start + 1] : "");
                    start = start + (hasValue ? 2 : 1);
                }
                else
                {
                    joinedArgs.Add(args[start], "");
                    start++;
                }
            }

            if (joinedArgs.ContainsKey("internal"))
            {
                InternalMode = true;
            }
            // Only one server can come from the command line, and it becomes IpXTs[0].
            if (joinedArgs.ContainsKey("server"))
            {
                string ip = null;
                if (joinedArgs.TryGetValue("server", out ip))
                {
                    IpXTs.Add(ip);
                }
            }
            if (joinedArgs.ContainsKey("autoconnect"))
            {
                AutoConnect = true;
            }
            if (joinedArgs.ContainsKey("admin"))
            {
                Admin = true;
            }
        }



        /// <summary>
        /// Asks what to do about a server whose lock names another user. Cancel goes back to
        /// configuration. Force takes over the lock (non-admin only) and adds the console. ReadOnly
        /// adds the console without touching the lock. Returns false when the viewer was closed.
        /// </summary>
        private bool ManageMachineAlreadyLocked(string ip, string currentConnectedUser)
        {
            TorbetorMessageBox MessBox = new TorbetorMessageBox($"XT {ip} is already used by user {currentConnectedUser}.\nDo you want to force this connection ?");
            MessBox.ShowDialog();

            switch (MessBox.ResultStatus)
            {
                case EWinStatus.Cancel:
                    // If the dialog is cancelled the viewer closes. Otherwise the process restarts
                    // with auto-connect, so the new settings are applied from scratch.
                    if (OpenConfigWindows() == false)
                    {
                        CloseXtViewer();
                        return false;
                    }
                    else
                    {
                        this.RestartWithAutoConnectRequired();
                    }
                    break;

                case EWinStatus.Force:
                    if (!Admin) userEngine.LockServeur(ip);
                    AddMonitoredRemote(ip);
                    break;

                case EWinStatus.ReadOnly:
                    _readOnlyForAll = true;
                    AddMonitoredRemote(ip, true);
                    break;
            }
            return true;
        }

        /// <summary>
        /// The null-conditional calls matter because this can run from the constructor before
        /// RemoteConsoleManager is created.
        /// </summary>
        private void CloseXtViewer()
        {
            RemoteConsoleManager?.DisconnectAll();
            RemoteConsoleManager?.Dispose();
            Close();
        }

        /// <summary>
        /// Shows the configuration dialog and returns its DialogResult. If the first server
        /// changed, the lock on the previous one is released, but only if it is held under the user
        /// name now in the configuration.
        /// </summary>
        private bool? OpenConfigWindows()
        {
            // Captured before the dialog, because the dialog can change the configured server
            // list.
            string ip = IpXTs.Count > 0 ? IpXTs[0] : "";
            TorbetorConfiguration Config = new TorbetorConfiguration(InternalMode);
            Config.ShowDialog();

            if(!string.IsNullOrWhiteSpace(ip) && ip != Configuration.Instance.ServerMonitoredList[0].IpAddress)
            {
                UnlockServerWithUsername(ip, Configuration.Instance.User);
            }

            // On cancel the viewer closes here. On success the dialog is closed explicitly after
            // ShowDialog has returned.
            if (Config.DialogResult == false)
            {
                CloseXtViewer();
            }
            else
            {
                Config.Close();
            }

            return Config.DialogResult;
        }

        /// <summary>
        /// Removes a server's lock only when its owner matches the given name, so another user's
        /// lock is never deleted. Any exception is swallowed, which means unlocking never
        /// interrupts closing or reconfiguring.
        /// </summary>
        private void UnlockServerWithUsername(string oldIp, String oldName)
        {
            try
            {
                if (userEngine.ReadLockFile(oldIp).Username == oldName)
                {
                    userEngine.UnlockServeur(oldIp);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Adds a console that starts visible and selected, so at start-up keystrokes go to every
        /// console. Custom colours are applied only when 1 to 16 entries were loaded from
        /// Colors.xml.
        /// </summary>
        private void AddMonitoredRemote(string ipRemote, bool readOnly = false)
        {
            RemoteConsoleManager.AddRemote(ipRemote, remoteScreenSize, Properties.Settings.Default.RefreshTime);
            // Last() is the console AddRemote just appended.
            RemoteConsoleManager.ManagedConsoles.Last().VisibleStatus = Visibility.Visible;
            RemoteConsoleManager.ManagedConsoles.Last().IsSelected = true;
            RemoteConsoleManager.ManagedConsoles.Last().ReadOnly = readOnly;

            // Change color

            if (Colors.Count > 0 && Colors.Count <= 16)
            {
                RemoteConsoleManager.ManagedConsoles.Last().ChangeColor(Colors);
            }
        }

        /// <summary>
        /// Reads the lock file of IpXTs[0] only. It warns when the owner is not the configured
        /// user, unless running as admin.
        /// </summary>
        private void TimerOnTick(Object sender, EventArgs eventArgs)
        {
            UpdateTimer.Stop();
            var userFile = IpXTs.Count > 0 ? userEngine.ReadLockFile(IpXTs[0]) : null;
            if (UserMessageLock == false && userFile != null && userFile.Username != Configuration.Instance.User && !Admin)
            {
                UserMessageLock = true;
                new TorbetorMessageError($"User {userFile.Username} is connected and controls this server", Brushes.WhiteSmoke).ShowDialog();
            }

            UpdateTimer.Start();
        }

        public DispatcherTimer UpdateTimer { get; set; }
        public RemoteConsolesManagerWpf RemoteConsoleManager { get; set; }

        public List<Coloration> Colors { get; set; }

        /// <summary>
        /// Raises a change for Info rather than for this property, because the toolbar shows the
        /// derived text.
        /// </summary>
        public int SelectedConsole
        {
            get { return _selectedConsole; }
            set
            {
                _selectedConsole = value;
                OnPropertyChanged(nameof(Info));
            }
        }

        /// <summary>
        /// Selection count over total, e.g. "3/8" when three of eight consoles are selected. It is
        /// only accurate after SelectAll or UnselectAll, which are the only places that set
        /// SelectedConsole.
        /// </summary>
        public string Info
        {
            get { return $"{SelectedConsole}/{RemoteConsoleManager.ManagedConsoles.Count}"; }
        }

        /// <summary>
        /// Each read creates a new DelegateCommand bound to DisplayOnlySelectedItem.
        /// </summary>
        public ICommand ZoomCommand => new DelegateCommand(DisplayOnlySelectedItem);

        /// <summary>
        /// In zoom mode, shows only the selected consoles in a grid sized for their count; with
        /// nothing selected the layout stays unchanged. Out of zoom mode, restores the configured
        /// grid and the current page stored in _visibleIp.
        /// </summary>
        private void DisplayOnlySelectedItem()
        {
            if (ZommedMode)
            {
                List<string> zoomedList = new List<string>();
                foreach (var selected in RemoteConsoleManager.ManagedConsoles.Where(console => console.IsSelected)
                    .Select(console => console.IPAddress.ToString()).ToList())
                {
                    zoomedList.Add(selected);
                }

                if (zoomedList.Count > 0)
                {
                    ShowColumnAndRow(zoomedList.Count);
                    MakeListVisible(zoomedList);   
                }

            }
            else
            {
                RowNbr = Configuration.Instance.Rows;
                ColNbr = Configuration.Instance.Columns;
                MakeListVisible(_visibleIp);
            }
        }

        /// <summary>
        /// Picks a grid for the zoomed consoles after rounding an odd count up to even. For
        /// example, 5 becomes 6 and gives 2x3, leaving one empty cell, and 9 becomes 10 and gives
        /// 3x4. Counts above 10 keep the current RowNbr and ColNbr.
        /// </summary>
        private void ShowColumnAndRow(int count)
        {
            if (count == 1)
            {
                RowNbr = 1;
                ColNbr = 1;
                return;
            }
            if (count%2 != 0)
            {
                count++;
            }
            switch (count)
            {
                case 2:
                    this.RowNbr = 1;
                    this.ColNbr = 2;
                    break;
                case 4:
                    this.RowNbr = 2;
                    this.ColNbr = 2;
                    break;
                case 6:
                    this.RowNbr = 2;
                    this.ColNbr = 3;
                    break;
                case 8:
                    this.RowNbr = 2;
                    this.ColNbr = 4;
                    break;
                case 10:
                    this.RowNbr = 3;
                    this.ColNbr = 4;
                    break;
                default:
                    break;
            }
        }
        

        public ICommand NextPageCommand => new DelegateCommand(ShowNextPage);

        public ICommand SelectAllCommand => new DelegateCommand(SelectAll);

        public ICommand UnSelectAllCommand => new DelegateCommand(UnselectAll);

        public DelegateCommand NextPage { get; set; }

        public DelegateCommand ChangeFormat { get; set; }

        public DelegateCommand DisplayConfig { get; private set; }

        public Visibility MenuVisible
        {
            get => _menuVisible;
            set
            {
                _menuVisible = value;
                OnPropertyChanged(nameof(MenuVisible));
            }
        }

        public Visibility InfoVisible
        {
            get => _infoVisible;
            set
            {
                _infoVisible = value;
                OnPropertyChanged(nameof(InfoVisible));
            }
        }

        public Stretch StyleConsole
        {
            get => _styleConsole;
            set
            {
                _styleConsole = value;
                OnPropertyChanged(nameof(StyleConsole));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads Colors.xml from the current working directory. When the file is absent, Colors
        /// stays the empty list created in the constructor, and AddMonitoredRemote then skips
        /// recolouring.
        /// </summary>
        private void LoadColor()
        {
            if(File.Exists("Colors.xml"))
            { 
                XmlSerializer ser = new XmlSerializer(typeof(List<Coloration>)); 

                StreamReader reader = new StreamReader("Colors.xml");
                Colors = ser.Deserialize(reader) as List<Coloration>;
                reader.Close();
            }
        }

        /// <summary>
        /// Formats RGB as "#RRGGBB" and drops alpha; for example R=255, G=128, B=0 gives "#FF8000".
        /// </summary>
        private static string HexConverter(System.Drawing.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Writes to the same relative file that LoadColor reads.
        /// </summary>
        private void SaveColor()
        {
            const string FileName = "Colors.xml"; // Path 

            XmlSerializer ser = new XmlSerializer(typeof(List<Coloration>)); // Create XmlSerializer object of color list type 

            TextWriter writer = new StreamWriter(FileName); // Create textwriter for writing XML 

            ser.Serialize(writer, Colors); // Use serializer object to write data to "Colors.xml" file 

            writer.Close(); // Close textwriter 
        }

        /// <summary>
        /// Queues a check for each selected console and then runs the tasks one after another on
        /// the calling thread; each finishes before the next starts.
        /// </summary>
        private void OnTimer(object sender, ElapsedEventArgs e)
        {
            List<Task> tasks = new List<Task>();

            System.Console.WriteLine("Check if Xts are online");
            foreach (var console in RemoteConsoleManager.ManagedConsoles)
            {
                if (console.IsSelected)
                {
                    tasks.Add(new Task(() => CheckXtIsOnline(console), TaskCreationOptions.LongRunning));
                }
            }
            foreach (var task in tasks)
            {
                task.RunSynchronously(TaskScheduler.Default);
            }
        }

        private void MainWindow_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Reloads the console only when IsAlreadyConnected returns a positive value.
        /// </summary>
        private void CheckXtIsOnline(IRemoteConsoleWpf console)
        {
            if (console.IsAlreadyConnected() > 0)
            {
                console.LoadConsole();
            }
        }

        /// <summary>
        /// Marks the key handled, converts it with KeyboardToLinxConverter and sends it to every
        /// selected console. Unlike the preview handler, it does not drop all-zero codes.
        /// </summary>
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            Log.Debug($"Key  ed -> {e.Key} SystemKey :{e.SystemKey}");
            System.Console.WriteLine(e);

            byte[] lineCode = KeyboardToLinxConverter.KeyEventToConsoleKey(e);
            KeyboardToLinxConverter.SendUp(RemoteConsoleManager.ManagedConsoles.Where(console => console.IsSelected).ToArray(), lineCode);
        }

        /// <summary>
        /// Sets VisibleStatus for every console by whether its IP is in the list.
        /// ListBoxItem.Visibility is bound to VisibleStatus, so collapsed consoles leave no cell in
        /// the UniformGrid. A null or empty list leaves every console unchanged.
        /// </summary>
        private void MakeListVisible(List<string> ipVisibleList)
        {
            if (ipVisibleList != null && ipVisibleList.Count > 0)
            {
                for (int j = 0; j < RemoteConsoleManager.ManagedConsoles.Count; j++)
                {
                    if (ipVisibleList.Contains(RemoteConsoleManager.ManagedConsoles[j].IPAddress.ToString()))
                    {
                        RemoteConsoleManager.ManagedConsoles[j].VisibleStatus = Visibility.Visible;
                        System.Console.WriteLine(RemoteConsoleManager.ManagedConsoles[j].IPAddress + " is Visible");
                    }
                    else
                    {
                        RemoteConsoleManager.ManagedConsoles[j].VisibleStatus = Visibility.Collapsed;
                        System.Console.WriteLine(RemoteConsoleManager.ManagedConsoles[j].IPAddress + " is Collapsed");
                    }
                }
            }
        }

        private void ChangeConsoleDisplayed(List<string> list)
        {
            MakeListVisible(list);
        }

        /// <summary>
        /// Clears both the ListBox and the manager so the two-way IsSelected binding and the
        /// console flags agree. Keyboard focus goes to the ListBox.
        /// </summary>
        private void UnselectAll()
        {
            MyListBox.Focus();
            MyListBox.UnselectAll();
            RemoteConsoleManager.DeselectAll();
            SelectedConsole = 0;
        }

        /// <summary>
        /// Selects everything in both places and sets the counter to the total, for example "8/8".
        /// </summary>
        private void SelectAll()
        {
            MyListBox.Focus();
            MyListBox.SelectAll();
            RemoteConsoleManager.SelectAll();
            SelectedConsole = RemoteConsoleManager.ManagedConsoles.Count;
        }

        private void ShowNextPage(object sender, ExecutedRoutedEventArgs e)
        {
            ShowNextPage();
        }

        private void ShowNextPage()
        {
            NextPageWindows();
        }

        private void MainWindow_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Moves to the next page of IpXTs and updates visibility. Paging never changes the grid
        /// size.
        /// </summary>
        private void NextPageWindows()
        {
            _visibleIp = GetNextElement(IpXTs.ToList());
            ChangeConsoleDisplayed(_visibleIp);
            System.Console.WriteLine("Could be visible ?");
        }

        /// <summary>
        /// Resend the next list by stocking the last Index
        /// </summary>
        /// <param name="completeList">List to create sublist</param>
        /// <returns></returns>
        public List<string> GetNextElement(List<string> completeList)
        {
            List<string> subList = completeList;

            int nbrElement = 0;

            if (completeList.Count >= _maxByPage)
            {
                nbrElement = completeList.Count - _currentIndex;

                if (_currentIndex == completeList.Count)
                {
                    _currentIndex = 0;
                    // A short last page lowered _maxByPage; a new round shows full pages again.
                    _maxByPage = Configuration.Instance.Rows * Configuration.Instance.Columns;
                    nbrElement = _maxByPage;
                }
                else if (nbrElement >= _maxByPage)
                {
                    nbrElement = _maxByPage;
                }
                if (_currentIndex >= completeList.Count)
                {
                    _currentIndex = 0;
                }

                subList = completeList.GetRange(_currentIndex, nbrElement);
                _currentIndex += nbrElement;

                if (subList.Count < _maxByPage)
                {
                    _maxByPage = subList.Count;
                    if (_maxByPage % 2 != 0)
                    {
                        _maxByPage += 1;
                    }
                }
            }
            // Prints the cursor after advancing and the number of items taken, not a start and end
            // position.
            System.Console.WriteLine($"Display element from {_currentIndex} to {nbrElement}");
            return subList;
        }
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Set by the mouse wheel: wheel up zooms in, anything else zooms out.
        /// </summary>
        public bool ZommedMode { get; set; }

        private void NextPageButton_OnClick(object sender, RoutedEventArgs e)
        {
            NextPageWindows();
        }

        private void MyListBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            System.Console.WriteLine(e.Property.Name);
        }

        /// <summary>
        /// Only Print Screen is acted on. With Ctrl alone, the screenshots go by FTP; with no
        /// modifier, they are saved locally; other modifier combinations do nothing. BeginInvoke
        /// defers the work until key handling has finished.
        /// </summary>
        private void MyListBox_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.Key == Key.Snapshot)
            {
                if (System.Windows.Input.Keyboard.Modifiers == ModifierKeys.Control)
                {
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(MakeFtpPrintscreenFromSelectedConsole));
                }
                else if (System.Windows.Input.Keyboard.Modifiers == ModifierKeys.None)
                {
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(GetPrintscreenFromSelectedConsole));
                }
            }
        }

        private void MyListBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void MyListBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

        }

        private void MyListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Saves one screenshot per selected console, in the current PrintScreenType, into a
        /// timestamped folder, then opens that folder through the shell. "hh" is a 12-hour clock
        /// with no AM/PM marker; an existing folder with the same name is reused.
        /// </summary>
        private void GetPrintscreenFromSelectedConsole()
        {
            var selectedConsole =
                RemoteConsoleManager.ManagedConsoles.Where(console => console.IsSelected).ToArray();
            if (selectedConsole.Length != 0)
            {
                string dateFile = DateTime.Now.ToString("yyyyMMdd_hhmmss");
                if (!Directory.Exists(CustomLog.LogFolder + dateFile))
                {
                    Directory.CreateDirectory(CustomLog.LogFolder + dateFile);
                }
                foreach (var console in selectedConsole)
                {
                    PrintScreen.MakePrintScreen(console, dateFile, this.PrintScreenType);
                }

                Process.Start(CustomLog.LogFolder + dateFile);

            }
        }

        /// <summary>
        /// Creates the same kind of timestamped folder, hands each selected console to the FTP
        /// upload, and then deletes the folder without recursion.
        /// </summary>
        private void MakeFtpPrintscreenFromSelectedConsole()
        {
            var selectedConsole =
                RemoteConsoleManager.ManagedConsoles.Where(console => console.IsSelected).ToArray();
            if (selectedConsole.Length != 0)
            {
                string dateFile = DateTime.Now.ToString("yyyyMMdd_hhmmss");
                if (!Directory.Exists(CustomLog.LogFolder + dateFile))
                {
                    Directory.CreateDirectory(CustomLog.LogFolder + dateFile);
                }
                foreach (var console in selectedConsole)
                {
                    PrintScreen.SendPrintscreenOnftp(console, dateFile);
                }

                System.IO.Directory.Delete(CustomLog.LogFolder + dateFile);

            }
        }

        private void MyListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void MyListBox_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void MyListBox_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void MyListBox_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void MyListBox_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ShowMenuButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (MenuVisible == Visibility.Visible)
            {
                MenuVisible = Visibility.Collapsed;
            }
            else
            {
                MenuVisible = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles the Viewbox stretch: Uniform keeps each console's aspect ratio, and Fill
        /// stretches it to its cell.
        /// </summary>
        private void SizedButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (this.StyleConsole == Stretch.Uniform)
            {
                this.StyleConsole = Stretch.Fill;
            }
            else
            {
                this.StyleConsole = Stretch.Uniform;
            }
        }

        private void AboutButton_OnClick(object sender, RoutedEventArgs e)
        {
            TorbetorAboutBox aboutBox = new TorbetorAboutBox();
            aboutBox.Owner = this;
            aboutBox.ShowDialog();
        }

        private void MainWindow_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                ZommedMode = true;
            }
            else
            {
                ZommedMode = false;
            }

            DisplayOnlySelectedItem();
        }

        /// <summary>
        /// Toggles the info text in the toolbar together with the consoles' own info overlay.
        /// </summary>
        private void ButtonInfoOnClick(object sender, RoutedEventArgs e)
        {
            if (InfoVisible == Visibility.Visible)
            {
                InfoVisible = Visibility.Hidden;
                RemoteConsoleManager.HideInfo();
            }
            else
            {
                InfoVisible = Visibility.Visible;
                RemoteConsoleManager.DisplayInfo(false);
            }
        }

        /// <summary>
        /// Cycles the screenshot format by incrementing the enum. When Jpg is reached it wraps to
        /// Txt, so the cycle relies on Jpg being reached by counting up from Txt.
        /// </summary>
        private void Print_OnClick(object sender, RoutedEventArgs e)
        {
            if (PrintScreenType == PrintType.Jpg)
            {
                PrintScreenType = PrintType.Txt;
            }
            else
            {
                PrintScreenType++;
            }
        }

        private void btnConfig_Click(object sender, RoutedEventArgs e)
        {
            OpenConfigAndRestart();
        }

        /// <summary>
        /// Snapshots the first server, local IP and user before the dialog. The process restarts
        /// only if one of them changed, and first releases the old server's lock held under the old
        /// user name.
        /// </summary>
        private void OpenConfigAndRestart()
        {
            var oldip = this.IpXTs != null ? IpXTs[0] : "";
            var oldLocalIp = Configuration.Instance.LocalIP;
            var oldName = Configuration.Instance.User;

            TorbetorConfiguration Config = new TorbetorConfiguration(InternalMode);
            Config.ShowDialog();

            if (Config.DialogResult == true)
            {
                if (oldip != Configuration.Instance.ServerMonitoredList[0].IpAddress || oldLocalIp != Configuration.Instance.LocalIP || oldName != Configuration.Instance.User)
                {
                    UnlockServerWithUsername(oldip, oldName);
                    RestartWithAutoConnectRequired();
                }
            }
        }

        private void LockServeur(string ipXT)
        {
            userEngine.LockServeur(ipXT);
        }

        /// <summary>
        /// RestartRequired is saved before relaunching, so the new process skips the configuration
        /// dialog (see the constructor check). Restart starts a new instance, and Shutdown ends
        /// this one.
        /// </summary>
        private void RestartWithAutoConnectRequired()
        {
            Configuration.Instance.RestartRequired = true;
            Configuration.Instance.Save();
            System.Windows.Forms.Application.Restart();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Applies the state, locks resizing when maximized and allows it when normal, and persists
        /// the state. A minimized request is stored as Maximized, so the next launch never starts
        /// minimized.
        /// </summary>
        private void SetWindowsState(WindowState state)
        {
            WindowState = state;

            if (state == WindowState.Minimized)
                state = WindowState.Maximized;

            // Tests the window's actual WindowState, which for a minimized request is Minimized,
            // so ResizeMode is left unchanged in that case.
            if (WindowState == WindowState.Maximized)
                ResizeMode = ResizeMode.NoResize;
            else if (WindowState == WindowState.Normal)
                ResizeMode = ResizeMode.CanResize;

            if (state != WindowState.Minimized)
                Configuration.Instance.DefaultState = state;

            Configuration.Instance.Save();

        }

        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            if (WindowState == WindowState.Normal)
            {
                SetWindowsState(WindowState.Maximized);
            }
            else
            {
                SetWindowsState(WindowState.Normal);
            }
        }

        private void OnMinimizeButtonClick(object sender, RoutedEventArgs e)
        {
            SetWindowsState(WindowState.Minimized);
        }

        private void OnMaximizeRestoreButtonClick(object sender, RoutedEventArgs e)
        {
            if (WindowState == WindowState.Maximized)
            {
                SetWindowsState(WindowState.Normal);
            }
            else
            {
                SetWindowsState(WindowState.Maximized);
            }
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            CloseXtViewer();
        }

        private void RefreshMaximizeRestoreButton()
        {
            if (WindowState == WindowState.Maximized)
            {
                maximizeButton.Visibility = Visibility.Collapsed;
                restoreButton.Visibility = Visibility.Visible;
            }
            else
            {
                maximizeButton.Visibility = Visibility.Visible;
                restoreButton.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Keeps the maximize and restore buttons in step with any state change, including changes
        /// made by SetWindowsState.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            RefreshMaximizeRestoreButton();
        }

        /// <summary>
        /// A double-click on the title bar toggles between maximized and normal.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                if (WindowState == WindowState.Maximized)
                {
                    SetWindowsState(WindowState.Normal);
                }
                else
                {
                    SetWindowsState(WindowState.Maximized);
                }
            }
        }

        /// <summary>
        /// Releases the lock of each IpXTs entry, up to the number of managed consoles. Locks owned
        /// by other users stay in place, because UnlockServerWithUsername checks the owner.
        /// </summary>
        private void myWindows_Closed(object sender, EventArgs e)
        {
            Log.Info($"Application closed\n");
            for (int i = 0; i < RemoteConsoleManager.ManagedConsoles.Count; i++)
            {
                UnlockServerWithUsername(IpXTs[i], Configuration.Instance.User);
            }
           
        }

        /// <summary>
        /// As a tunnelling handler on the window, this sees every key before any child control and
        /// marks it handled, so keys never reach the ListBox or the buttons. Codes made only of
        /// zero bytes are not sent to the selected consoles.
        /// </summary>
        private void MainWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            byte[] lineCode = KeyboardToLinxConverter.KeyEventToConsoleKey(e);
            if (!lineCode.All(singleByte => singleByte == 0x00))
            {
                KeyboardToLinxConverter.SendUp(RemoteConsoleManager.ManagedConsoles.Where(console => console.IsSelected).ToArray(), lineCode);
            }
        }

        /// <summary>
        /// Saves on every resize, including maximize; the constructor restores Width and Height
        /// from this value.
        /// </summary>
        private void MainWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Configuration.Instance.WindowsSize = e.NewSize;
            Configuration.Instance.Save();
        }

        /// <summary>
        /// Replaces the static Log with the named logger and attaches the appender. The cast
        /// assumes log4net's default Hierarchy repository.
        /// </summary>
        public void AddAppender(string loggerName, IAppender appender)
        {
            Log = LogManager.GetLogger(loggerName);
            ((Logger)Log.Logger).AddAppender(appender);
        }

    }
}
