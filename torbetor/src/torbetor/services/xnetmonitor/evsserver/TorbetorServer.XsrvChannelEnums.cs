namespace torbetor.services.xnetmonitor.evsserver {
    using System.Runtime.Serialization;

    /// <summary>
    /// Enumeration of possible states for the video system of the daemon
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VideoSystem", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum VideoSystem : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, network or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// PAL video system is in use
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PAL = 3,

        /// <summary>
        /// NTSC video system is in use
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NTSC = 4,
    }

    /// <summary>
    /// Enumeration of possible state for the 3D usage
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvAvChn3DUsage", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum XsrvAvChn3DUsage : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, cnfg program or db.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Channel used in 3D mode
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 2,

        /// <summary>
        /// Channel not used in 3D mode
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 3,
    }

    /// <summary>
    /// Enumeration of possible state for the channel type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvAvChnType", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum XsrvAvChnType : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, cnfg program or db.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// The channel is a player
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Player = 2,

        /// <summary>
        /// The channel is a recorder
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recorder = 3,
    }

    /// <summary>
    /// Enumeration of possible state for the channel wiring
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvAvChnWiringType", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum XsrvAvChnWiringType : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, cnfg program or db.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleLinkSdi = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DualLinkSdi = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DualLinkSdiTorbetor = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeGLevelA = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeGLevelB = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeGLevelBTorbetor = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwelveGLevelBTorbetor = 8,
    }

    /// <summary>
    /// Enumeration of possible state for the slsm type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvAvChnSlsmType", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum XsrvAvChnSlsmType : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, network or more...
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Not applicable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotApplicable = 2,

        /// <summary>
        /// SLSM 2x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm2X = 3,

        /// <summary>
        /// SLSM 3x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm3X = 4,

        /// <summary>
        /// SLSM 4x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm4X = 5,

        /// <summary>
        /// SLSM 6x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm6X = 6,

        /// <summary>
        /// SLSM 10x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm10X = 7,

        /// <summary>
        /// SLSM 8x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm8X = 8,

        /// <summary>
        /// SLSM 16x
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Slsm16X = 9,
    }

    /// <summary>
    /// Enumeration of possible state for the usage of the channel in twin rec
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XsrvAvChnTwinRecUsage", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public enum XsrvAvChnTwinRecUsage : int {

        /// <summary>
        /// Could not retrieve the information, fault in daemon, cnfg program or db.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,

        /// <summary>
        /// Channel used in twin rec mode
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yes = 2,

        /// <summary>
        /// Channel not used in twin rec mode
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No = 3,
    }
    
    public enum XsrvAvChnHDRType
    {
        Unknown = 1,
        None = 2,
        PQ = 3,
        SLog3 = 4,
        VLog = 5,
        HLG = 6
    }
    
    public enum XsrvAvChnColorGamutType
    {
        Unknown = 1,
        Rec709 = 2,
        Rec2020 = 3,
        Rec601 = 4
    }

}
