using System.ServiceModel;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://Torbetor.Services.XNetMonitor", ConfigurationName="IHostMgr")]
public interface IHostMgr
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AddNotificationClient", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AddNotificationClientResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AddNotificationClient(string _Client);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveNotificationClient", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveNotificationClientResponse")]
    torbetor.services.xnetmonitor.ErrorStatus RemoveNotificationClient(string _Client);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AddHost", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AddHostResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AddHost(string _ipAddress);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveHost", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveHostResponse")]
    torbetor.services.xnetmonitor.ErrorStatus RemoveHost(string _ipAddress);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetConfig", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetConfigResponse")]
    torbetor.services.xnetmonitor.MonitoringConfig GetConfig();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/SetParam", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/SetParamResponse")]
    torbetor.services.xnetmonitor.ErrorStatus SetParam(torbetor.services.xnetmonitor.ParamId _paramId, string _paramValue);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetHostDescription", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetHostDescriptionResponse")]
    torbetor.services.xnetmonitor.Host GetHostDescription(string _ipAddress);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AdminService", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AdminServiceResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AdminService(torbetor.services.xnetmonitor.AdminServiceAction _Action);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetMonitoringInfo", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetMonitoringInfoResponse")]
    torbetor.services.xnetmonitor.MonitoringInfo GetMonitoringInfo();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/RefreshHost", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/RefreshHostResponse")]
    torbetor.services.xnetmonitor.ErrorStatus RefreshHost(string _hostId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartDiscover", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartDiscoverResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartDiscover(torbetor.services.xnetmonitor.DiscoverStrategy _strategy, string _startIpAddress, string _stopIpAddress);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StopDiscover", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StopDiscoverResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StopDiscover();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetDiscoverState", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetDiscoverStateResponse")]
    torbetor.services.xnetmonitor.DiscoverState GetDiscoverState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartTrapConfigProcess", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartTrapConfigProcessResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartTrapConfigProcess(torbetor.services.xnetmonitor.evsmachine.TrapTargetOperation _trapTargetOperation, string _ipAdress);

    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StopTrapConfigProcess", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StopTrapConfigProcessResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StopTrapConfigProcess();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetTrapConfigProcessState", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetTrapConfigProcessStateResponse")]
    torbetor.services.xnetmonitor.TrapConfigProcessState GetTrapConfigProcessState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/ConfigureTrapTarget", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/ConfigureTrapTargetResponse")]
    torbetor.services.xnetmonitor.ErrorStatus ConfigureTrapTarget(string _hostId, string _ipAddress, torbetor.services.xnetmonitor.evsmachine.TrapTargetOperation _operation_e);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetAvailableVersions", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetAvailableVersionsResponse")]
    string[] GetAvailableVersions();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartInstall", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartInstallResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartInstall(string _version, string[] _hostIds);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetInstallProcessState", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetInstallProcessStateResponse")]
    torbetor.services.xnetmonitor.XSrvInstallProcessState GetInstallProcessState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AdminInstall", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AdminInstallResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AdminInstall(torbetor.services.xnetmonitor.InstallUserAction _userAction);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveInstalledVersions", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveInstalledVersionsResponse")]
    torbetor.services.xnetmonitor.ErrorStatus RemoveInstalledVersions(string _hostId, string[] _versions);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartLogExtraction", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartLogExtractionResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartLogExtraction(string _hostId, bool _TemperatureInCelsius);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AbortLogExtraction", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AbortLogExtractionResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AbortLogExtraction();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetLogExtractionState", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetLogExtractionStateResponse")]
    torbetor.services.xnetmonitor.XSrvLogExtractionProcessState GetLogExtractionState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartKwdFileUpload", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartKwdFileUploadResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartKwdFileUpload(string _kwdFileName, string[] _hostIds);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetKwdFileUploadProcessState", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetKwdFileUploadProcessStateResponse")]
    torbetor.services.xnetmonitor.XSrvKwdUploadProcessState GetKwdFileUploadProcessState();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/AbortKwdFileUpload", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/AbortKwdFileUploadResponse")]
    torbetor.services.xnetmonitor.ErrorStatus AbortKwdFileUpload();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveKwdFiles", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/RemoveKwdFilesResponse")]
    torbetor.services.xnetmonitor.ErrorStatus RemoveKwdFiles(string _hostId, string[] _kwdFiles);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/StartLsmRemoteCheck", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/StartLsmRemoteCheckResponse")]
    torbetor.services.xnetmonitor.ErrorStatus StartLsmRemoteCheck(string _hostId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://Torbetor.Services.XNetMonitor/IHostMgr/GetLsmRemoteConfig", ReplyAction="http://Torbetor.Services.XNetMonitor/IHostMgr/GetLsmRemoteConfigResponse")]
    torbetor.services.xnetmonitor.XSrvLsmRemoteConfig GetLsmRemoteConfig(string _hostId);
}
