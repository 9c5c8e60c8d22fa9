namespace torbetor.services.xnetmonitor.evsmachine
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "AgentSoftRevStatus", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public enum AgentSoftRevStatus
    {
        [EnumMember()]
        Unknown = 0,
        [EnumMember()]
        OK = 1,
        [EnumMember()]
        NotOK = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "TorbetorPdrtType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public enum TorbetorPdrtType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        SrvXT6U = 1001,
        [EnumMember()]
        SrvXT4U = 1002,
        [EnumMember()]
        SrvXL6U = 1003,
        [EnumMember()]
        SrvXS5U = 1004,
        [EnumMember()]
        SrvXTnano = 1005,
        [EnumMember()]
        SrvXT2Plus = 1006,
        [EnumMember()]
        SrvNeXT = 1007,
        [EnumMember()]
        SrvXT34U = 1008,
        [EnumMember()]
        SrvXT36U = 1009,
        [EnumMember()]
        SrvXS6U = 1010,
        [EnumMember()]
        SrvXSnano = 1011,
        [EnumMember()]
        SrvXS4U = 1012,
        [EnumMember()]
        SrvXS36U = 1013,
        [EnumMember()]
        SrvXS34U = 1014,
        [EnumMember()]
        SrvXT4K = 1015,
        [EnumMember()]
        SrvXS4K = 1016,
        [EnumMember()]
        SrvXTVIA = 1017,
        [EnumMember()]
        SrvXSVia = 1018,
        [EnumMember()]
        SrvXTGO = 1019,
        [EnumMember()]
        GbeGateway = 1201,
        [EnumMember()]
        SrvGX = 1100,
        [EnumMember()]
        IPDirector = 2001,
        [EnumMember()]
        SqlServer = 2002,
        [EnumMember()]
        XedioArchive = 3001,
        [EnumMember()]
        XedioAutoFileImporter = 3002,
        [EnumMember()]
        XedioControlCenter = 3003,
        [EnumMember()]
        XedioEncoder = 3004,
        [EnumMember()]
        XedioIngest = 3005,
        [EnumMember()]
        XedioMOSGw = 3006,
        [EnumMember()]
        XedioPlayout = 3007,
        [EnumMember()]
        XedioTaskEngine = 3008,
        [EnumMember()]
        XedioIPDGateway = 3009,
        [EnumMember()]
        XedioLinxListener = 3010,
        [EnumMember()]
        XFile = 4001,
        [EnumMember()]
        XFile2 = 4002,
        [EnumMember()]
        XFile3 = 4003,
        [EnumMember()]
        XTAccess = 5001,
        [EnumMember()]
        AvidPlaybackServer = 5101,
        [EnumMember()]
        XTract = 5201,
        [EnumMember()]
        XTGateway = 5301,
        [EnumMember()]
        XSquare = 5401,
        [EnumMember()]
        XScreen = 6001,
        [EnumMember()]
        MultiCameraReview = 6002,
        [EnumMember()]
        EpsioFx = 6003,
        [EnumMember()]
        EpsioZoom = 6004,
        [EnumMember()]
        EpsioPaint = 6005,
        [EnumMember()]
        San = 7001,
        [EnumMember()]
        CCastAgent = 8001,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "TorbetorPrdtState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public enum TorbetorPrdtState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Running = 2,
        [EnumMember()]
        InMaintenance = 3,
        [EnumMember()]
        Faulty = 4,
        [EnumMember()]
        Disabled = 5,
        [EnumMember()]
        Initializing = 6,
        [EnumMember()]
        Resetting = 7,
        [EnumMember()]
        Halted = 8,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "LocalIpTrapConfigStatus", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public enum LocalIpTrapConfigStatus
    {
        [EnumMember()]
        Unknown = 0,
        [EnumMember()]
        OK = 1,
        [EnumMember()]
        NotInService = 2,
        [EnumMember()]
        NotPresent = 3,
        [EnumMember()]
        NoFreeEntry = 4,
        [EnumMember()]
        NotReady = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "TrapTargetOperation", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public enum TrapTargetOperation
    {
        [EnumMember()]
        Add = 0,
        [EnumMember()]
        Remove = 1,
    }
}
