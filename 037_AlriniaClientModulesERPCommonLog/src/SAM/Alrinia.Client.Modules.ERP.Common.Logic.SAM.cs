#pragma warning disable 1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_ArtikelInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_ArtikelInfo {

        private string ArtikelBezeichnungField;

        private string ArtikelNrField;

        private int BehaelterBestandField;

        private string BehaelterTypField;

        private string LagerfachField;

        private double MengeProBehaelterField;

        private SUP_Verbrauchsort[] VerbrauchsorteField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelBezeichnung {
            get {
                return this.ArtikelBezeichnungField;
            }
            set {
                this.ArtikelBezeichnungField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelNr {
            get {
                return this.ArtikelNrField;
            }
            set {
                this.ArtikelNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BehaelterBestand {
            get {
                return this.BehaelterBestandField;
            }
            set {
                this.BehaelterBestandField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BehaelterTyp {
            get {
                return this.BehaelterTypField;
            }
            set {
                this.BehaelterTypField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lagerfach {
            get {
                return this.LagerfachField;
            }
            set {
                this.LagerfachField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MengeProBehaelter {
            get {
                return this.MengeProBehaelterField;
            }
            set {
                this.MengeProBehaelterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SUP_Verbrauchsort[] Verbrauchsorte {
            get {
                return this.VerbrauchsorteField;
            }
            set {
                this.VerbrauchsorteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_Verbrauchsort", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_Verbrauchsort {

        private int AnzEinkaeufeField;

        private System.DateTime LetzterEinkaufField;

        private string NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnzEinkaeufe {
            get {
                return this.AnzEinkaeufeField;
            }
            set {
                this.AnzEinkaeufeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LetzterEinkauf {
            get {
                return this.LetzterEinkaufField;
            }
            set {
                this.LetzterEinkaufField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_LagerAnforderung", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_LagerAnforderung {

        private string AbteilungField;

        private string AnfordererField;

        private string ArtikelBezeichnungField;

        private string ArtikelNrField;

        private int IdField;

        private string KommentarField;

        private double MengeField;

        private int MengeAsIntField;

        private System.DateTime StartDatumField;

        private string ZielField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Abteilung {
            get {
                return this.AbteilungField;
            }
            set {
                this.AbteilungField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Anforderer {
            get {
                return this.AnfordererField;
            }
            set {
                this.AnfordererField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelBezeichnung {
            get {
                return this.ArtikelBezeichnungField;
            }
            set {
                this.ArtikelBezeichnungField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelNr {
            get {
                return this.ArtikelNrField;
            }
            set {
                this.ArtikelNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                this.KommentarField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Menge {
            get {
                return this.MengeField;
            }
            set {
                this.MengeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MengeAsInt {
            get {
                return this.MengeAsIntField;
            }
            set {
                this.MengeAsIntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDatum {
            get {
                return this.StartDatumField;
            }
            set {
                this.StartDatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ziel {
            get {
                return this.ZielField;
            }
            set {
                this.ZielField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_LadelisteKopf", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_LadelisteKopf {

        private System.DateTime DatumAuslieferungPlanField;

        private System.Nullable<System.DateTime> DatumLetzterAbschlussField;

        private long IdField;

        private string KommentarField;

        private string KommentarAAField;

        private string MitarbeiterLetzterAbschlussField;

        private string NameField;

        private int PackstueckeGeliefertField;

        private int PackstueckeGesamtField;

        private string SpeditionField;

        private VER_LadelisteStatus StatusField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DatumAuslieferungPlan {
            get {
                return this.DatumAuslieferungPlanField;
            }
            set {
                this.DatumAuslieferungPlanField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumLetzterAbschluss {
            get {
                return this.DatumLetzterAbschlussField;
            }
            set {
                this.DatumLetzterAbschlussField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kommentar {
            get {
                return this.KommentarField;
            }
            set {
                this.KommentarField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KommentarAA {
            get {
                return this.KommentarAAField;
            }
            set {
                this.KommentarAAField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MitarbeiterLetzterAbschluss {
            get {
                return this.MitarbeiterLetzterAbschlussField;
            }
            set {
                this.MitarbeiterLetzterAbschlussField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PackstueckeGeliefert {
            get {
                return this.PackstueckeGeliefertField;
            }
            set {
                this.PackstueckeGeliefertField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PackstueckeGesamt {
            get {
                return this.PackstueckeGesamtField;
            }
            set {
                this.PackstueckeGesamtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spedition {
            get {
                return this.SpeditionField;
            }
            set {
                this.SpeditionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_LadelisteStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_Ladeliste", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_Ladeliste {

        private VER_LadelisteKopf KopfField;

        private VER_Packstueck[] PackstueckListeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_LadelisteKopf Kopf {
            get {
                return this.KopfField;
            }
            set {
                this.KopfField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_Packstueck[] PackstueckListe {
            get {
                return this.PackstueckListeField;
            }
            set {
                this.PackstueckListeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_Packstueck", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_Packstueck {

        private long IdPackstueckField;

        private System.DateTime InsertDatumField;

        private string LagerPlatzField;

        private string LandField;

        private System.Nullable<System.DateTime> LieferDatumField;

        private string LieferMitarbeiterField;

        private VER_PackstueckLieferStatus LieferStatusField;

        private string NameField;

        private string Name2Field;

        private string OrtField;

        private string PLZField;

        private string StrasseField;

        private string VerpackungField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdPackstueck {
            get {
                return this.IdPackstueckField;
            }
            set {
                this.IdPackstueckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InsertDatum {
            get {
                return this.InsertDatumField;
            }
            set {
                this.InsertDatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LagerPlatz {
            get {
                return this.LagerPlatzField;
            }
            set {
                this.LagerPlatzField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Land {
            get {
                return this.LandField;
            }
            set {
                this.LandField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LieferDatum {
            get {
                return this.LieferDatumField;
            }
            set {
                this.LieferDatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LieferMitarbeiter {
            get {
                return this.LieferMitarbeiterField;
            }
            set {
                this.LieferMitarbeiterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_PackstueckLieferStatus LieferStatus {
            get {
                return this.LieferStatusField;
            }
            set {
                this.LieferStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name2 {
            get {
                return this.Name2Field;
            }
            set {
                this.Name2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                this.OrtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PLZ {
            get {
                return this.PLZField;
            }
            set {
                this.PLZField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                this.StrasseField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Verpackung {
            get {
                return this.VerpackungField;
            }
            set {
                this.VerpackungField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_PackstueckInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_PackstueckInfo {

        private VER_LieferbatchData LieferbatchField;

        private VER_PackstueckData PackstueckField;

        private VER_PackstueckPosition[] PositionListeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_LieferbatchData Lieferbatch {
            get {
                return this.LieferbatchField;
            }
            set {
                this.LieferbatchField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_PackstueckData Packstueck {
            get {
                return this.PackstueckField;
            }
            set {
                this.PackstueckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VER_PackstueckPosition[] PositionListe {
            get {
                return this.PositionListeField;
            }
            set {
                this.PositionListeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_LieferbatchData", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_LieferbatchData {

        private long IdField;

        private string KundeBestellNrField;

        private string KundeNameField;

        private int KundeNrField;

        private System.DateTime LSDatumField;

        private int LSNrField;

        private System.DateTime REDatumField;

        private int RENrField;

        private string VersandartField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KundeBestellNr {
            get {
                return this.KundeBestellNrField;
            }
            set {
                this.KundeBestellNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KundeName {
            get {
                return this.KundeNameField;
            }
            set {
                this.KundeNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KundeNr {
            get {
                return this.KundeNrField;
            }
            set {
                this.KundeNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LSDatum {
            get {
                return this.LSDatumField;
            }
            set {
                this.LSDatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LSNr {
            get {
                return this.LSNrField;
            }
            set {
                this.LSNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime REDatum {
            get {
                return this.REDatumField;
            }
            set {
                this.REDatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RENr {
            get {
                return this.RENrField;
            }
            set {
                this.RENrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Versandart {
            get {
                return this.VersandartField;
            }
            set {
                this.VersandartField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_PackstueckData", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_PackstueckData {

        private string BoxbezeichnungField;

        private double BreiteField;

        private double BruttogewichtField;

        private double HoeheField;

        private long IdField;

        private double LaengeField;

        private string LagerPlatzField;

        private double NettogewichtField;

        private System.DateTime PackdatumField;

        private string VerpackerField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Boxbezeichnung {
            get {
                return this.BoxbezeichnungField;
            }
            set {
                this.BoxbezeichnungField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Breite {
            get {
                return this.BreiteField;
            }
            set {
                this.BreiteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Bruttogewicht {
            get {
                return this.BruttogewichtField;
            }
            set {
                this.BruttogewichtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Hoehe {
            get {
                return this.HoeheField;
            }
            set {
                this.HoeheField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Laenge {
            get {
                return this.LaengeField;
            }
            set {
                this.LaengeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LagerPlatz {
            get {
                return this.LagerPlatzField;
            }
            set {
                this.LagerPlatzField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Nettogewicht {
            get {
                return this.NettogewichtField;
            }
            set {
                this.NettogewichtField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Packdatum {
            get {
                return this.PackdatumField;
            }
            set {
                this.PackdatumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Verpacker {
            get {
                return this.VerpackerField;
            }
            set {
                this.VerpackerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VER_PackstueckPosition", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class VER_PackstueckPosition {

        private string ArtikelBezField;

        private string ArtikelNrField;

        private int AuftragNrField;

        private int AuftragPosField;

        private double MengeField;

        private string SeriennrField;

        private string Text1Field;

        private string Text2Field;

        private string Text3Field;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelBez {
            get {
                return this.ArtikelBezField;
            }
            set {
                this.ArtikelBezField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtikelNr {
            get {
                return this.ArtikelNrField;
            }
            set {
                this.ArtikelNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuftragNr {
            get {
                return this.AuftragNrField;
            }
            set {
                this.AuftragNrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuftragPos {
            get {
                return this.AuftragPosField;
            }
            set {
                this.AuftragPosField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Menge {
            get {
                return this.MengeField;
            }
            set {
                this.MengeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seriennr {
            get {
                return this.SeriennrField;
            }
            set {
                this.SeriennrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text1 {
            get {
                return this.Text1Field;
            }
            set {
                this.Text1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text2 {
            get {
                return this.Text2Field;
            }
            set {
                this.Text2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text3 {
            get {
                return this.Text3Field;
            }
            set {
                this.Text3Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADM_ServerDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ADM_ServerDescription {

        private string DescriptionField;

        private string NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADM_ServerResponseAlriniaLibMC1", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ADM_ServerResponseAlriniaLibMC1 {

        private string CommandField;

        private int CountField;

        private System.DateTime EndDateField;

        private string HostnameField;

        private string MessageTextField;

        private string ResultTextField;

        private int ReturncodeField;

        private System.DateTime StartDateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Command {
            get {
                return this.CommandField;
            }
            set {
                this.CommandField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hostname {
            get {
                return this.HostnameField;
            }
            set {
                this.HostnameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageText {
            get {
                return this.MessageTextField;
            }
            set {
                this.MessageTextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultText {
            get {
                return this.ResultTextField;
            }
            set {
                this.ResultTextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Returncode {
            get {
                return this.ReturncodeField;
            }
            set {
                this.ReturncodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ADM_OrderCacheEntry", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ADM_OrderCacheEntry {

        private string DescriptionField;

        private int OrderNumberField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                this.OrderNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_HostInformation", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ACO_HostInformation {

        private int DomainIdField;

        private string DomainNameField;

        private string LogicalHostNameField;

        private string PhysicalHostNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalHostName {
            get {
                return this.LogicalHostNameField;
            }
            set {
                this.LogicalHostNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalHostName {
            get {
                return this.PhysicalHostNameField;
            }
            set {
                this.PhysicalHostNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_DomainInformation", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ACO_DomainInformation {

        private int DomainIdField;

        private string DomainNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_ApplicationConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ACO_ApplicationConfiguration {

        private int DomainIdField;

        private string DomainNameField;

        private bool ErrorDomainMissingField;

        private string LogicalHostNameField;

        private ACO_ApplicationParameter[] ParameterListField;

        private string PhysicalHostNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DomainId {
            get {
                return this.DomainIdField;
            }
            set {
                this.DomainIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                this.DomainNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorDomainMissing {
            get {
                return this.ErrorDomainMissingField;
            }
            set {
                this.ErrorDomainMissingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalHostName {
            get {
                return this.LogicalHostNameField;
            }
            set {
                this.LogicalHostNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ACO_ApplicationParameter[] ParameterList {
            get {
                return this.ParameterListField;
            }
            set {
                this.ParameterListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalHostName {
            get {
                return this.PhysicalHostNameField;
            }
            set {
                this.PhysicalHostNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ACO_ApplicationParameter", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class ACO_ApplicationParameter {

        private string NameField;

        private string ValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_User", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class AUR_User {

        private string FirstNameField;

        private int IdField;

        private string IfaxLoginField;

        private string LastNameField;

        private AUR_Right[] RightsField;

        private string WindowsLoginField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IfaxLogin {
            get {
                return this.IfaxLoginField;
            }
            set {
                this.IfaxLoginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AUR_Right[] Rights {
            get {
                return this.RightsField;
            }
            set {
                this.RightsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowsLogin {
            get {
                return this.WindowsLoginField;
            }
            set {
                this.WindowsLoginField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_Right", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class AUR_Right {

        private string NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AUR_EncryptionResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class AUR_EncryptionResult {

        private string SaltField;

        private string SaltedPasswordField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Salt {
            get {
                return this.SaltField;
            }
            set {
                this.SaltField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SaltedPassword {
            get {
                return this.SaltedPasswordField;
            }
            set {
                this.SaltedPasswordField = value;
            }
        }
    }
}

#pragma warning restore 1591
