namespace torbetor.services.xnetmonitor {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XSrvKwdUploadProcessState", Namespace="http://Torbetor.Services.XNetMonitor")]
    public class XSrvKwdUploadProcessState : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ErrorStatus errorStatus_eField;
        
        private int percentComplete_iField;
        
        private string serverName_sField;
        
        private XSrvKwdUploadProcessStatus statusField;
        
        private string status_sField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorStatus errorStatus_e {
            get {
                return this.errorStatus_eField;
            }
            set {
                this.errorStatus_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int percentComplete_i {
            get {
                return this.percentComplete_iField;
            }
            set {
                this.percentComplete_iField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serverName_s {
            get {
                return this.serverName_sField;
            }
            set {
                this.serverName_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XSrvKwdUploadProcessStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string status_s {
            get {
                return this.status_sField;
            }
            set {
                this.status_sField = value;
            }
        }
    }
}
