namespace torbetor.services.xnetmonitor
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorStatus", Namespace="http://Torbetor.Services.XNetMonitor")]
    public enum ErrorStatus
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadArgument = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ICMPError = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnhandledError = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostAlreadyManaged = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiscoveryAlreadyRunning = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidStartIpAddress = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidStopIpAddress = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidIpAddressRange = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadHostType = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpTimeOut = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpError = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpTrapTargetNoFreeEntry = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpObjectNotAvailable = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpInstalledVersionNotRemoved = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadAgentVersion = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEnoughtFreeDiskSpace = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        tooManyVersions = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VersionUploadError = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogExtractionProcessStoppedByUser = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogExtractionError = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogExtractionCompressionError = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KwdFileUploadError = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessAlreadyRunning = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LsmRemoteNotSupported = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MulticamNotRunning = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerIsInFaultyState = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessCancelledByUser = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileNotFound = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TorbetorAgentNotReady = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEnoughMemory = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhysicalMemoryWarning = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SnmpRequestPending = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOsVersion = 34,
    }
}
