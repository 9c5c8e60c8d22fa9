/*
 * Keeps one process-wide set of server sessions, keyed by the text form of each server's IP
 * address, and sends every query and clip operation to the session for that address. Callers get
 * the manager through GetInstance. On first use it is built from the local IPv4 address and the
 * auto-reconnect settings in the application config. Connection status events from EventNotifier
 * update each session's state. A disconnected session is dropped, unless auto-reconnect is on, in
 * which case a timer reopens it. All access to the session dictionary locks on that dictionary,
 * and queries and clip calls only go through once a session reports Synchronized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Configuration;
using System.Timers;
using NLog;

using Newtonsoft.Json;

using Torbetor.MulticamGateway.Dto;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Thrown when a session exists for the requested server but has not reached the Synchronized
    /// state.
    /// </summary>
    [Serializable]
    public class ResourceNotAvailableException : MulticamGatewayException
    {
        public ResourceNotAvailableException()
        {
        }

        public ResourceNotAvailableException(string message)
            : base(message)
        {
        }

        public ResourceNotAvailableException(string message, Exception inner)
            : base(message, inner)
        {
        }

        // GetObjectData is needed for serialization
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        // Le constructeur protégé est utilisé pour la désérialisation
        protected ResourceNotAvailableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Thrown when no session is registered for the requested address, or when a serial number
    /// matches no session or more than one.
    /// </summary>
    [Serializable]
    public class ResourceNotFoundException : MulticamGatewayException
    {
        public ResourceNotFoundException()
        {
        }

        public ResourceNotFoundException(string message)
            : base(message)
        {
        }

        public ResourceNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        // GetObjectData is needed for serialization
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        // Le constructeur protégé est utilisé pour la désérialisation
        protected ResourceNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    public class ServerManager : IDisposable
    {
        const string _serverNotFoundMsg = "Server not found: ";
        const string _serverNotAvailableMsg = "Server not available: ";

        bool _disposed;
        
        /// <summary>
        /// Maps address.ToString() to its session, so every lookup, including the address string
        /// carried by status events, must use that same text form. The dictionary is also the lock
        /// object for every read and write of it.
        /// </summary>
        Dictionary<string, ServerSession> _servers;

        static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created only when AutoReconnect is true; otherwise it stays null, which Dispose checks
        /// for.
        /// </summary>
        Timer _autoReconnectionTimer;

        static readonly object _instanceLock;
        static ServerManager _instance;

        static ServerManager()
        {
            _instanceLock = new object();
        }

        #region Initialization

        /// <summary>
        /// The default reconnect interval is 60 * 1000 = 60,000 ms.
        /// </summary>
        internal ServerManager(IPAddress localIpAddress, bool autoReconnect)
            : this(localIpAddress, autoReconnect, 60 * 1000)
        {
        }

        /// <summary>
        /// The core is initialized with the local address before callbacks are registered. The
        /// status handler is subscribed only after the dictionary exists, so incoming events can
        /// look sessions up.
        /// </summary>
        internal ServerManager(IPAddress localIpAddress, bool autoReconnect, int autoReconnectInterval)
        {
            InitializeAutoreconnection(autoReconnect, autoReconnectInterval);

            MulticamGatewayCore.Initialize(localIpAddress);

            // Connect to callbacks events
            EventNotifier.RegisterCallbacks();

            _servers = new Dictionary<String, ServerSession>();

            EventNotifier.ConnectionStatusEvent += OnConnectionStatusEvent;
        }

        /// <summary>
        /// Both values are stored even when auto-reconnect is off, so the properties always report
        /// the configured settings.
        /// </summary>
        void InitializeAutoreconnection(bool autoReconnect, int autoReconnectInterval)
        {
            AutoReconnect = autoReconnect;
            AutoReconnectInterval = autoReconnectInterval;
            Logger.Info($"ServerManager: AutoReconnect: {autoReconnect}, AutoReconnectInterval (msec): {autoReconnectInterval}");

            if (!AutoReconnect)
                return;

            InitializeReconnectionTimer();
        }

        void InitializeReconnectionTimer()
        {
            // Interval is in milliseconds. A System.Timers.Timer raises Elapsed repeatedly on
            // thread-pool threads, so the handler runs alongside caller threads and must take the
            // dictionary lock.
            _autoReconnectionTimer = new Timer() {Interval = AutoReconnectInterval};
            _autoReconnectionTimer.Elapsed += OnAutoReconnectionTimer;
            _autoReconnectionTimer.Start();
        }

        internal int Count
        {
            get { return _servers.Count; }
        }

        public bool AutoReconnect { get; private set; }
        public int AutoReconnectInterval { get; private set; }

        #endregion

        #region Singleton implementation
        /// <summary>
        /// Builds the instance lazily under the lock. If InitInstance returns false, this throws
        /// and the instance stays null, so a later call tries again.
        /// </summary>
        public static ServerManager GetInstance()
        {
            lock (_instanceLock)
            {
                if (_instance == null)
                {
                    if (!InitInstance())
                       throw new MulticamGatewayException("Failed to initialize ServerManager, is network available?");
                }
            }

            return _instance;
        }

        static void SetInstance(ServerManager manager)
        {
            lock (_instanceLock)
            {
                _instance = manager;
            }
        }

        /// <summary>
        /// Returns false only when no local address is found; otherwise it always builds a manager
        /// and returns true.
        /// </summary>
        public static bool InitInstance()
        {
            var localIpAddress = GetLocalIpAddress();

            if (localIpAddress == null)
                return false;

            return InitInstance(localIpAddress);
        }

        /// <summary>
        /// Each call builds a new manager and stores it as the instance.
        /// </summary>
        public static bool InitInstance(IPAddress localIpAddress)
        {
            bool autoReconnect;
            // A missing or unparseable setting turns auto-reconnect off.
            if (!bool.TryParse(ConfigurationManager.AppSettings["MulticamGateway_AutoReconnect"], out autoReconnect))
                autoReconnect = false;

            int autoReconnectInterval;
            // The setting is in seconds. A missing or invalid value gives 60, and values below 30
            // are raised to 30. For example, "45" becomes 45,000 ms, "10" becomes 30,000 ms, and
            // no setting gives 60,000 ms.
            if (!int.TryParse(ConfigurationManager.AppSettings["MulticamGateway_AutoReconnectInterval"], out autoReconnectInterval))
                autoReconnectInterval = 60;
            else if (autoReconnectInterval < 30)
                autoReconnectInterval = 30;

            SetInstance(new ServerManager(localIpAddress, autoReconnect, autoReconnectInterval * 1000));

            return true;
        }

        /// <summary> Releases the unmanaged resources used by the ServerManager class instance.</summary>
        public static void DisposeInstance()
        {
            // Clears the instance after disposal so the next GetInstance builds a fresh manager.
            lock (_instanceLock)
            {
                if (_instance != null)
                {
                    _instance.Dispose();
                }

                _instance = null;
            }
        }

        #endregion

        #region IMulticamGateway implementation

        public string DiscoverServers()
        {
            return MulticamGatewayCore.DiscoverServers();
        }

        /// <summary>
        /// A second connect to an address already present is ignored, even if the options differ.
        /// Creating the session opens it at once, and its state then advances through status
        /// events.
        /// </summary>
        public void ConnectToServer(IPAddress address, ConnectionOptions options)
        {
            lock (_servers)
            {
                // Already connected?
                var key = address.ToString();
                if (_servers.ContainsKey(key))
                    return;

                var server = new ServerSession(address, options);
                _servers.Add(key, server);
                Logger.Info($"Connecting to server: {server.MtpcAddress}");
            }
        }

        public void ConnectToServers(IEnumerable<IPAddress> ipAddresses, ConnectionOptions connectOptions)
        {
            foreach (var address in ipAddresses)
            {
                ConnectToServer(address, connectOptions);
            }
        }

        /// <summary>
        /// Addresses with no session are ignored. Otherwise the session is removed and disposed.
        /// </summary>
        public void DisconnectFromServer(IPAddress address)
        {
            lock (_servers)
            {
                var key = address.ToString();
                if (!_servers.ContainsKey(key))
                    return;

                RemoveServerSession(key);
            }
        }

        public void DisconnectFromServers(IEnumerable<IPAddress> ipAddresses)
        {
            foreach (var address in ipAddresses)
            {
                DisconnectFromServer(address);
            }
        }

        /// <summary>
        /// Each session is disposed and the dictionary is then emptied. Status events wait on the
        /// lock until this finishes.
        /// </summary>
        public void DisconnectAllServers()
        {
            lock (_servers)
            {
                foreach (var server in _servers)
                {
                    server.Value.Dispose();
                }

                _servers.Clear();
            }
        }

        /// <summary>
        /// The lock is held for the whole core call. Queries and clip operations on all servers
        /// therefore run one at a time, and status events and reconnect snapshots wait for them.
        /// </summary>
        public string GetVisibleServers(IPAddress ipAddress)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).GetVisibleServers();
            }
        }

        /// <summary>
        /// Matches on the serial number recorded at synchronization. Zero or several matches throw
        /// ResourceNotFoundException. A single match that is not Synchronized throws
        /// ResourceNotAvailableException.
        /// </summary>
        public IPAddress GetServerAddress(int serialNumber)
        {
            lock (_servers)
            {
                var servers = _servers.Where(x => x.Value.SerialNumber == serialNumber).Select(x => x.Value);
                if (servers.Count() == 1)
                {
                    var session = servers.Single();
                    if (session.ConnectStatus != ConnectionStatus.Synchronized)
                        throw new ResourceNotAvailableException(_serverNotAvailableMsg + serialNumber);

                    return session.MtpcAddress;
                }
                else
                {
                    throw new ResourceNotFoundException(_serverNotFoundMsg + serialNumber);
                }
            }
        }

        public string GetServerTimecodeLtc(IPAddress ipAddress)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).GetServerTimecodeLtc();
            }
        }

        public string GetRecorderCollection(IPAddress ipAddress)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).GetRecorderCollection();
            }
        }

        public string GetRecordingRangeCollection(IPAddress ipAddress, int recorderNumber, bool usrTc)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).GetRecordingRangeCollection(recorderNumber, usrTc);
            }
        }

        public long UpdateClip(IPAddress ipAddress, string clipJs, string updatedClipJs)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).UpdateClip(clipJs, updatedClipJs);
            }
        }

        /// <summary>
        /// This and the other ClipDto overloads serialize their arguments with Json.NET's default
        /// settings, then call the string overload, which takes the lock.
        /// </summary>
        public long UpdateClip(IPAddress ipAddress, ClipDto clip, ClipDto updatedClip)
        {
            return UpdateClip(ipAddress, JsonConvert.SerializeObject(clip), JsonConvert.SerializeObject(updatedClip));
        }

        public long CreateClip(IPAddress ipAddress, string sourceClipJs, string newClipJs)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).CreateClip(sourceClipJs, newClipJs);
            }
        }

        public long CreateClip(IPAddress ipAddress, ClipDto sourceClip, ClipDto newClip)
        {
            return CreateClip(ipAddress, JsonConvert.SerializeObject(sourceClip), JsonConvert.SerializeObject(newClip));
        }

        public long DeleteClip(IPAddress ipAddress, string clipJs, bool forceDelete)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).DeleteClip(clipJs, forceDelete);
            }
        }

        public long DeleteClip(IPAddress ipAddress, ClipDto clip, bool forceDelete)
        {
            return DeleteClip(ipAddress, JsonConvert.SerializeObject(clip), forceDelete);
        }

        public long CopyClip(IPAddress ipAddress, string sourceClipJs, string newClipJs, CopyMode copyMode)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).CopyClip(sourceClipJs, newClipJs, copyMode);
            }
        }

        public long CopyClip(IPAddress ipAddress, ClipDto sourceClip, ClipDto newClip, CopyMode copyMode)
        {
            return CopyClip(ipAddress, JsonConvert.SerializeObject(sourceClip), JsonConvert.SerializeObject(newClip), copyMode);
        }

        public long MoveClip(IPAddress ipAddress, string sourceClipJs, string newClipJs)
        {
            lock (_servers)
            {
                return GetSynchronizedSession(ipAddress).MoveClip(sourceClipJs, newClipJs);
            }
        }

        public long MoveClip(IPAddress ipAddress, ClipDto sourceClip, ClipDto newClip)
        {
            return MoveClip(ipAddress, JsonConvert.SerializeObject(sourceClip), JsonConvert.SerializeObject(newClip));
        }

        #endregion

        /// <summary>
        /// The finalizer path leaves the timer, event subscription and sessions alone and only
        /// terminates the core.
        /// </summary>
        ~ServerManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only from Dispose(). The timer is disposed first so no further
        /// reconnect ticks are scheduled. The status handler is then unsubscribed and the sessions
        /// are closed. The core is terminated on both paths, and _disposed makes repeated calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                if (_autoReconnectionTimer != null)
                    _autoReconnectionTimer.Dispose();

                EventNotifier.ConnectionStatusEvent -= OnConnectionStatusEvent;
                DisconnectAllServers();
            }

            MulticamGatewayCore.Terminate();
            _disposed = true;
        }

        /// <summary>
        /// Returns null when no network is available, which InitInstance turns into false. A
        /// LocalIpAddress setting takes priority and is parsed directly. Otherwise the first IPv4
        /// address of the host name is used, or null if there is none.
        /// </summary>
        static IPAddress GetLocalIpAddress()
        {
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                return null;

            var localIpAddress = ConfigurationManager.AppSettings["LocalIpAddress"];
            if (localIpAddress != null)
                return IPAddress.Parse(localIpAddress);

            var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            return hostEntry.AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);
        }

        /// <summary>
        /// The caller must already hold the lock on _servers. A missing key throws
        /// ResourceNotFoundException; a session present but not Synchronized throws
        /// ResourceNotAvailableException. Both messages carry the address string.
        /// </summary>
        internal ServerSession GetSynchronizedSession(IPAddress ipAddress)
        {
            var key = ipAddress.ToString();
            if (!_servers.ContainsKey(key))
                throw new ResourceNotFoundException(_serverNotFoundMsg + key);

            var session = _servers[ipAddress.ToString()];
            if (session.ConnectStatus != ConnectionStatus.Synchronized)
                throw new ResourceNotAvailableException(_serverNotAvailableMsg + key);

            return session;
        }

        /// <summary>
        /// The caller must hold the lock and the key must exist, since the indexer throws
        /// otherwise. The entry is removed before disposal so it can no longer be looked up.
        /// </summary>
        void RemoveServerSession(String key)
        {
            var server = _servers[key];
            _servers.Remove(key);
            server.Dispose();
        }

        /// <summary>
        /// Events for addresses not in the dictionary, such as sessions already removed, are
        /// ignored. The status is copied onto the session before the switch, so by the Synchronized
        /// case its serial and SDTI numbers are already set. On Disconnected without
        /// auto-reconnect, the session is removed and disposed. With auto-reconnect it stays in
        /// place for the timer.
        /// </summary>
        void OnConnectionStatusEvent(object sender, ConnectionStatusEventArgs e)
        {
            lock (_servers)
            {
                var key = e.Server.MtpcIpAddress;
                if (!_servers.ContainsKey(key))
                    return;

                var server = _servers[e.Server.MtpcIpAddress];
                server.UpdateConnectionStatus(e);

                switch(e.ConnectStatus)
                {
                    case ConnectionStatus.Disconnected:
                        Logger.Warn($"Disconnected server: {server.MtpcAddress}");
                        if (!AutoReconnect)
                            RemoveServerSession(key);
                        break;
                    case ConnectionStatus.Synchronized:
                        Logger.Info($"Synchronized server: {server.MtpcAddress}");
                        break;
                }
            }
        }

        /// <summary>
        /// Snapshots the Disconnected sessions under the lock, then reconnects them outside it so
        /// slow opens don't block other callers. Connect moves each session to Connecting, so later
        /// ticks skip it unless another Disconnected event arrives or the open failed.
        /// </summary>
        void OnAutoReconnectionTimer(object sender, ElapsedEventArgs e)
        {
            ServerSession[] servers;

            lock (_servers)
            {
                servers = _servers.Where(x => x.Value.ConnectStatus == ConnectionStatus.Disconnected).Select(x => x.Value).ToArray();
            }

            foreach (var server in servers)
            {
                Logger.Info(String.Format("Reconnecting to server: {0}", server.MtpcAddress));
                server.Connect();
            }
        }
    }
}
