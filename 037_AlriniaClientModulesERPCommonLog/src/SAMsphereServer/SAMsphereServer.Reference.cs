namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_LadelisteStatus", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal enum DEL_LadelisteStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bereit = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InAuslieferung = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unterbrochen = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Abgeschlossen = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NichtFreigegeben = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gesperrt = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_PackstueckLieferStatus", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal enum DEL_PackstueckLieferStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offen = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ausgeliefert = 1,
    }
}
