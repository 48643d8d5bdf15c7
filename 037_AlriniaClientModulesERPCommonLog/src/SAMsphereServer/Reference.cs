namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceError", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
    internal partial class ServiceError : object {
        
        private ServiceErrorDetail[] ErrorDetailsField;
        
        private string ServiceNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ServiceErrorDetail[] ErrorDetails {
            get {
                return this.ErrorDetailsField;
            }
            set {
                this.ErrorDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ServiceName {
            get {
                return this.ServiceNameField;
            }
            set {
                this.ServiceNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/Alrinia.ServiceInterface")]
    internal partial class ServiceErrorDetail : object {
        
        private string ExClassField;
        
        private string ExMessageField;
        
        private string ExSourceField;
        
        private string ExStacktraceField;
        
        private int TypField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExClass {
            get {
                return this.ExClassField;
            }
            set {
                this.ExClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExMessage {
            get {
                return this.ExMessageField;
            }
            set {
                this.ExMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExSource {
            get {
                return this.ExSourceField;
            }
            set {
                this.ExSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExStacktrace {
            get {
                return this.ExStacktraceField;
            }
            set {
                this.ExStacktraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Typ {
            get {
                return this.TypField;
            }
            set {
                this.TypField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADM_ServerIFS", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ADM_ServerIFS : object {
        
        private string BaseURLField;
        
        private string DescriptionField;
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string BaseURL {
            get {
                return this.BaseURLField;
            }
            set {
                this.BaseURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADM_OrderCacheEntry", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ADM_OrderCacheEntry : object {
        
        private string DescriptionField;
        
        private string OrderNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                this.OrderNumberField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_HostInformation", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ACO_HostInformation : object {
        
        private int DomainIdField;
        
        private string DomainNameField;
        
        private string LogicalHostNameField;
        
        private string PhysicalHostNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string LogicalHostName {
            get {
                return this.LogicalHostNameField;
            }
            set {
                this.LogicalHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PhysicalHostName {
            get {
                return this.PhysicalHostNameField;
            }
            set {
                this.PhysicalHostNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_DomainInformation", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ACO_DomainInformation : object {
        
        private int DomainIdField;
        
        private string DomainNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_ApplicationConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ACO_ApplicationConfiguration : object {
        
        private int DomainIdField;
        
        private string DomainNameField;
        
        private bool ErrorDomainMissingField;
        
        private string LogicalHostNameField;
        
        private ACO_ApplicationParameter[] ParameterListField;
        
        private string PhysicalHostNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ErrorDomainMissing {
            get {
                return this.ErrorDomainMissingField;
            }
            set {
                this.ErrorDomainMissingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string LogicalHostName {
            get {
                return this.LogicalHostNameField;
            }
            set {
                this.LogicalHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ACO_ApplicationParameter[] ParameterList {
            get {
                return this.ParameterListField;
            }
            set {
                this.ParameterListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PhysicalHostName {
            get {
                return this.PhysicalHostNameField;
            }
            set {
                this.PhysicalHostNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_ApplicationParameter", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class ACO_ApplicationParameter : object {
        
        private string NameField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_User", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class AUR_User : object {
        
        private string FirstNameField;
        
        private int IdField;
        
        private string IfaxLoginField;
        
        private string LastNameField;
        
        private AUR_Right[] RightsField;
        
        private string WindowsLoginField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string IfaxLogin {
            get {
                return this.IfaxLoginField;
            }
            set {
                this.IfaxLoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal AUR_Right[] Rights {
            get {
                return this.RightsField;
            }
            set {
                this.RightsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WindowsLogin {
            get {
                return this.WindowsLoginField;
            }
            set {
                this.WindowsLoginField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_Right", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class AUR_Right : object {
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_EncryptionResult", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class AUR_EncryptionResult : object {
        
        private string SaltField;
        
        private string SaltedPasswordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Salt {
            get {
                return this.SaltField;
            }
            set {
                this.SaltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SaltedPassword {
            get {
                return this.SaltedPasswordField;
            }
            set {
                this.SaltedPasswordField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_LagerDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class DEL_LagerDescription : object {
        
        private string DescriptionField;
        
        private string IdField;
        
        private string SiteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_LadelisteKopf", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class DEL_LadelisteKopf : object {
        
        private System.Nullable<System.DateTime> DatumAuslieferungPlanField;
        
        private long IdField;
        
        private string KommentarField;
        
        private string KommentarAAField;
        
        private string NameField;
        
        private int PackstueckeGeliefertField;
        
        private int PackstueckeGesamtField;
        
        private string SpeditionField;
        
        private DEL_LadelisteStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> DatumAuslieferungPlan {
            get {
                return this.DatumAuslieferungPlanField;
            }
            set {
                this.DatumAuslieferungPlanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                this.KommentarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string KommentarAA {
            get {
                return this.KommentarAAField;
            }
            set {
                this.KommentarAAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int PackstueckeGeliefert {
            get {
                return this.PackstueckeGeliefertField;
            }
            set {
                this.PackstueckeGeliefertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int PackstueckeGesamt {
            get {
                return this.PackstueckeGesamtField;
            }
            set {
                this.PackstueckeGesamtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Spedition {
            get {
                return this.SpeditionField;
            }
            set {
                this.SpeditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal DEL_LadelisteStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_Ladeliste", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class DEL_Ladeliste : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf KopfField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_Packstueck[] PackstueckListeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_LadelisteKopf Kopf {
            get {
                return this.KopfField;
            }
            set {
                this.KopfField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.DEL_Packstueck[] PackstueckListe {
            get {
                return this.PackstueckListeField;
            }
            set {
                this.PackstueckListeField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DEL_Packstueck", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class DEL_Packstueck : object {
        
        private long IdPackstueckField;
        
        private string LagerPlatzField;
        
        private string LandField;
        
        private System.Nullable<System.DateTime> LieferDatumField;
        
        private string LieferMitarbeiterField;
        
        private DEL_PackstueckLieferStatus LieferStatusField;
        
        private string NameField;
        
        private string Name2Field;
        
        private string OrtField;
        
        private string PLZField;
        
        private string StrasseField;
        
        private string VerpackungField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long IdPackstueck {
            get {
                return this.IdPackstueckField;
            }
            set {
                this.IdPackstueckField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string LagerPlatz {
            get {
                return this.LagerPlatzField;
            }
            set {
                this.LagerPlatzField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Land {
            get {
                return this.LandField;
            }
            set {
                this.LandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> LieferDatum {
            get {
                return this.LieferDatumField;
            }
            set {
                this.LieferDatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string LieferMitarbeiter {
            get {
                return this.LieferMitarbeiterField;
            }
            set {
                this.LieferMitarbeiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal DEL_PackstueckLieferStatus LieferStatus {
            get {
                return this.LieferStatusField;
            }
            set {
                this.LieferStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name2 {
            get {
                return this.Name2Field;
            }
            set {
                this.Name2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ort {
            get {
                return this.OrtField;
            }
            set {
                this.OrtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PLZ {
            get {
                return this.PLZField;
            }
            set {
                this.PLZField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                this.StrasseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Verpackung {
            get {
                return this.VerpackungField;
            }
            set {
                this.VerpackungField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KAN_KanbanCard", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class KAN_KanbanCard : object {
        
        private string BayField;
        
        private string BinField;
        
        private string CardNoField;
        
        private string CardStatusField;
        
        private string CardStatusCodeField;
        
        private string CircuitStatusField;
        
        private string CircuitStatusCodeField;
        
        private string DestinationField;
        
        private string LocationField;
        
        private string PartDescriptionField;
        
        private string PartNoField;
        
        private float QtyPerKanbanField;
        
        private string ReplenishSourceField;
        
        private string ResourceField;
        
        private string RowField;
        
        private string SiteField;
        
        private string TierField;
        
        private string WorkcenterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Bay {
            get {
                return this.BayField;
            }
            set {
                this.BayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Bin {
            get {
                return this.BinField;
            }
            set {
                this.BinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CardNo {
            get {
                return this.CardNoField;
            }
            set {
                this.CardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CardStatus {
            get {
                return this.CardStatusField;
            }
            set {
                this.CardStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CardStatusCode {
            get {
                return this.CardStatusCodeField;
            }
            set {
                this.CardStatusCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CircuitStatus {
            get {
                return this.CircuitStatusField;
            }
            set {
                this.CircuitStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CircuitStatusCode {
            get {
                return this.CircuitStatusCodeField;
            }
            set {
                this.CircuitStatusCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Destination {
            get {
                return this.DestinationField;
            }
            set {
                this.DestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Location {
            get {
                return this.LocationField;
            }
            set {
                this.LocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDescription {
            get {
                return this.PartDescriptionField;
            }
            set {
                this.PartDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNo {
            get {
                return this.PartNoField;
            }
            set {
                this.PartNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal float QtyPerKanban {
            get {
                return this.QtyPerKanbanField;
            }
            set {
                this.QtyPerKanbanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ReplenishSource {
            get {
                return this.ReplenishSourceField;
            }
            set {
                this.ReplenishSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Resource {
            get {
                return this.ResourceField;
            }
            set {
                this.ResourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Row {
            get {
                return this.RowField;
            }
            set {
                this.RowField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Tier {
            get {
                return this.TierField;
            }
            set {
                this.TierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Workcenter {
            get {
                return this.WorkcenterField;
            }
            set {
                this.WorkcenterField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_Addressblock", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MAC_Addressblock : object {
        
        private string AddressPoolIdField;
        
        private int BlockLengthField;
        
        private long StartAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string AddressPoolId {
            get {
                return this.AddressPoolIdField;
            }
            set {
                this.AddressPoolIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int BlockLength {
            get {
                return this.BlockLengthField;
            }
            set {
                this.BlockLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long StartAddress {
            get {
                return this.StartAddressField;
            }
            set {
                this.StartAddressField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_ServiceInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MAC_ServiceInfo : object {
        
        private MAC_AddressAllocation[] AllocationHistoryField;
        
        private MAC_AddressPool[] PoolsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MAC_AddressAllocation[] AllocationHistory {
            get {
                return this.AllocationHistoryField;
            }
            set {
                this.AllocationHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MAC_AddressPool[] Pools {
            get {
                return this.PoolsField;
            }
            set {
                this.PoolsField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_AddressAllocation", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MAC_AddressAllocation : object {
        
        private uint BlockLengthField;
        
        private string PoolIdField;
        
        private long StartAddressField;
        
        private System.DateTime TimestampField;
        
        private string UsernameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal uint BlockLength {
            get {
                return this.BlockLengthField;
            }
            set {
                this.BlockLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PoolId {
            get {
                return this.PoolIdField;
            }
            set {
                this.PoolIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long StartAddress {
            get {
                return this.StartAddressField;
            }
            set {
                this.StartAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_AddressPool", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MAC_AddressPool : object {
        
        private long ActualValueField;
        
        private string DescriptionField;
        
        private long EndValueField;
        
        private string IdField;
        
        private string ModifiedByField;
        
        private System.DateTime ModifiedDateField;
        
        private long StartValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long ActualValue {
            get {
                return this.ActualValueField;
            }
            set {
                this.ActualValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long EndValue {
            get {
                return this.EndValueField;
            }
            set {
                this.EndValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                this.ModifiedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime ModifiedDate {
            get {
                return this.ModifiedDateField;
            }
            set {
                this.ModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long StartValue {
            get {
                return this.StartValueField;
            }
            set {
                this.StartValueField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MANU_WorkplaceDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MANU_WorkplaceDescription : object {
        
        private string IFSWorkplaceNoField;
        
        private bool ScanPreselectField;
        
        private bool SerialPickerField;
        
        private string SiteField;
        
        private string WorkplaceDescriptionField;
        
        private string WorkplaceNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string IFSWorkplaceNo {
            get {
                return this.IFSWorkplaceNoField;
            }
            set {
                this.IFSWorkplaceNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ScanPreselect {
            get {
                return this.ScanPreselectField;
            }
            set {
                this.ScanPreselectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool SerialPicker {
            get {
                return this.SerialPickerField;
            }
            set {
                this.SerialPickerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceDescription {
            get {
                return this.WorkplaceDescriptionField;
            }
            set {
                this.WorkplaceDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceName {
            get {
                return this.WorkplaceNameField;
            }
            set {
                this.WorkplaceNameField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MANU_PickSerialResult", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class MANU_PickSerialResult : object {
        
        private string PartNumberField;
        
        private int QuantityPickedField;
        
        private int QuantityTotalField;
        
        private string SerialNumberField;
        
        private string ShopOrderNoField;
        
        private string ShopOrderReleaseNoField;
        
        private string ShopOrderSequenceNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNumber {
            get {
                return this.PartNumberField;
            }
            set {
                this.PartNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int QuantityPicked {
            get {
                return this.QuantityPickedField;
            }
            set {
                this.QuantityPickedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int QuantityTotal {
            get {
                return this.QuantityTotalField;
            }
            set {
                this.QuantityTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderNo {
            get {
                return this.ShopOrderNoField;
            }
            set {
                this.ShopOrderNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderReleaseNo {
            get {
                return this.ShopOrderReleaseNoField;
            }
            set {
                this.ShopOrderReleaseNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderSequenceNo {
            get {
                return this.ShopOrderSequenceNoField;
            }
            set {
                this.ShopOrderSequenceNoField = value;
            }
        }
    }
}
