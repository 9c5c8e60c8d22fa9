namespace torbetor.services.xnetmonitor.evsserver {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CONTROLLER", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct CONTROLLER : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private uint ConNumber_U32Field;
        
        private ControllerConType ConType_eField;
        
        private ControllerState State_eField;
        
        private ControllerType Type_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint ConNumber_U32 {
            get {
                return this.ConNumber_U32Field;
            }
            set {
                this.ConNumber_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerConType ConType_e {
            get {
                return this.ConType_eField;
            }
            set {
                this.ConType_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerState State_e {
            get {
                return this.State_eField;
            }
            set {
                this.State_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType Type_e {
            get {
                return this.Type_eField;
            }
            set {
                this.Type_eField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AVSignal", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct AVSignal : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Alias_sField;
        
        private SignalState State_eField;
        
        private SignalType Type_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Alias_s {
            get {
                return this.Alias_sField;
            }
            set {
                this.Alias_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SignalState State_e {
            get {
                return this.State_eField;
            }
            set {
                this.State_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SignalType Type_e {
            get {
                return this.Type_eField;
            }
            set {
                this.Type_eField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RAID", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct RAID : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Name_sField;
        
        private uint RaidIndex_U32Field;
        
        private uint ReadFailed_U32Field;
        
        private uint ReadRetry_U32Field;
        
        private uint RebuildProgress_U32Field;
        
        private RaidStatus Status_eField;
        
        private uint WriteFailed_U32Field;
        
        private uint WriteRetry_U32Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name_s {
            get {
                return this.Name_sField;
            }
            set {
                this.Name_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RaidIndex_U32 {
            get {
                return this.RaidIndex_U32Field;
            }
            set {
                this.RaidIndex_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint ReadFailed_U32 {
            get {
                return this.ReadFailed_U32Field;
            }
            set {
                this.ReadFailed_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint ReadRetry_U32 {
            get {
                return this.ReadRetry_U32Field;
            }
            set {
                this.ReadRetry_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RebuildProgress_U32 {
            get {
                return this.RebuildProgress_U32Field;
            }
            set {
                this.RebuildProgress_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RaidStatus Status_e {
            get {
                return this.Status_eField;
            }
            set {
                this.Status_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint WriteFailed_U32 {
            get {
                return this.WriteFailed_U32Field;
            }
            set {
                this.WriteFailed_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint WriteRetry_U32 {
            get {
                return this.WriteRetry_U32Field;
            }
            set {
                this.WriteRetry_U32Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DISK", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct DISK : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int Capacity_iField;
        
        private uint EnclIndex_U32Field;
        
        private uint EnclLabel_U32Field;
        
        private string Model_sField;
        
        private string Name_sField;
        
        private uint RaidIndex_U32Field;
        
        private string RevLevel_sField;
        
        private string SerialNumber_sField;
        
        private DskState Status_eField;
        
        private int Temperature_iField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Capacity_i {
            get {
                return this.Capacity_iField;
            }
            set {
                this.Capacity_iField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint EnclIndex_U32 {
            get {
                return this.EnclIndex_U32Field;
            }
            set {
                this.EnclIndex_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint EnclLabel_U32 {
            get {
                return this.EnclLabel_U32Field;
            }
            set {
                this.EnclLabel_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model_s {
            get {
                return this.Model_sField;
            }
            set {
                this.Model_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name_s {
            get {
                return this.Name_sField;
            }
            set {
                this.Name_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint RaidIndex_U32 {
            get {
                return this.RaidIndex_U32Field;
            }
            set {
                this.RaidIndex_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevLevel_s {
            get {
                return this.RevLevel_sField;
            }
            set {
                this.RevLevel_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber_s {
            get {
                return this.SerialNumber_sField;
            }
            set {
                this.SerialNumber_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DskState Status_e {
            get {
                return this.Status_eField;
            }
            set {
                this.Status_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Temperature_i {
            get {
                return this.Temperature_iField;
            }
            set {
                this.Temperature_iField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ENCLOSURE", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct ENCLOSURE : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private uint Fans_U32Field;
        
        private uint Index_U32Field;
        
        private PsuRedundancy RedundantPsu_eField;
        
        private Thermal Thermal_eField;
        
        private StrEnclType Type_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint Fans_U32 {
            get {
                return this.Fans_U32Field;
            }
            set {
                this.Fans_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint Index_U32 {
            get {
                return this.Index_U32Field;
            }
            set {
                this.Index_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PsuRedundancy RedundantPsu_e {
            get {
                return this.RedundantPsu_eField;
            }
            set {
                this.RedundantPsu_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Thermal Thermal_e {
            get {
                return this.Thermal_eField;
            }
            set {
                this.Thermal_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StrEnclType Type_e {
            get {
                return this.Type_eField;
            }
            set {
                this.Type_eField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ETH_CONN", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct ETH_CONN : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DefGateway_sField;
        
        private torbetor.services.xnetmonitor.host.IfOperStatus IfOperStatus_eField;
        
        private string IfPhysAddressField;
        
        private string IpAddress_sField;
        
        private string IpMask_sField;
        
        private EthPhysIfType PhysIfType_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefGateway_s {
            get {
                return this.DefGateway_sField;
            }
            set {
                this.DefGateway_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public torbetor.services.xnetmonitor.host.IfOperStatus IfOperStatus_e {
            get {
                return this.IfOperStatus_eField;
            }
            set {
                this.IfOperStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IfPhysAddress {
            get {
                return this.IfPhysAddressField;
            }
            set {
                this.IfPhysAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IpAddress_s {
            get {
                return this.IpAddress_sField;
            }
            set {
                this.IpAddress_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IpMask_s {
            get {
                return this.IpMask_sField;
            }
            set {
                this.IpMask_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EthPhysIfType PhysIfType_e {
            get {
                return this.PhysIfType_eField;
            }
            set {
                this.PhysIfType_eField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUX_STATE", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorServer")]
    public struct AUX_STATE : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private torbetor.services.xnetmonitor.evsxserver.CODE[] CodeTable_OField;

        private string FacilityName_sField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public torbetor.services.xnetmonitor.evsxserver.CODE[] CodeTable_O {
            get {
                return this.CodeTable_OField;
            }
            set {
                this.CodeTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacilityName_s {
            get {
                return this.FacilityName_sField;
            }
            set {
                this.FacilityName_sField = value;
            }
        }
    }
}
