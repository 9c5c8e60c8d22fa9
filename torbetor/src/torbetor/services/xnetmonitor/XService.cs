namespace torbetor.services.xnetmonitor
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "InstallUserAction", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum InstallUserAction
    {
        [EnumMember()]
        Abort = 0,
        [EnumMember()]
        Retry = 1,
        [EnumMember()]
        Skip = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "MonitoringStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum MonitoringStatus
    {
        [EnumMember()]
        Stopped = 0,
        [EnumMember()]
        Started = 1,
        [EnumMember()]
        StopPending = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "ParamId", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum ParamId
    {
        [EnumMember()]
        PollingPeriodInSec = 0,
        [EnumMember()]
        SNMPTimeOutinMSec = 1,
        [EnumMember()]
        ICMPTimeOutinMSec = 2,
        [EnumMember()]
        NumberOfClipTreshold = 3,
        [EnumMember()]
        RemCapThresholdInPercentage = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "TrapConfigProcessStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum TrapConfigProcessStatus
    {
        [EnumMember()]
        Stopped = 0,
        [EnumMember()]
        Started = 1,
        [EnumMember()]
        StopPending = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "TrapStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum TrapStatus
    {
        [EnumMember()]
        Unknown = 0,
        [EnumMember()]
        OK = 1,
        [EnumMember()]
        NotOK = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "XSrvInstallProcessStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum XSrvInstallProcessStatus
    {
        [EnumMember()]
        Stopped = 0,
        [EnumMember()]
        Started = 1,
        [EnumMember()]
        StopPending = 2,
        [EnumMember()]
        Interrupted = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "XSrvKwdUploadProcessStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum XSrvKwdUploadProcessStatus
    {
        [EnumMember()]
        Stopped = 0,
        [EnumMember()]
        Started = 1,
        [EnumMember()]
        StopPending = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "XSrvLogExtractionProcessStatus", Namespace = "http://Torbetor.Services.XNetMonitor")]
    public enum XSrvLogExtractionProcessStatus
    {
        [EnumMember()]
        Stopped = 0,
        [EnumMember()]
        Started = 1,
        [EnumMember()]
        StopPending = 2,
    }
}
