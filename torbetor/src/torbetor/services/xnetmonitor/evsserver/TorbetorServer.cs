namespace torbetor.services.xnetmonitor.evsserver
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "AvChnCtrlMode", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum AvChnCtrlMode
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        NotApplicable = 2,
        [EnumMember()]
        Primary = 3,
        [EnumMember()]
        Secondary = 4,
        [EnumMember()]
        Parallel = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "AvChnOsdCtrl", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum AvChnOsdCtrl
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        NotApplicable = 2,
        [EnumMember()]
        Main = 3,
        [EnumMember()]
        Secondary = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "AvChnState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum AvChnState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        RecIdle = 2,
        [EnumMember()]
        Recording = 3,
        [EnumMember()]
        Idle = 4,
        [EnumMember()]
        Live = 5,
        [EnumMember()]
        EmptyPlaylist = 6,
        [EnumMember()]
        Cueing = 7,
        [EnumMember()]
        Ready = 8,
        [EnumMember()]
        Playing = 9,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "CapacityStatus", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum CapacityStatus
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        OK = 2,
        [EnumMember()]
        Warning = 3,
        [EnumMember()]
        Full = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "Codec", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum Codec
    {
        [EnumMember()]
        SDMjpegStd = 1,
        [EnumMember()]
        IMX30 = 2,
        [EnumMember()]
        IMX40 = 3,
        [EnumMember()]
        IMX50 = 4,
        [EnumMember()]
        HDMjpegTorbetor = 5,
        [EnumMember()]
        HDMjpegStd = 6,
        [EnumMember()]
        LowResSDMjpeg = 7,
        [EnumMember()]
        AvidDNxHD8bLow = 8,
        [EnumMember()]
        AvidDNxHD8bHigh = 9,
        [EnumMember()]
        AvidDNxHD10bHigh = 10,
        [EnumMember()]
        SDMPEG2Intra = 11,
        [EnumMember()]
        HDMPEG2Intra = 12,
        [EnumMember()]
        HDMJPEG4BandesMSBF = 13,
        [EnumMember()]
        AppleProRes422 = 14,
        [EnumMember()]
        AppleProRes422HQ = 15,
        [EnumMember()]
        AppleProRes422LT = 17,
        [EnumMember()]
        DVCPRO = 21,
        [EnumMember()]
        DVCPRO50 = 22,
        [EnumMember()]
        DVCPROHD = 23,
        [EnumMember()]
        AVCIntra100 = 30,
        [EnumMember()]
        AVCIntra50 = 31,
        [EnumMember()]
        HdXdCam = 32,
        [EnumMember()]
        LowResSDMjpegStd = 33,
        [EnumMember()]
        XAVCIntra100 = 34,
        [EnumMember()]
        XAVCIntra300 = 35,
        [EnumMember()]
        XAVCIntra480 = 36,
        [EnumMember()]
        H264 = 37,
        [EnumMember()]
        AvidDNxHR = 43,
        [EnumMember()]
        AVCUltra = 44,
        [EnumMember()]
        NotApplicable = 199,
        [EnumMember()]
        Unknown = 200,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "ControllerConType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum ControllerConType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        RS422 = 2,
        [EnumMember()]
        RS232 = 3,
        [EnumMember()]
        Ethernet = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "ControllerState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum ControllerState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Defined = 2,
        [EnumMember()]
        Connected = 3,
        [EnumMember()]
        Disconnected = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "ControllerType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum ControllerType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        NoController = 2,
        [EnumMember()]
        TORBETORRemote = 3,
        [EnumMember()]
        AVSP = 4,
        [EnumMember()]
        SonyBVW75 = 5,
        [EnumMember()]
        DD35 = 6,
        [EnumMember()]
        VDCP = 7,
        [EnumMember()]
        Odetics = 8,
        [EnumMember()]
        IPDP = 9,
        [EnumMember()]
        EditRec = 10,
        [EnumMember()]
        OdeticsFK = 11,
        [EnumMember()]
        VDCP_FK = 12,
        [EnumMember()]
        TouchScreen = 13,
        [EnumMember()]
        Hypermotion = 14,
        [EnumMember()]
        VDCPMix = 15,
        [EnumMember()]
        Evertz = 16,
        [EnumMember()]
        LinX = 17,
        [EnumMember()]
        EVSXTnanoRemote = 18,
        [EnumMember()]
        EVSXSenseRemote = 19,
        [EnumMember()]
        NeXT = 20,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "DskState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum DskState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Ok = 2,
        [EnumMember()]
        Disconnected = 3,
        [EnumMember()]
        NotPresent = 4,
        [EnumMember()]
        Spare = 5,
        [EnumMember()]
        NotValid = 6,
        [EnumMember()]
        NotUsed = 7,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "EthPhysIfType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum EthPhysIfType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        NotApplicable = 2,
        [EnumMember()]
        OneGbeH3x = 3,
        [EnumMember()]
        GatewayPc = 4,
        [EnumMember()]
        OneGbeOnTge = 5,
        [EnumMember()]
        TenGbeOnTge = 6,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "FieldCounterState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum FieldCounterState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Normal = 2,
        [EnumMember()]
        Warning = 3,
        [EnumMember()]
        Critical = 4,
        [EnumMember()]
        LimitReached = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "InterlacedMode", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum InterlacedMode
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Interlaced = 2,
        [EnumMember()]
        Progressive = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "LoopRecording", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum LoopRecording
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        On = 2,
        [EnumMember()]
        Off = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "LsmRemoteConnectionType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum LsmRemoteConnectionType
    {
        [EnumMember()]
        RS422 = 0,
        [EnumMember()]
        Ethernet = 1,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "PsuRedundancy", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum PsuRedundancy
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        NoRedundancy = 2,
        [EnumMember()]
        Ok = 3,
        [EnumMember()]
        Psu1Fault = 4,
        [EnumMember()]
        Psu2Fault = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "RaidStatus", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum RaidStatus
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        OK = 2,
        [EnumMember()]
        RebuildInProgress = 3,
        [EnumMember()]
        Degraded = 4,
        [EnumMember()]
        Failed = 5,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "RaidType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum RaidType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Type1 = 2,
        [EnumMember()]
        Type2 = 3,
        [EnumMember()]
        Type3 = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "RecordingMode", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum RecordingMode
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Global = 2,
        [EnumMember()]
        PerChannel = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "SignalState", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum SignalState
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Valid = 2,
        [EnumMember()]
        Corrupted = 3,
        [EnumMember()]
        Missing = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "SignalType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum SignalType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        RefInBlackBurst = 2,
        [EnumMember()]
        RefInTriLevel = 3,
        [EnumMember()]
        LtcIn = 4,
        [EnumMember()]
        VideoIn = 5,
        [EnumMember()]
        AudioEmbedIn = 8,
        [EnumMember()]
        Ptp = 9,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "SrvStrType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum SrvStrType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        ParallelScsi = 2,
        [EnumMember()]
        Sas = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "StrEnclType", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum StrEnclType
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        Internal = 2,
        [EnumMember()]
        InternalBay = 3,
        [EnumMember()]
        External = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "Thermal", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum Thermal
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        TemperatureOk = 2,
        [EnumMember()]
        Rising = 3,
        [EnumMember()]
        Overheating = 4,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "VideoEncodBitDepth", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum VideoEncodBitDepth
    {
        [EnumMember()]
        BitDepthUnknown = 1,
        [EnumMember()]
        BitDepth8Bit = 2,
        [EnumMember()]
        BitDepth10Bit = 3,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name = "VideoStd", Namespace = "http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum VideoStd
    {
        [EnumMember()]
        Unknown = 1,
        [EnumMember()]
        SD525 = 2,
        [EnumMember()]
        SD625 = 3,
        [EnumMember()]
        HD720 = 4,
        [EnumMember()]
        HD1080 = 5,
        [EnumMember()]
        UHD4K = 6,
        [EnumMember()]
        UHD8K = 7,
        [EnumMember()]
        UHD16K = 8,
    }
}
