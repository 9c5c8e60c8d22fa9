namespace torbetor.services.xnetmonitor.evsserver {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUDIOVIDEO", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct AUDIOVIDEO : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CHANNEL[] ChannelTable_OField;
        
        private uint NbAudioChannel_U32Field;
        
        private uint NbInChannel_U32Field;
        
        private uint NbOutChannel_U32Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CHANNEL[] ChannelTable_O {
            get {
                return this.ChannelTable_OField;
            }
            set {
                this.ChannelTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint NbAudioChannel_U32 {
            get {
                return this.NbAudioChannel_U32Field;
            }
            set {
                this.NbAudioChannel_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint NbInChannel_U32 {
            get {
                return this.NbInChannel_U32Field;
            }
            set {
                this.NbInChannel_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint NbOutChannel_U32 {
            get {
                return this.NbOutChannel_U32Field;
            }
            set {
                this.NbOutChannel_U32Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CONNECTIONS", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct CONNECTIONS : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private AVSignal[] AVSignalTable_OField;
        
        private CONTROLLER[] ControllerTable_OField;
        
        private ETH_CONN[] EthConTable_OField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AVSignal[] AVSignalTable_O {
            get {
                return this.AVSignalTable_OField;
            }
            set {
                this.AVSignalTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CONTROLLER[] ControllerTable_O {
            get {
                return this.ControllerTable_OField;
            }
            set {
                this.ControllerTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ETH_CONN[] EthConTable_O {
            get {
                return this.EthConTable_OField;
            }
            set {
                this.EthConTable_OField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SRV_SYSTEM", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct SRV_SYSTEM : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CapacityStatus OsCapacityStatus_eField;
        
        private uint OsRamCap_U32Field;
        
        private uint OsRemainCap_U32Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CapacityStatus OsCapacityStatus_e {
            get {
                return this.OsCapacityStatus_eField;
            }
            set {
                this.OsCapacityStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint OsRamCap_U32 {
            get {
                return this.OsRamCap_U32Field;
            }
            set {
                this.OsRamCap_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint OsRemainCap_U32 {
            get {
                return this.OsRemainCap_U32Field;
            }
            set {
                this.OsRemainCap_U32Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="STORAGE", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct STORAGE : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CapacityStatus CapacityStatus_eField;
        
        private DISK[] DiskTable_OField;
        
        private ENCLOSURE[] EnclosureTable_OField;
        
        private FieldCounterState FieldCounterStatus_eField;
        
        private uint FieldCounter_U32Field;
        
        private LoopRecording LoopRec_eField;
        
        private uint NominalCapacity_U32Field;
        
        private RAID[] RaidTable_OField;
        
        private RaidType RaidType_eField;
        
        private RecordingMode RecordingMode_eField;
        
        private uint RemainingCapacity_U32Field;
        
        private SrvStrType StrType_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CapacityStatus CapacityStatus_e {
            get {
                return this.CapacityStatus_eField;
            }
            set {
                this.CapacityStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DISK[] DiskTable_O {
            get {
                return this.DiskTable_OField;
            }
            set {
                this.DiskTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ENCLOSURE[] EnclosureTable_O {
            get {
                return this.EnclosureTable_OField;
            }
            set {
                this.EnclosureTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldCounterState FieldCounterStatus_e {
            get {
                return this.FieldCounterStatus_eField;
            }
            set {
                this.FieldCounterStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint FieldCounter_U32 {
            get {
                return this.FieldCounter_U32Field;
            }
            set {
                this.FieldCounter_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoopRecording LoopRec_e {
            get {
                return this.LoopRec_eField;
            }
            set {
                this.LoopRec_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint NominalCapacity_U32 {
            get {
                return this.NominalCapacity_U32Field;
            }
            set {
                this.NominalCapacity_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RAID[] RaidTable_O {
            get {
                return this.RaidTable_OField;
            }
            set {
                this.RaidTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RaidType RaidType_e {
            get {
                return this.RaidType_eField;
            }
            set {
                this.RaidType_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecordingMode RecordingMode_e {
            get {
                return this.RecordingMode_eField;
            }
            set {
                this.RecordingMode_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RemainingCapacity_U32 {
            get {
                return this.RemainingCapacity_U32Field;
            }
            set {
                this.RemainingCapacity_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SrvStrType StrType_e {
            get {
                return this.StrType_eField;
            }
            set {
                this.StrType_eField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CHANNEL", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct CHANNEL : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private SignalState AudioEmbedInState_eField;
        
        private XsrvAvChnType ChnType_eField;
        
        private AvChnCtrlMode CtrlMode_eField;
        
        private string Descr_sField;
        
        private InterlacedMode InterlacedMode_eField;
        
        private Codec IntraCodec_eField;
        
        private uint IntraVideoBitRate_U32Field;
        
        private Codec LongGopCodec_eField;
        
        private uint LongGopVideoBitRate_U32Field;
        
        private Codec LowResCodec_eField;
        
        private uint LowResVideoBitRate_U32Field;
        
        private string LtcTimeCode_sField;
        
        private AvChnOsdCtrl OsdCtrl_eField;
        
        private ControllerType PrimaryCtrl_eField;
        
        private uint RecShare_U32Field;
        
        private uint RemCapacityInSeconds_U32Field;
        
        private ControllerType SecondaryCtrl_eField;
        
        private XsrvAvChnSlsmType SlsmType_eField;
        
        private AvChnState State_eField;
        
        private XsrvAvChn3DUsage ThreeDUsage_eField;
        
        private XsrvAvChnTwinRecUsage TwinRecUsage_eField;
        
        private string UserTimeCode_sField;
        
        private VideoEncodBitDepth VideoEncodBitDepth_eField;
        
        private SignalState VideoInState_eField;
        
        private VideoStd VideoStd_eField;
        
        private VideoSystem VideoSystem_eField;
        
        private XsrvAvChnWiringType WiringType_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SignalState AudioEmbedInState_e {
            get {
                return this.AudioEmbedInState_eField;
            }
            set {
                this.AudioEmbedInState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvAvChnType ChnType_e {
            get {
                return this.ChnType_eField;
            }
            set {
                this.ChnType_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AvChnCtrlMode CtrlMode_e {
            get {
                return this.CtrlMode_eField;
            }
            set {
                this.CtrlMode_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descr_s {
            get {
                return this.Descr_sField;
            }
            set {
                this.Descr_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InterlacedMode InterlacedMode_e {
            get {
                return this.InterlacedMode_eField;
            }
            set {
                this.InterlacedMode_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Codec IntraCodec_e {
            get {
                return this.IntraCodec_eField;
            }
            set {
                this.IntraCodec_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint IntraVideoBitRate_U32 {
            get {
                return this.IntraVideoBitRate_U32Field;
            }
            set {
                this.IntraVideoBitRate_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Codec LongGopCodec_e {
            get {
                return this.LongGopCodec_eField;
            }
            set {
                this.LongGopCodec_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint LongGopVideoBitRate_U32 {
            get {
                return this.LongGopVideoBitRate_U32Field;
            }
            set {
                this.LongGopVideoBitRate_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Codec LowResCodec_e {
            get {
                return this.LowResCodec_eField;
            }
            set {
                this.LowResCodec_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint LowResVideoBitRate_U32 {
            get {
                return this.LowResVideoBitRate_U32Field;
            }
            set {
                this.LowResVideoBitRate_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LtcTimeCode_s {
            get {
                return this.LtcTimeCode_sField;
            }
            set {
                this.LtcTimeCode_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AvChnOsdCtrl OsdCtrl_e {
            get {
                return this.OsdCtrl_eField;
            }
            set {
                this.OsdCtrl_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType PrimaryCtrl_e {
            get {
                return this.PrimaryCtrl_eField;
            }
            set {
                this.PrimaryCtrl_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RecShare_U32 {
            get {
                return this.RecShare_U32Field;
            }
            set {
                this.RecShare_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RemCapacityInSeconds_U32 {
            get {
                return this.RemCapacityInSeconds_U32Field;
            }
            set {
                this.RemCapacityInSeconds_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType SecondaryCtrl_e {
            get {
                return this.SecondaryCtrl_eField;
            }
            set {
                this.SecondaryCtrl_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvAvChnSlsmType SlsmType_e {
            get {
                return this.SlsmType_eField;
            }
            set {
                this.SlsmType_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AvChnState State_e {
            get {
                return this.State_eField;
            }
            set {
                this.State_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvAvChn3DUsage ThreeDUsage_e {
            get {
                return this.ThreeDUsage_eField;
            }
            set {
                this.ThreeDUsage_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvAvChnTwinRecUsage TwinRecUsage_e {
            get {
                return this.TwinRecUsage_eField;
            }
            set {
                this.TwinRecUsage_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserTimeCode_s {
            get {
                return this.UserTimeCode_sField;
            }
            set {
                this.UserTimeCode_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoEncodBitDepth VideoEncodBitDepth_e {
            get {
                return this.VideoEncodBitDepth_eField;
            }
            set {
                this.VideoEncodBitDepth_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SignalState VideoInState_e {
            get {
                return this.VideoInState_eField;
            }
            set {
                this.VideoInState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoStd VideoStd_e {
            get {
                return this.VideoStd_eField;
            }
            set {
                this.VideoStd_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoSystem VideoSystem_e {
            get {
                return this.VideoSystem_eField;
            }
            set {
                this.VideoSystem_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvAvChnWiringType WiringType_e {
            get {
                return this.WiringType_eField;
            }
            set {
                this.WiringType_eField = value;
            }
        }
    }
}
