namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ABI_Artikelbild", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ABI_Artikelbild {
        
        private string ArtikelNrField;
        
        private byte[] FileField;
        
        private string FileExtensionField;
        
        private string IfaxHostField;
        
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
        public byte[] File {
            get {
                return this.FileField;
            }
            set {
                this.FileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileExtension {
            get {
                return this.FileExtensionField;
            }
            set {
                this.FileExtensionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IfaxHost {
            get {
                return this.IfaxHostField;
            }
            set {
                this.IfaxHostField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ART_Artikel", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ART_Artikel {
        
        private string BezField;
        
        private double GewichtField;
        
        private string IndexField;
        
        private string KBezField;
        
        private string MatCharField;
        
        private int MengenSchluesselField;
        
        private int MindestHaltbarkeitField;
        
        private string NrField;
        
        private string NrAltField;
        
        private string UrsprungATLASField;
        
        private int WarengruppeField;
        
        private string ZeichnungField;
        
        private string ZollTarifNrField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bez {
            get {
                return this.BezField;
            }
            set {
                this.BezField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Gewicht {
            get {
                return this.GewichtField;
            }
            set {
                this.GewichtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KBez {
            get {
                return this.KBezField;
            }
            set {
                this.KBezField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MatChar {
            get {
                return this.MatCharField;
            }
            set {
                this.MatCharField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MengenSchluessel {
            get {
                return this.MengenSchluesselField;
            }
            set {
                this.MengenSchluesselField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MindestHaltbarkeit {
            get {
                return this.MindestHaltbarkeitField;
            }
            set {
                this.MindestHaltbarkeitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nr {
            get {
                return this.NrField;
            }
            set {
                this.NrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NrAlt {
            get {
                return this.NrAltField;
            }
            set {
                this.NrAltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrsprungATLAS {
            get {
                return this.UrsprungATLASField;
            }
            set {
                this.UrsprungATLASField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Warengruppe {
            get {
                return this.WarengruppeField;
            }
            set {
                this.WarengruppeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zeichnung {
            get {
                return this.ZeichnungField;
            }
            set {
                this.ZeichnungField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZollTarifNr {
            get {
                return this.ZollTarifNrField;
            }
            set {
                this.ZollTarifNrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ART_ArticleListBlock", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ART_ArticleListBlock {
        
        private ART_Artikel1[] BlockField;
        
        private string NextArticleFromField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ART_Artikel1[] Block {
            get {
                return this.BlockField;
            }
            set {
                this.BlockField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NextArticleFrom {
            get {
                return this.NextArticleFromField;
            }
            set {
                this.NextArticleFromField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ART_Artikel1", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ART_Artikel1 {
        
        private string DescField;
        
        private string DrawingField;
        
        private string DrawingIndexField;
        
        private string ItemNrField;
        
        private string NrField;
        
        private string ShortDescField;
        
        private double WeightField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc {
            get {
                return this.DescField;
            }
            set {
                this.DescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Drawing {
            get {
                return this.DrawingField;
            }
            set {
                this.DrawingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrawingIndex {
            get {
                return this.DrawingIndexField;
            }
            set {
                this.DrawingIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemNr {
            get {
                return this.ItemNrField;
            }
            set {
                this.ItemNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nr {
            get {
                return this.NrField;
            }
            set {
                this.NrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortDesc {
            get {
                return this.ShortDescField;
            }
            set {
                this.ShortDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Weight {
            get {
                return this.WeightField;
            }
            set {
                this.WeightField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KAN_KanbanKreis", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KAN_KanbanKreis {
        
        private bool AktivField;
        
        private string ArtikelBezeichnungField;
        
        private string ArtikelNrField;
        
        private int BehaelterField;
        
        private string BehaelterTypField;
        
        private int KreisNrField;
        
        private string KreisTypField;
        
        private string LagerfachField;
        
        private double MengeProBehaelterField;
        
        private string SenkeField;
        
        private string SenkeBezeichnungField;
        
        private int SenkeWerkField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Aktiv {
            get {
                return this.AktivField;
            }
            set {
                this.AktivField = value;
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
        public int Behaelter {
            get {
                return this.BehaelterField;
            }
            set {
                this.BehaelterField = value;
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
        public int KreisNr {
            get {
                return this.KreisNrField;
            }
            set {
                this.KreisNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KreisTyp {
            get {
                return this.KreisTypField;
            }
            set {
                this.KreisTypField = value;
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
        public string Senke {
            get {
                return this.SenkeField;
            }
            set {
                this.SenkeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenkeBezeichnung {
            get {
                return this.SenkeBezeichnungField;
            }
            set {
                this.SenkeBezeichnungField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SenkeWerk {
            get {
                return this.SenkeWerkField;
            }
            set {
                this.SenkeWerkField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KAN_KanbanKreisInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KAN_KanbanKreisInfo {
        
        private KAN_Behaelter[] BehaelterListeField;
        
        private KAN_KanbanKreis KreisField;
        
        private string VerpackVorschrift1Field;
        
        private string VerpackVorschrift2Field;
        
        private KAN_ZusatzKartenKanban ZusatzKartenKanbanField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KAN_Behaelter[] BehaelterListe {
            get {
                return this.BehaelterListeField;
            }
            set {
                this.BehaelterListeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KAN_KanbanKreis Kreis {
            get {
                return this.KreisField;
            }
            set {
                this.KreisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerpackVorschrift1 {
            get {
                return this.VerpackVorschrift1Field;
            }
            set {
                this.VerpackVorschrift1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerpackVorschrift2 {
            get {
                return this.VerpackVorschrift2Field;
            }
            set {
                this.VerpackVorschrift2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KAN_ZusatzKartenKanban ZusatzKartenKanban {
            get {
                return this.ZusatzKartenKanbanField;
            }
            set {
                this.ZusatzKartenKanbanField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KAN_ZusatzKartenKanban", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KAN_ZusatzKartenKanban {
        
        private string BemerkungField;
        
        private string LieferantField;
        
        private string LieferzyklusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bemerkung {
            get {
                return this.BemerkungField;
            }
            set {
                this.BemerkungField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lieferant {
            get {
                return this.LieferantField;
            }
            set {
                this.LieferantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lieferzyklus {
            get {
                return this.LieferzyklusField;
            }
            set {
                this.LieferzyklusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KAN_Behaelter", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KAN_Behaelter {
        
        private int LfdNrField;
        
        private long NrField;
        
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LfdNr {
            get {
                return this.LfdNrField;
            }
            set {
                this.LfdNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Nr {
            get {
                return this.NrField;
            }
            set {
                this.NrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="KNZ_AbteilungsZahlen", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KNZ_AbteilungsZahlen {
        
        private string AbteilungsNameField;
        
        private string AktuelleZeitField;
        
        private int FehlerHeuteField;
        
        private int FehlerVergangenheitField;
        
        private int FehlteileField;
        
        private int HeuteNochOffenField;
        
        private int IstHeuteField;
        
        private int IstVergangenheitField;
        
        private int KundenterminOffenField;
        
        private int OffenHeuteJetztField;
        
        private int PlanHeuteField;
        
        private int PlanHeuteAbJetztField;
        
        private int PlanHeuteBisJetztField;
        
        private int PlanVergangenheitField;
        
        private int PlanZukunftField;
        
        private int RueckstandField;
        
        private int RueckstandMontageplanungField;
        
        private int SaldoField;
        
        private string ServerNameField;
        
        private int VorlaufField;
        
        private int WartendField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AbteilungsName {
            get {
                return this.AbteilungsNameField;
            }
            set {
                this.AbteilungsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AktuelleZeit {
            get {
                return this.AktuelleZeitField;
            }
            set {
                this.AktuelleZeitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FehlerHeute {
            get {
                return this.FehlerHeuteField;
            }
            set {
                this.FehlerHeuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FehlerVergangenheit {
            get {
                return this.FehlerVergangenheitField;
            }
            set {
                this.FehlerVergangenheitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Fehlteile {
            get {
                return this.FehlteileField;
            }
            set {
                this.FehlteileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeuteNochOffen {
            get {
                return this.HeuteNochOffenField;
            }
            set {
                this.HeuteNochOffenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IstHeute {
            get {
                return this.IstHeuteField;
            }
            set {
                this.IstHeuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IstVergangenheit {
            get {
                return this.IstVergangenheitField;
            }
            set {
                this.IstVergangenheitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KundenterminOffen {
            get {
                return this.KundenterminOffenField;
            }
            set {
                this.KundenterminOffenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OffenHeuteJetzt {
            get {
                return this.OffenHeuteJetztField;
            }
            set {
                this.OffenHeuteJetztField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanHeute {
            get {
                return this.PlanHeuteField;
            }
            set {
                this.PlanHeuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanHeuteAbJetzt {
            get {
                return this.PlanHeuteAbJetztField;
            }
            set {
                this.PlanHeuteAbJetztField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanHeuteBisJetzt {
            get {
                return this.PlanHeuteBisJetztField;
            }
            set {
                this.PlanHeuteBisJetztField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanVergangenheit {
            get {
                return this.PlanVergangenheitField;
            }
            set {
                this.PlanVergangenheitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanZukunft {
            get {
                return this.PlanZukunftField;
            }
            set {
                this.PlanZukunftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Rueckstand {
            get {
                return this.RueckstandField;
            }
            set {
                this.RueckstandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RueckstandMontageplanung {
            get {
                return this.RueckstandMontageplanungField;
            }
            set {
                this.RueckstandMontageplanungField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Saldo {
            get {
                return this.SaldoField;
            }
            set {
                this.SaldoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Vorlauf {
            get {
                return this.VorlaufField;
            }
            set {
                this.VorlaufField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Wartend {
            get {
                return this.WartendField;
            }
            set {
                this.WartendField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KNZ_IndexDesc", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KNZ_IndexDesc {
        
        private string DescField;
        
        private int FrequenceField;
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc {
            get {
                return this.DescField;
            }
            set {
                this.DescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Frequence {
            get {
                return this.FrequenceField;
            }
            set {
                this.FrequenceField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="KNZ_Index", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class KNZ_Index {
        
        private KNZ_IndexDesc DescField;
        
        private int TS_DayField;
        
        private int TS_HourField;
        
        private int TS_MinuteField;
        
        private int TS_MonthField;
        
        private int TS_QuarterField;
        
        private int TS_SecondField;
        
        private int TS_WeekField;
        
        private int TS_YearField;
        
        private string TrendField;
        
        private double ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KNZ_IndexDesc Desc {
            get {
                return this.DescField;
            }
            set {
                this.DescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Day {
            get {
                return this.TS_DayField;
            }
            set {
                this.TS_DayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Hour {
            get {
                return this.TS_HourField;
            }
            set {
                this.TS_HourField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Minute {
            get {
                return this.TS_MinuteField;
            }
            set {
                this.TS_MinuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Month {
            get {
                return this.TS_MonthField;
            }
            set {
                this.TS_MonthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Quarter {
            get {
                return this.TS_QuarterField;
            }
            set {
                this.TS_QuarterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Second {
            get {
                return this.TS_SecondField;
            }
            set {
                this.TS_SecondField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Week {
            get {
                return this.TS_WeekField;
            }
            set {
                this.TS_WeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TS_Year {
            get {
                return this.TS_YearField;
            }
            set {
                this.TS_YearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Trend {
            get {
                return this.TrendField;
            }
            set {
                this.TrendField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_Addressblock", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class MAC_Addressblock {
        
        private string AddressPoolIdField;
        
        private int BlockLengthField;
        
        private long StartAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressPoolId {
            get {
                return this.AddressPoolIdField;
            }
            set {
                this.AddressPoolIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BlockLength {
            get {
                return this.BlockLengthField;
            }
            set {
                this.BlockLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StartAddress {
            get {
                return this.StartAddressField;
            }
            set {
                this.StartAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_ServiceInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class MAC_ServiceInfo {
        
        private MAC_AddressAllocation[] AllocationHistoryField;
        
        private MAC_AddressPool[] PoolsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MAC_AddressAllocation[] AllocationHistory {
            get {
                return this.AllocationHistoryField;
            }
            set {
                this.AllocationHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MAC_AddressPool[] Pools {
            get {
                return this.PoolsField;
            }
            set {
                this.PoolsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_AddressAllocation", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class MAC_AddressAllocation {
        
        private uint BlockLengthField;
        
        private string PoolIdField;
        
        private long StartAddressField;
        
        private System.DateTime TimestampField;
        
        private string UsernameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint BlockLength {
            get {
                return this.BlockLengthField;
            }
            set {
                this.BlockLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PoolId {
            get {
                return this.PoolIdField;
            }
            set {
                this.PoolIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StartAddress {
            get {
                return this.StartAddressField;
            }
            set {
                this.StartAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MAC_AddressPool", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class MAC_AddressPool {
        
        private long ActualValueField;
        
        private string DescriptionField;
        
        private long EndValueField;
        
        private string IdField;
        
        private string ModifiedByField;
        
        private System.DateTime ModifiedDateField;
        
        private long StartValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ActualValue {
            get {
                return this.ActualValueField;
            }
            set {
                this.ActualValueField = value;
            }
        }
        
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
        public long EndValue {
            get {
                return this.EndValueField;
            }
            set {
                this.EndValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                this.ModifiedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ModifiedDate {
            get {
                return this.ModifiedDateField;
            }
            set {
                this.ModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StartValue {
            get {
                return this.StartValueField;
            }
            set {
                this.StartValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Info", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_Info {
        
        private int CompanyHomeField;
        
        private int CompanyMasterField;
        
        private bool IsArchivedInPASField;
        
        private int OrderNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyHome {
            get {
                return this.CompanyHomeField;
            }
            set {
                this.CompanyHomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyMaster {
            get {
                return this.CompanyMasterField;
            }
            set {
                this.CompanyMasterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsArchivedInPAS {
            get {
                return this.IsArchivedInPASField;
            }
            set {
                this.IsArchivedInPASField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Order", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_Order {
        
        private int CompanyHomeField;
        
        private int CompanyMasterField;
        
        private ORD_Char[] HeaderFieldsField;
        
        private int OrderNumberField;
        
        private ORD_Position[] PositionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyHome {
            get {
                return this.CompanyHomeField;
            }
            set {
                this.CompanyHomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyMaster {
            get {
                return this.CompanyMasterField;
            }
            set {
                this.CompanyMasterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ORD_Char[] HeaderFields {
            get {
                return this.HeaderFieldsField;
            }
            set {
                this.HeaderFieldsField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ORD_Position[] Positions {
            get {
                return this.PositionsField;
            }
            set {
                this.PositionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Char", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_Char {
        
        private string ErrField;
        
        private string NField;
        
        private string NTField;
        
        private string[] TLField;
        
        private string VField;
        
        private string VTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Err {
            get {
                return this.ErrField;
            }
            set {
                this.ErrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N {
            get {
                return this.NField;
            }
            set {
                this.NField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NT {
            get {
                return this.NTField;
            }
            set {
                this.NTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TL {
            get {
                return this.TLField;
            }
            set {
                this.TLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V {
            get {
                return this.VField;
            }
            set {
                this.VField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VT {
            get {
                return this.VTField;
            }
            set {
                this.VTField = value;
            }
        }
    }
}
