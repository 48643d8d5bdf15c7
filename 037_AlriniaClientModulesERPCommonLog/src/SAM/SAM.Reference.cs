namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_ActionState", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum SNR_ActionState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Okay = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotExist = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_ERPAction", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum SNR_ERPAction : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ifax_SetMontagedatum = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ifax_SetLackierdatum = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="STL_Source", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum STL_Source : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Freigabe = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Planung = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Archiv = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FreigabePlanung = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Index = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_RoutenTyp", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum SUP_RoutenTyp : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Einkaufen = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nachfuellen = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_LadelisteStatus", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum VER_LadelisteStatus : int {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_PackstueckLieferStatus", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public enum VER_PackstueckLieferStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offen = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ausgeliefert = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StopType", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public enum StopType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Change = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quality = 2,
    }
}
