using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace torbetor.services.xnetmonitor
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "POLLING_PARAM", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public struct POLLING_PARAM : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public uint ICMPTimeOutInMilliSec_U32 { get; set; }

        [DataMember]
        public uint SNMPPollingPeriodInSec_U32 { get; set; }

        [DataMember]
        public uint SNMPTimeOutInMilliSec_U32 { get; set; }

        [DataMember]
        public uint localClipTreshold_U32 { get; set; }

        [DataMember]
        public uint remCapTreshold_U32 { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "MonitoringConfig", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class MonitoringConfig : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string[] IpAddressTable_O { get; set; }

        [DataMember]
        public POLLING_PARAM PollingParams_X { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Host", Namespace = "http://Torbetor.Services.XNetMonitor")]
    [KnownType(typeof(TorbetorMachine))]
    [KnownType(typeof(TorbetorServer))]
    [KnownType(typeof(TorbetorXServer))]
    public class Host : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.host.SYSTEM_AUX_STATE SystemAuxState_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.host.SYSTEM System_X { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TorbetorMachine", Namespace = "http://Torbetor.Services.XNetMonitor")]
    [KnownType(typeof(TorbetorServer))]
    [KnownType(typeof(TorbetorXServer))]
    public class TorbetorMachine : Host
    {
        [DataMember]
        public torbetor.services.xnetmonitor.evsmachine.PRDT_AGENT PrdtAgent_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsmachine.PRDT_GENERAL PrdtGeneral_X { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TorbetorServer", Namespace = "http://Torbetor.Services.XNetMonitor")]
    [KnownType(typeof(TorbetorXServer))]
    public class TorbetorServer : TorbetorMachine
    {
        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.AUDIOVIDEO AudioVideo_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.CONNECTIONS Connections_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.HARDWARE Hardware_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.SRV_SYSTEM SrvSystem_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.STORAGE Storage_X { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TorbetorXServer", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class TorbetorXServer : TorbetorServer
    {
        [DataMember]
        public torbetor.services.xnetmonitor.evsserver.AUX_STATE AuxState_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.CONFIG Config_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.GIG_E GigE_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.KWDFILES KwdFiles_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.SERVER_STATE ServerState_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.VERSIONS Versions_X { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsxserver.XNET XNet_X { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "MonitoringInfo", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class MonitoringInfo : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string description { get; set; }

        [DataMember]
        public GlobalTrapConfigStatus globalTrapCfgStatus { get; set; }

        [DataMember]
        public MonitoringStatus status { get; set; }

        [DataMember]
        public TrapStatus trapStatus { get; set; }

        [DataMember]
        public string version { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "DiscoverState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class DiscoverState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string description { get; set; }

        [DataMember]
        public int progress { get; set; }

        [DataMember]
        public DiscoverStatus status { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TrapConfigProcessState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class TrapConfigProcessState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string description { get; set; }

        [DataMember]
        public int progress { get; set; }

        [DataMember]
        public TrapConfigProcessStatus status { get; set; }

        [DataMember]
        public TrapConfigState[] trapConfigStateTable { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "TrapConfigState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class TrapConfigState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string hostIpAddress { get; set; }

        [DataMember]
        public torbetor.services.xnetmonitor.evsmachine.LocalIpTrapConfigStatus status { get; set; }

        [DataMember]
        public int trapIndex { get; set; }

        [DataMember]
        public string[] trapTable { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "XSrvInstallProcessState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class XSrvInstallProcessState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public ErrorStatus errorStatus { get; set; }

        [DataMember]
        public XSrvInstallProcessStatus processStatus { get; set; }

        [DataMember]
        public int progressPercentage { get; set; }

        [DataMember]
        public XSrvInstallStatus[] serverStatusTable { get; set; }

        [DataMember]
        public string statusDescr { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "XSrvInstallStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class XSrvInstallStatus : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public InstallCheckState diskFreeSpace { get; set; }

        [DataMember]
        public InstallCheckState installedVersions { get; set; }

        [DataMember]
        public string ipAddress { get; set; }

        [DataMember]
        public InstallCheckState progressState { get; set; }

        [DataMember]
        public string version { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "InstallCheckState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class InstallCheckState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public InstallCheckStatus status { get; set; }

        [DataMember]
        public string statusDescr { get; set; }
    }

    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "XSrvLogExtractionProcessState", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public class XSrvLogExtractionProcessState : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public ErrorStatus errorStatus { get; set; }

        [DataMember]
        public string fileName { get; set; }

        [DataMember]
        public string ipAddress { get; set; }

        [DataMember]
        public XSrvLogExtractionProcessStatus processStatus { get; set; }

        [DataMember]
        public int progressPercentage { get; set; }

        [DataMember]
        public string serverName { get; set; }

        [DataMember]
        public string status { get; set; }
    }
}
