namespace torbetor.services.xnetmonitor.host {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SYSTEM_AUX_STATE", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public struct SYSTEM_AUX_STATE : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private DRIVE[] DriveTable_OField;
        
        private INTERFACE[] InterfaceTable_OField;
        
        private PROCESS[] ProcessTable_OField;
        
        private PROCESSOR[] ProcessorTable_OField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DRIVE[] DriveTable_O {
            get {
                return this.DriveTable_OField;
            }
            set {
                this.DriveTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public INTERFACE[] InterfaceTable_O {
            get {
                return this.InterfaceTable_OField;
            }
            set {
                this.InterfaceTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PROCESS[] ProcessTable_O {
            get {
                return this.ProcessTable_OField;
            }
            set {
                this.ProcessTable_OField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PROCESSOR[] ProcessorTable_O {
            get {
                return this.ProcessorTable_OField;
            }
            set {
                this.ProcessorTable_OField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SYSTEM", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public struct SYSTEM : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Date_sField;
        
        private string Desc_sField;
        
        private string IpAddress_sField;
        
        private MgmtState MgmtState_eField;
        
        private string Name_sField;
        
        private string UpTime_sField;
        
        private System.TimeSpan lastUpdateElapsedTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Date_s {
            get {
                return this.Date_sField;
            }
            set {
                this.Date_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc_s {
            get {
                return this.Desc_sField;
            }
            set {
                this.Desc_sField = value;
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
        public MgmtState MgmtState_e {
            get {
                return this.MgmtState_eField;
            }
            set {
                this.MgmtState_eField = value;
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
        public string UpTime_s {
            get {
                return this.UpTime_sField;
            }
            set {
                this.UpTime_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan lastUpdateElapsedTime {
            get {
                return this.lastUpdateElapsedTimeField;
            }
            set {
                this.lastUpdateElapsedTimeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRIVE", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public struct DRIVE : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Descr_sField;
        
        private uint TotalCapacity_U32Field;
        
        private StrType Type_eField;
        
        private uint UsedCapacity_U32Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public uint TotalCapacity_U32 {
            get {
                return this.TotalCapacity_U32Field;
            }
            set {
                this.TotalCapacity_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StrType Type_e {
            get {
                return this.Type_eField;
            }
            set {
                this.Type_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint UsedCapacity_U32 {
            get {
                return this.UsedCapacity_U32Field;
            }
            set {
                this.UsedCapacity_U32Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="INTERFACE", Namespace="http://Torbetor.Services.XNetMonitor.Host")]
    public struct INTERFACE : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Descr_sField;
        
        private uint InOctets_U32Field;
        
        private string IpAddress_sField;
        
        private uint Mtu_U32Field;
        
        private string NetMask_sField;
        
        private IfOperStatus OperStatus_eField;
        
        private uint OutOctest_U32Field;
        
        private string PhysAddress_sField;
        
        private string Speed_sField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public uint InOctets_U32 {
            get {
                return this.InOctets_U32Field;
            }
            set {
                this.InOctets_U32Field = value;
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
        public uint Mtu_U32 {
            get {
                return this.Mtu_U32Field;
            }
            set {
                this.Mtu_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetMask_s {
            get {
                return this.NetMask_sField;
            }
            set {
                this.NetMask_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IfOperStatus OperStatus_e {
            get {
                return this.OperStatus_eField;
            }
            set {
                this.OperStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint OutOctest_U32 {
            get {
                return this.OutOctest_U32Field;
            }
            set {
                this.OutOctest_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysAddress_s {
            get {
                return this.PhysAddress_sField;
            }
            set {
                this.PhysAddress_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Speed_s {
            get {
                return this.Speed_sField;
            }
            set {
                this.Speed_sField = value;
            }
        }
    }
}
