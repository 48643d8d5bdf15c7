namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LifecycleEventType", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal enum LifecycleEventType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Production = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceEntry = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceExit = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActionIn = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActionOut = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LifecycleEventContextType", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal enum LifecycleEventContextType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkTask = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialContextType", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal enum SerialContextType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustOrderLine = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_PartType", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal enum SOH_PartType : int {
    }
}
