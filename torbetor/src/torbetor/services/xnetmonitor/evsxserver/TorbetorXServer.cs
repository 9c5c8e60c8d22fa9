namespace torbetor.services.xnetmonitor.evsxserver {
    using System.Runtime.Serialization;

    /// <summary>
    /// Enumeration of possible configuration modes for XServer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CfgMode", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum CfgMode : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// MulticamLSM
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MulticamLSM = 2,

        /// <summary>
        /// LsmReplayOnly
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LsmReplayOnly = 3,

        /// <summary>
        /// SportLight
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SportLight = 4,

        /// <summary>
        /// Server
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 5,

        /// <summary>
        /// Spotbox
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Spotbox = 6,

        /// <summary>
        /// VideoDelay
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VideoDelay = 7,

        /// <summary>
        /// TwoChannelVTR
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoChannelVTR = 8,

        /// <summary>
        /// XSense
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XSense = 9,

        /// <summary>
        /// NeXT
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NeXT = 10,

        /// <summary>
        /// Fill and key dual XSense
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FillAndKeyDualXSense = 11,

        /// <summary>
        /// Fill and key dual Spotbox
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FillAndKeyDualSpotbox = 12,
    }

    /// <summary>
    /// Enumeration of possible Config configuration for clip copy
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClipDefCopyMode", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum ClipDefCopyMode : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// SDTI
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sdti = 2,

        /// <summary>
        /// GigE
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GigE = 3,
    }

    /// <summary>
    /// Enumeration of possible Config configuration for Clip Editing
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClipEdit", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum ClipEdit : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Allows Clip Editing
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 2,

        /// <summary>
        /// Does Not Allow Clip Editing
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 3,
    }

    /// <summary>
    /// Enumeration of possible states for the xlat database
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DbState", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum DbState : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// DB is OK
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 2,

        /// <summary>
        /// DB is corrupted
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Corrupted = 3,
    }

    /// <summary>
    /// Enumeration of possible states for the local disk(s)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NbLocalClipState", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum NbLocalClipState : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Free semaphores under the threshold
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 2,

        /// <summary>
        /// Free semaphores above the threshold
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AboveThreshold = 3,

        /// <summary>
        /// No more free semaphores
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 4,
    }

    /// <summary>
    /// Enumeration of possible Config speed settings for XServer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetSpeed", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum NetSpeed : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// OFF
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 2,

        /// <summary>
        /// 540Mbps with relay
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Relay540 = 3,

        /// <summary>
        /// 540Mbps without relay
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRelay540 = 4,

        /// <summary>
        /// 1485Mbps
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRelay1485 = 5,

        /// <summary>
        /// 2970Mbps
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRelay2970 = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRelay6G = 7
    }

    /// <summary>
    /// Enumeration of possible net state for the remote host or remote stripes configuration
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetTypeCfg", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum NetTypeCfg : int {

        /// <summary>
        /// Could not retrieve the information, Config is corrupted or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Client
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Client = 2,

        /// <summary>
        /// Server
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 3,

        /// <summary>
        /// Master
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Master = 4,

        /// <summary>
        /// NotApplicable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 5,
    }

    /// <summary>
    /// Enumeration of possible net state for the remote host or remote stripes operationnal status
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetTypeOp", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum NetTypeOp : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// NotApplicable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 2,

        /// <summary>
        /// Client
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Client = 3,

        /// <summary>
        /// Server
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 4,

        /// <summary>
        /// Master
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Master = 5,
    }

    /// <summary>
    /// Enumeration of possible Config configuration for time synchronization
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeSyncCfg", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum TimeSyncCfg : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Time Synchronized
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 2,

        /// <summary>
        /// Time Not Synchronized
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 3,
    }

    /// <summary>
    /// Enumeration of possible states for the XNet connection.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XNetConState", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum XNetConState : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Not Connected
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnected = 2,

        /// <summary>
        /// Connecting
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connecting = 3,

        /// <summary>
        /// Connected
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 4,

        /// <summary>
        /// Disconnecting
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnecting = 5,

        /// <summary>
        /// Connection Fault
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionFault = 6,

        /// <summary>
        /// not applicable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 7,
    }

    /// <summary>
    /// Enumeration of possible states for the XNet Traffic.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XNetTrafficState", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum XNetTrafficState : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Normal
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 2,

        /// <summary>
        /// Heavy
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Heavy = 3,

        /// <summary>
        /// Corrupted
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Corrupted = 4,

        /// <summary>
        /// The AppState is not a Client.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 5,
    }

    /// <summary>
    /// Enumeration of possible dual lsm modes for XServer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvDualLsmMode", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public enum XsrvDualLsmMode : int {

        /// <summary>
        /// Could not retrieve the information, SNMP not running or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Not applicable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 2,

        /// <summary>
        /// Dual Lsm is enabled
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 3,

        /// <summary>
        /// Dual Lsm is disabled
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 4,
    }

}
