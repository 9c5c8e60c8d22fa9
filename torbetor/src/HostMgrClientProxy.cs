using System;
using System.ServiceModel;
using torbetor.services.xnetmonitor;

[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
public class HostMgrClient : ClientBase<IHostMgr>, IHostMgr
{
    public HostMgrClient()
    { }

    public HostMgrClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    { }

    public HostMgrClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    { }

    public HostMgrClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    { }

    public HostMgrClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    { }

    public ErrorStatus AddNotificationClient(string _Client)
    {
        return base.Channel.AddNotificationClient(_Client);
    }

    public ErrorStatus RemoveNotificationClient(string _Client)
    {
        return base.Channel.RemoveNotificationClient(_Client);
    }
    public ErrorStatus AddHost(string _ipAddress)
    {
        return base.Channel.AddHost(_ipAddress);
    }

    public ErrorStatus RemoveHost(string _ipAddress)
    {
        return base.Channel.RemoveHost(_ipAddress);
    }

    public MonitoringConfig GetConfig()
    {
        return base.Channel.GetConfig();
    }

    public ErrorStatus SetParam(ParamId _paramId, string _paramValue)
    {
        return base.Channel.SetParam(_paramId, _paramValue);
    }

    public Host GetHostDescription(string _ipAddress)
    {
        return base.Channel.GetHostDescription(_ipAddress);
    }

    public ErrorStatus AdminService(AdminServiceAction _Action)
    {
        return base.Channel.AdminService(_Action);
    }

    public MonitoringInfo GetMonitoringInfo()
    {
        return base.Channel.GetMonitoringInfo();
    }

    public ErrorStatus RefreshHost(string _hostId)
    {
        return base.Channel.RefreshHost(_hostId);
    }

    public ErrorStatus StartDiscover(DiscoverStrategy _strategy, string _startIpAddress, string _stopIpAddress)
    {
        return base.Channel.StartDiscover(_strategy, _startIpAddress, _stopIpAddress);
    }

    public ErrorStatus StopDiscover()
    {
        return base.Channel.StopDiscover();
    }

    public DiscoverState GetDiscoverState()
    {
        return base.Channel.GetDiscoverState();
    }

    public ErrorStatus StartTrapConfigProcess(torbetor.services.xnetmonitor.evsmachine.TrapTargetOperation _trapTargetOperation, string _ipAdress)
    {
        return base.Channel.StartTrapConfigProcess(_trapTargetOperation, _ipAdress);
    }

    public ErrorStatus StopTrapConfigProcess()
    {
        return base.Channel.StopTrapConfigProcess();
    }

    public TrapConfigProcessState GetTrapConfigProcessState()
    {
        return base.Channel.GetTrapConfigProcessState();
    }

    public ErrorStatus ConfigureTrapTarget(string _hostId, string _ipAddress, torbetor.services.xnetmonitor.evsmachine.TrapTargetOperation _operation_e)
    {
        return base.Channel.ConfigureTrapTarget(_hostId, _ipAddress, _operation_e);
    }

    public string[] GetAvailableVersions()
    {
        return base.Channel.GetAvailableVersions();
    }

    public ErrorStatus StartInstall(string _version, string[] _hostIds)
    {
        return base.Channel.StartInstall(_version, _hostIds);
    }

    public XSrvInstallProcessState GetInstallProcessState()
    {
        return base.Channel.GetInstallProcessState();
    }

    public ErrorStatus AdminInstall(InstallUserAction _userAction)
    {
        return base.Channel.AdminInstall(_userAction);
    }

    public ErrorStatus RemoveInstalledVersions(string _hostId, string[] _versions)
    {
        return base.Channel.RemoveInstalledVersions(_hostId, _versions);
    }

    public ErrorStatus StartLogExtraction(string _hostId, bool _TemperatureInCelsius)
    {
        return base.Channel.StartLogExtraction(_hostId, _TemperatureInCelsius);
    }

    public ErrorStatus AbortLogExtraction()
    {
        return base.Channel.AbortLogExtraction();
    }

    public XSrvLogExtractionProcessState GetLogExtractionState()
    {
        return base.Channel.GetLogExtractionState();
    }

    public ErrorStatus StartKwdFileUpload(string _kwdFileName, string[] _hostIds)
    {
        return base.Channel.StartKwdFileUpload(_kwdFileName, _hostIds);
    }

    public XSrvKwdUploadProcessState GetKwdFileUploadProcessState()
    {
        return base.Channel.GetKwdFileUploadProcessState();
    }

    public ErrorStatus AbortKwdFileUpload()
    {
        return base.Channel.AbortKwdFileUpload();
    }

    public ErrorStatus RemoveKwdFiles(string _hostId, string[] _kwdFiles)
    {
        return base.Channel.RemoveKwdFiles(_hostId, _kwdFiles);
    }

    public ErrorStatus StartLsmRemoteCheck(string _hostId)
    {
        return base.Channel.StartLsmRemoteCheck(_hostId);
    }

    public XSrvLsmRemoteConfig GetLsmRemoteConfig(string _hostId)
    {
        return base.Channel.GetLsmRemoteConfig(_hostId);
    }
}

public class HostMgrClientResource : IDisposable
{
    private HostMgrClient _client;

    public HostMgrClient Client
    {
        get { return _client; }
    }

    public HostMgrClientResource(HostMgrClient client)
    {
        _client = client;
    }

    public void Dispose()
    {
        if (_client != null && _client.State == CommunicationState.Faulted)
            _client.Abort();
        else if (_client != null)
            _client.Close();
    }

    public static HostMgrClient GetClient(string serviceIP, int servicePort)
    {
        HostMgrClient client = null;

        try
        {

            String baseURL = String.Format("http://{0}:{1}{2}/{3}",
                                           serviceIP,
                                           servicePort,
                                           "/Services/XNetMonitor",
                                           "XNetMonitorID");
            BasicHttpBinding binding = new BasicHttpBinding
            {
                MaxBufferSize = 5242880,
                MaxReceivedMessageSize = 5242880,
                OpenTimeout = TimeSpan.FromSeconds(5),
                SendTimeout = TimeSpan.FromSeconds(5),
                ReceiveTimeout = TimeSpan.FromSeconds(5),
                CloseTimeout = TimeSpan.FromSeconds(5),
            };

            client = new HostMgrClient(binding, new EndpointAddress(baseURL));

        }
        catch (System.InvalidOperationException e)
        {
            throw new Exception("Manager can't connect " + e.Message);
        }
        catch (System.ServiceModel.CommunicationException e)
        {
            throw new Exception(string.Format("Manager exception {0} - {1}", e.Message, e.InnerException?.Message));
        }
        finally
        {
            if (null != client && client.State == CommunicationState.Faulted)
                client = null;
        }

        return client;
    }
}
