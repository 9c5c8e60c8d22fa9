namespace torbetor.services.xnetmonitor
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminServiceAction", Namespace="http://Torbetor.Services.XNetMonitor")]
    public enum AdminServiceAction
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Start = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stop = 0,
    }
}
