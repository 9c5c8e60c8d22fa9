namespace torbetor.services.xnetmonitor
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiscoverStrategy", Namespace="http://Torbetor.Services.XNetMonitor")]
    public enum DiscoverStrategy
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IpAddressRange = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BroadcastDiscovery = 1,
    }
}
