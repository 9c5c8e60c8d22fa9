namespace torbetor.services.xnetmonitor.evsmachine {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PRDT_GENERAL", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public struct PRDT_GENERAL : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Description_sField;
        
        private TorbetorPdrtType PdrtType_eField;
        
        private TorbetorPrdtState PrdtState_eField;
        
        private string SerialNumber_sField;
        
        private string SoftwareRev_sField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description_s {
            get {
                return this.Description_sField;
            }
            set {
                this.Description_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TorbetorPdrtType PdrtType_e {
            get {
                return this.PdrtType_eField;
            }
            set {
                this.PdrtType_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TorbetorPrdtState PrdtState_e {
            get {
                return this.PrdtState_eField;
            }
            set {
                this.PrdtState_eField = value;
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
        public string SoftwareRev_s {
            get {
                return this.SoftwareRev_sField;
            }
            set {
                this.SoftwareRev_sField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PRDT_AGENT", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorMachine")]
    public struct PRDT_AGENT : System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private AgentSoftRevStatus AgentSoftRevStatus_eField;
        
        private string AgentSoftRev_sField;
        
        private string[] TrapTargetTable_OField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AgentSoftRevStatus AgentSoftRevStatus_e {
            get {
                return this.AgentSoftRevStatus_eField;
            }
            set {
                this.AgentSoftRevStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentSoftRev_s {
            get {
                return this.AgentSoftRev_sField;
            }
            set {
                this.AgentSoftRev_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TrapTargetTable_O {
            get {
                return this.TrapTargetTable_OField;
            }
            set {
                this.TrapTargetTable_OField = value;
            }
        }
    }
}
