namespace torbetor.services.xnetmonitor.evsxserver {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CONFIG", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public struct CONFIG : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CfgMode CfgMode_eField;
        
        private ClipDefCopyMode ClipDefCopyMode_eField;
        
        private TimeSyncCfg TimeSyncCfg_eField;
        
        private uint TimeSyncPeriodField;
        
        private XsrvDualLsmMode XsrvDualLsmMode_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CfgMode CfgMode_e {
            get {
                return this.CfgMode_eField;
            }
            set {
                this.CfgMode_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClipDefCopyMode ClipDefCopyMode_e {
            get {
                return this.ClipDefCopyMode_eField;
            }
            set {
                this.ClipDefCopyMode_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeSyncCfg TimeSyncCfg_e {
            get {
                return this.TimeSyncCfg_eField;
            }
            set {
                this.TimeSyncCfg_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint TimeSyncPeriod {
            get {
                return this.TimeSyncPeriodField;
            }
            set {
                this.TimeSyncPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XsrvDualLsmMode XsrvDualLsmMode_e {
            get {
                return this.XsrvDualLsmMode_eField;
            }
            set {
                this.XsrvDualLsmMode_eField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="XNET", Namespace="http://Torbetor.Services.XNetMonitor.TorbetorXServer")]
    public struct XNET : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private NbLocalClipState NbLocalClipState_eField;
        
        private ClipEdit XNetClipEdit_eField;
        
        private XNetConState XNetConState_eField;
        
        private DbState XNetDbState_eField;
        
        private string XNetName_sField;
        
        private uint XNetNbLocalClip_U32Field;
        
        private uint XNetNbNetClip_U32Field;
        
        private uint XNetNumber_U32Field;
        
        private NetSpeed XNetSpeed_eField;
        
        private XNetTrafficState XNetTrafficState_eField;
        
        private NetTypeCfg XNetTypeCfg_eField;
        
        private NetTypeOp XNetTypeOp_eField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NbLocalClipState NbLocalClipState_e {
            get {
                return this.NbLocalClipState_eField;
            }
            set {
                this.NbLocalClipState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClipEdit XNetClipEdit_e {
            get {
                return this.XNetClipEdit_eField;
            }
            set {
                this.XNetClipEdit_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XNetConState XNetConState_e {
            get {
                return this.XNetConState_eField;
            }
            set {
                this.XNetConState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DbState XNetDbState_e {
            get {
                return this.XNetDbState_eField;
            }
            set {
                this.XNetDbState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XNetName_s {
            get {
                return this.XNetName_sField;
            }
            set {
                this.XNetName_sField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint XNetNbLocalClip_U32 {
            get {
                return this.XNetNbLocalClip_U32Field;
            }
            set {
                this.XNetNbLocalClip_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint XNetNbNetClip_U32 {
            get {
                return this.XNetNbNetClip_U32Field;
            }
            set {
                this.XNetNbNetClip_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint XNetNumber_U32 {
            get {
                return this.XNetNumber_U32Field;
            }
            set {
                this.XNetNumber_U32Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetSpeed XNetSpeed_e {
            get {
                return this.XNetSpeed_eField;
            }
            set {
                this.XNetSpeed_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XNetTrafficState XNetTrafficState_e {
            get {
                return this.XNetTrafficState_eField;
            }
            set {
                this.XNetTrafficState_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetTypeCfg XNetTypeCfg_e {
            get {
                return this.XNetTypeCfg_eField;
            }
            set {
                this.XNetTypeCfg_eField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetTypeOp XNetTypeOp_e {
            get {
                return this.XNetTypeOp_eField;
            }
            set {
                this.XNetTypeOp_eField = value;
            }
        }
    }
}
