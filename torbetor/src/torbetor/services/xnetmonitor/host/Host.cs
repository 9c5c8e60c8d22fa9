namespace torbetor.services.xnetmonitor.host {
    using System.Runtime.Serialization;

    /// <summary>
    /// Enumeration of possible net interface state
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IfOperStatus", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public enum IfOperStatus : int {

        /// <summary>
        /// Up
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Up = 1,

        /// <summary>
        /// Down
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Down = 2,

        /// <summary>
        /// Testing
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Testing = 3,

        /// <summary>
        /// Unknown
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,

        /// <summary>
        /// NotPresent
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPresent = 6,
    }

    /// <summary>
    /// Enumeration of possible states for the xserver management connection
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MgmtState", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public enum MgmtState : int {

        /// <summary>
        /// Unknown State
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        /// <summary>
        /// ICMP not responding
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ICMPTimeOut = 1,

        /// <summary>
        /// SNMP not responding
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SNMPTimeOut = 2,

        /// <summary>
        /// SNMP error response received
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SNMPError = 3,

        /// <summary>
        /// Incompatible software version under Xserver
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompatibleVersion = 4,

        /// <summary>
        /// All Ok
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 5,
    }

    /// <summary>
    /// Enumeration of possible process state
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessState", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public enum ProcessState : int {

        /// <summary>
        /// Could not retrieve process status
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        /// <summary>
        /// Process is running
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Running = 1,

        /// <summary>
        /// Process is not running
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotRunning = 2,
    }

    /// <summary>
    /// Enumeration of possible types of storage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StrType", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public enum StrType : int {

        /// <summary>
        /// PhysicalMemory
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhysicalMemory = 0,

        /// <summary>
        /// LocalDrive
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalDrive = 2,
    }
}
