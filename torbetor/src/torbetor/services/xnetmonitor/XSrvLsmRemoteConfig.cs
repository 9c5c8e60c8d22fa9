namespace torbetor.services.xnetmonitor {
    using System.Runtime.Serialization;
    using torbetor.services.xnetmonitor.evsserver;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XSrvLsmRemoteConfig", Namespace="http://Torbetor.Services.XNetMonitor")]
    public class XSrvLsmRemoteConfig : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ErrorStatus errorStatusField;
        
        private torbetor.services.xnetmonitor.evsserver.LSM_REMOTE[] lsmRemoteTableField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorStatus errorStatus {
            get {
                return this.errorStatusField;
            }
            set {
                this.errorStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public torbetor.services.xnetmonitor.evsserver.LSM_REMOTE[] lsmRemoteTable {
            get {
                return this.lsmRemoteTableField;
            }
            set {
                this.lsmRemoteTableField = value;
            }
        }
    }
}
