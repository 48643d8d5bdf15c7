#pragma warning disable 1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataPoolState", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public enum DataPoolState : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionType", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public enum ActionType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Produktion = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceEingang = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceAusgang = 2,
    }
}
