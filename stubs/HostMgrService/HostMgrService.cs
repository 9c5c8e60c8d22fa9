// STAND-IN: a plain replacement for the host-manager (XNetMonitor) service, which is a server that
// monitors other machines and cannot be had here. It implements torbetor's IHostMgr over SOAP 1.1
// (BasicHttpBinding at http://IP:PORT/Services/XNetMonitor/XNetMonitorID) and keeps in memory the
// hosts added, the polling parameters set and the states of its processes (discovery, trap
// configuration, install, log extraction, keyword file upload), answering from them. It polls,
// discovers, installs and extracts nothing: a started process stays started until it is stopped.
// Start: mono HostMgrService.exe [PORT]  (127.0.0.1, default port 8733)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using torbetor.services.xnetmonitor;
using torbetor.services.xnetmonitor.evsmachine;
using torbetor.services.xnetmonitor.evsserver;
using torbetor.services.xnetmonitor.host;

namespace HostMgrService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class HostMgrService : IHostMgr
    {
        private readonly Dictionary<string, Host> _hosts = new Dictionary<string, Host>();
        private readonly HashSet<string> _notificationClients = new HashSet<string>();
        private POLLING_PARAM _params = new POLLING_PARAM
        {
            ICMPTimeOutInMilliSec_U32 = 1000, SNMPPollingPeriodInSec_U32 = 10, SNMPTimeOutInMilliSec_U32 = 1000,
        };
        private MonitoringStatus _status = MonitoringStatus.Started;
        private DiscoverState _discover = new DiscoverState { status = DiscoverStatus.Stopped, description = "" };
        private TrapConfigProcessState _trapConfig = new TrapConfigProcessState
        {
            status = TrapConfigProcessStatus.Stopped, description = "", trapConfigStateTable = new TrapConfigState[0],
        };
        private XSrvInstallProcessState _install = new XSrvInstallProcessState
        {
            errorStatus = ErrorStatus.Success, processStatus = XSrvInstallProcessStatus.Stopped, statusDescr = "",
            serverStatusTable = new XSrvInstallStatus[0],
        };
        private XSrvLogExtractionProcessState _logExtraction = new XSrvLogExtractionProcessState
        {
            errorStatus = ErrorStatus.Success, processStatus = XSrvLogExtractionProcessStatus.Stopped, status = "",
        };
        private XSrvKwdUploadProcessState _kwdUpload = new XSrvKwdUploadProcessState
        {
            errorStatus_e = ErrorStatus.Success, status = XSrvKwdUploadProcessStatus.Stopped, status_s = "",
        };

        /// <summary>Hosts the service on ip:port until the host is closed.</summary>
        public static ServiceHost Open(string ip, int port)
        {
            var host = new ServiceHost(new HostMgrService(), new Uri($"http://{ip}:{port}/Services/XNetMonitor"));
            host.AddServiceEndpoint(typeof(IHostMgr), new BasicHttpBinding(), "XNetMonitorID");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            using (Open("127.0.0.1", port))
            {
                Console.WriteLine($"Host-manager stand-in on http://127.0.0.1:{port}/Services/XNetMonitor/XNetMonitorID; Enter stops it.");
                Console.ReadLine();
            }
        }

        private bool IsManaged(string ip) => ip != null && _hosts.ContainsKey(ip);

        private bool AreManaged(string[] ips) => ips != null && ips.Length > 0 && ips.All(IsManaged);

        public ErrorStatus AddNotificationClient(string _Client)
        {
            return _notificationClients.Add(_Client) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public ErrorStatus RemoveNotificationClient(string _Client)
        {
            return _notificationClients.Remove(_Client) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public ErrorStatus AddHost(string _ipAddress)
        {
            if (!IPAddress.TryParse(_ipAddress, out _))
                return ErrorStatus.BadArgument;
            if (IsManaged(_ipAddress))
                return ErrorStatus.HostAlreadyManaged;
            _hosts[_ipAddress] = new Host
            {
                System_X = new SYSTEM
                {
                    IpAddress_s = _ipAddress, Name_s = _ipAddress, Desc_s = "", UpTime_s = "",
                    Date_s = DateTime.Now.ToString("s"), MgmtState_e = MgmtState.Unknown,
                },
                SystemAuxState_X = new SYSTEM_AUX_STATE
                {
                    DriveTable_O = new DRIVE[0], InterfaceTable_O = new INTERFACE[0],
                    ProcessTable_O = new PROCESS[0], ProcessorTable_O = new PROCESSOR[0],
                },
            };
            return ErrorStatus.Success;
        }

        public ErrorStatus RemoveHost(string _ipAddress)
        {
            return _ipAddress != null && _hosts.Remove(_ipAddress) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public MonitoringConfig GetConfig()
        {
            return new MonitoringConfig { IpAddressTable_O = _hosts.Keys.ToArray(), PollingParams_X = _params };
        }

        public ErrorStatus SetParam(ParamId _paramId, string _paramValue)
        {
            if (!uint.TryParse(_paramValue, out uint value))
                return ErrorStatus.BadArgument;
            switch (_paramId)
            {
                case ParamId.PollingPeriodInSec: _params.SNMPPollingPeriodInSec_U32 = value; break;
                case ParamId.SNMPTimeOutinMSec: _params.SNMPTimeOutInMilliSec_U32 = value; break;
                case ParamId.ICMPTimeOutinMSec: _params.ICMPTimeOutInMilliSec_U32 = value; break;
                case ParamId.NumberOfClipTreshold: _params.localClipTreshold_U32 = value; break;
                case ParamId.RemCapThresholdInPercentage: _params.remCapTreshold_U32 = value; break;
                default: return ErrorStatus.BadArgument;
            }
            return ErrorStatus.Success;
        }

        public Host GetHostDescription(string _ipAddress)
        {
            return IsManaged(_ipAddress) ? _hosts[_ipAddress] : null;
        }

        public ErrorStatus AdminService(AdminServiceAction _Action)
        {
            _status = _Action == AdminServiceAction.Start ? MonitoringStatus.Started : MonitoringStatus.Stopped;
            return ErrorStatus.Success;
        }

        public MonitoringInfo GetMonitoringInfo()
        {
            return new MonitoringInfo
            {
                description = "host-manager stand-in", version = "stand-in", status = _status,
                globalTrapCfgStatus = GlobalTrapConfigStatus.Unknown, trapStatus = TrapStatus.Unknown,
            };
        }

        public ErrorStatus RefreshHost(string _hostId)
        {
            return IsManaged(_hostId) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public ErrorStatus StartDiscover(DiscoverStrategy _strategy, string _startIpAddress, string _stopIpAddress)
        {
            if (_discover.status != DiscoverStatus.Stopped)
                return ErrorStatus.DiscoveryAlreadyRunning;
            if (_strategy == DiscoverStrategy.IpAddressRange)
            {
                if (!IPAddress.TryParse(_startIpAddress, out IPAddress start))
                    return ErrorStatus.InvalidStartIpAddress;
                if (!IPAddress.TryParse(_stopIpAddress, out IPAddress stop))
                    return ErrorStatus.InvalidStopIpAddress;
                if (string.CompareOrdinal(Hex(start), Hex(stop)) > 0)
                    return ErrorStatus.InvalidIpAddressRange;
            }
            _discover = new DiscoverState { status = DiscoverStatus.Started, description = $"{_strategy} {_startIpAddress} - {_stopIpAddress}" };
            return ErrorStatus.Success;
        }

        private static string Hex(IPAddress address) => BitConverter.ToString(address.GetAddressBytes());

        public ErrorStatus StopDiscover()
        {
            _discover = new DiscoverState { status = DiscoverStatus.Stopped, description = _discover.description, progress = _discover.progress };
            return ErrorStatus.Success;
        }

        public DiscoverState GetDiscoverState()
        {
            return _discover;
        }

        public ErrorStatus StartTrapConfigProcess(TrapTargetOperation _trapTargetOperation, string _ipAdress)
        {
            if (_trapConfig.status != TrapConfigProcessStatus.Stopped)
                return ErrorStatus.ProcessAlreadyRunning;
            if (!IPAddress.TryParse(_ipAdress, out _))
                return ErrorStatus.BadArgument;
            _trapConfig = new TrapConfigProcessState
            {
                status = TrapConfigProcessStatus.Started, description = $"{_trapTargetOperation} {_ipAdress}",
                trapConfigStateTable = _hosts.Keys.Select(ip => new TrapConfigState
                {
                    hostIpAddress = ip, status = LocalIpTrapConfigStatus.Unknown, trapTable = new string[0],
                }).ToArray(),
            };
            return ErrorStatus.Success;
        }

        public ErrorStatus StopTrapConfigProcess()
        {
            _trapConfig.status = TrapConfigProcessStatus.Stopped;
            return ErrorStatus.Success;
        }

        public TrapConfigProcessState GetTrapConfigProcessState()
        {
            return _trapConfig;
        }

        public ErrorStatus ConfigureTrapTarget(string _hostId, string _ipAddress, TrapTargetOperation _operation_e)
        {
            return IsManaged(_hostId) && IPAddress.TryParse(_ipAddress, out _) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public string[] GetAvailableVersions()
        {
            return new string[0];
        }

        public ErrorStatus StartInstall(string _version, string[] _hostIds)
        {
            if (_install.processStatus == XSrvInstallProcessStatus.Started)
                return ErrorStatus.ProcessAlreadyRunning;
            if (string.IsNullOrEmpty(_version) || !AreManaged(_hostIds))
                return ErrorStatus.BadArgument;
            InstallCheckState Unchecked() => new InstallCheckState { status = InstallCheckStatus.Unknown, statusDescr = "" };
            _install = new XSrvInstallProcessState
            {
                errorStatus = ErrorStatus.Success, processStatus = XSrvInstallProcessStatus.Started, statusDescr = $"install {_version}",
                serverStatusTable = _hostIds.Select(ip => new XSrvInstallStatus
                {
                    ipAddress = ip, version = _version,
                    diskFreeSpace = Unchecked(), installedVersions = Unchecked(), progressState = Unchecked(),
                }).ToArray(),
            };
            return ErrorStatus.Success;
        }

        public XSrvInstallProcessState GetInstallProcessState()
        {
            return _install;
        }

        public ErrorStatus AdminInstall(InstallUserAction _userAction)
        {
            if (_install.processStatus != XSrvInstallProcessStatus.Started)
                return ErrorStatus.BadArgument;
            if (_userAction == InstallUserAction.Abort)
            {
                _install.processStatus = XSrvInstallProcessStatus.Interrupted;
                _install.errorStatus = ErrorStatus.ProcessCancelledByUser;
            }
            return ErrorStatus.Success;
        }

        public ErrorStatus RemoveInstalledVersions(string _hostId, string[] _versions)
        {
            return IsManaged(_hostId) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public ErrorStatus StartLogExtraction(string _hostId, bool _TemperatureInCelsius)
        {
            if (_logExtraction.processStatus == XSrvLogExtractionProcessStatus.Started)
                return ErrorStatus.ProcessAlreadyRunning;
            if (!IsManaged(_hostId))
                return ErrorStatus.BadArgument;
            _logExtraction = new XSrvLogExtractionProcessState
            {
                errorStatus = ErrorStatus.Success, processStatus = XSrvLogExtractionProcessStatus.Started,
                ipAddress = _hostId, serverName = _hosts[_hostId].System_X.Name_s, status = "started",
            };
            return ErrorStatus.Success;
        }

        public ErrorStatus AbortLogExtraction()
        {
            _logExtraction.processStatus = XSrvLogExtractionProcessStatus.Stopped;
            _logExtraction.errorStatus = ErrorStatus.LogExtractionProcessStoppedByUser;
            _logExtraction.status = "stopped by user";
            return ErrorStatus.Success;
        }

        public XSrvLogExtractionProcessState GetLogExtractionState()
        {
            return _logExtraction;
        }

        public ErrorStatus StartKwdFileUpload(string _kwdFileName, string[] _hostIds)
        {
            if (_kwdUpload.status == XSrvKwdUploadProcessStatus.Started)
                return ErrorStatus.ProcessAlreadyRunning;
            if (string.IsNullOrEmpty(_kwdFileName) || !AreManaged(_hostIds))
                return ErrorStatus.BadArgument;
            _kwdUpload = new XSrvKwdUploadProcessState
            {
                errorStatus_e = ErrorStatus.Success, status = XSrvKwdUploadProcessStatus.Started,
                serverName_s = string.Join(",", _hostIds), status_s = $"upload {_kwdFileName}",
            };
            return ErrorStatus.Success;
        }

        public XSrvKwdUploadProcessState GetKwdFileUploadProcessState()
        {
            return _kwdUpload;
        }

        public ErrorStatus AbortKwdFileUpload()
        {
            _kwdUpload.status = XSrvKwdUploadProcessStatus.Stopped;
            _kwdUpload.errorStatus_e = ErrorStatus.ProcessCancelledByUser;
            return ErrorStatus.Success;
        }

        public ErrorStatus RemoveKwdFiles(string _hostId, string[] _kwdFiles)
        {
            return IsManaged(_hostId) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public ErrorStatus StartLsmRemoteCheck(string _hostId)
        {
            return IsManaged(_hostId) ? ErrorStatus.Success : ErrorStatus.BadArgument;
        }

        public XSrvLsmRemoteConfig GetLsmRemoteConfig(string _hostId)
        {
            return new XSrvLsmRemoteConfig
            {
                errorStatus = IsManaged(_hostId) ? ErrorStatus.Success : ErrorStatus.BadArgument,
                lsmRemoteTable = new LSM_REMOTE[0],
            };
        }
    }
}
