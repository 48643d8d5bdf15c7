#pragma warning disable 1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Position", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_Position {
        
        private string ArticleField;
        
        private string ArticleDescriptionField;
        
        private int AttachToField;
        
        private int CompanyAttachmentField;
        
        private int CompanyPackingField;
        
        private int CompanyProductionField;
        
        private int CompanyShipmentField;
        
        private bool HasCharacteristicsField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] HeaderFieldsField;
        
        private int PositionNumberField;
        
        private double QuantityField;
        
        private string TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArticleDescription {
            get {
                return this.ArticleDescriptionField;
            }
            set {
                this.ArticleDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AttachTo {
            get {
                return this.AttachToField;
            }
            set {
                this.AttachToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyAttachment {
            get {
                return this.CompanyAttachmentField;
            }
            set {
                this.CompanyAttachmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyPacking {
            get {
                return this.CompanyPackingField;
            }
            set {
                this.CompanyPackingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyProduction {
            get {
                return this.CompanyProductionField;
            }
            set {
                this.CompanyProductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompanyShipment {
            get {
                return this.CompanyShipmentField;
            }
            set {
                this.CompanyShipmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCharacteristics {
            get {
                return this.HasCharacteristicsField;
            }
            set {
                this.HasCharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] HeaderFields {
            get {
                return this.HeaderFieldsField;
            }
            set {
                this.HeaderFieldsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionChars", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_PositionChars {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private int CompanyField;
        
        private int OrderNumberField;
        
        private int PositionNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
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
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionCharsTransformed", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_PositionCharsTransformed {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private int CompanyField;
        
        private int OrderNumberField;
        
        private int PositionNumberField;
        
        private string TransformationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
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
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Transformation {
            get {
                return this.TransformationField;
            }
            set {
                this.TransformationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionMotorData", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_PositionMotorData {
        
        private string ArticleField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private int CompanyField;
        
        private int OrderNumberField;
        
        private int PositionNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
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
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SerialChars", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_SerialChars {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private string SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SerialCharsTransformed", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_SerialCharsTransformed {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private string SerialNumberField;
        
        private string TransformationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Transformation {
            get {
                return this.TransformationField;
            }
            set {
                this.TransformationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SerialMotorData", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class ORD_SerialMotorData {
        
        private string ArticleField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] CharacteristicsField;
        
        private string SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PPS_PlanEntry", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PPS_PlanEntry {
        
        private string BA_ArtikelBezField;
        
        private string BA_ArtikelNrField;
        
        private double BA_MengeIstField;
        
        private double BA_MengeSollField;
        
        private long BA_NrField;
        
        private int OrderNrField;
        
        private int PositionNrField;
        
        private string PrimaerArtikelBezField;
        
        private string PrimaerArtikelNrField;
        
        private int SequenceEndField;
        
        private int SequenceStartField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BA_ArtikelBez {
            get {
                return this.BA_ArtikelBezField;
            }
            set {
                this.BA_ArtikelBezField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BA_ArtikelNr {
            get {
                return this.BA_ArtikelNrField;
            }
            set {
                this.BA_ArtikelNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BA_MengeIst {
            get {
                return this.BA_MengeIstField;
            }
            set {
                this.BA_MengeIstField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BA_MengeSoll {
            get {
                return this.BA_MengeSollField;
            }
            set {
                this.BA_MengeSollField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BA_Nr {
            get {
                return this.BA_NrField;
            }
            set {
                this.BA_NrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNr {
            get {
                return this.OrderNrField;
            }
            set {
                this.OrderNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PositionNr {
            get {
                return this.PositionNrField;
            }
            set {
                this.PositionNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaerArtikelBez {
            get {
                return this.PrimaerArtikelBezField;
            }
            set {
                this.PrimaerArtikelBezField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaerArtikelNr {
            get {
                return this.PrimaerArtikelNrField;
            }
            set {
                this.PrimaerArtikelNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequenceEnd {
            get {
                return this.SequenceEndField;
            }
            set {
                this.SequenceEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequenceStart {
            get {
                return this.SequenceStartField;
            }
            set {
                this.SequenceStartField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_WorkplaceDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_WorkplaceDescription {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDescription[] LinesField;
        
        private string WorkplaceField;
        
        private string WorkplaceDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDescription[] Lines {
            get {
                return this.LinesField;
            }
            set {
                this.LinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Workplace {
            get {
                return this.WorkplaceField;
            }
            set {
                this.WorkplaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkplaceDescription {
            get {
                return this.WorkplaceDescriptionField;
            }
            set {
                this.WorkplaceDescriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_LineDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_LineDescription {
        
        private int LineField;
        
        private string LineDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Line {
            get {
                return this.LineField;
            }
            set {
                this.LineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineDescription {
            get {
                return this.LineDescriptionField;
            }
            set {
                this.LineDescriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_WorkOrder", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_WorkOrder {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader HeaderField;
        
        private int SequenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader Header {
            get {
                return this.HeaderField;
            }
            set {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_WorkOrderHeader", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_WorkOrderHeader {
        
        private string CustArticleField;
        
        private string CustArticleDescField;
        
        private int CustOrderField;
        
        private int CustPositionField;
        
        private string WorkOrderArticleField;
        
        private string WorkOrderArticleDescField;
        
        private string WorkOrderArticleDrawingField;
        
        private string WorkOrderCommentField;
        
        private string WorkOrderNrField;
        
        private int WorkOrderQuantityDoneField;
        
        private int WorkOrderQuantityTotalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustArticle {
            get {
                return this.CustArticleField;
            }
            set {
                this.CustArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustArticleDesc {
            get {
                return this.CustArticleDescField;
            }
            set {
                this.CustArticleDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustOrder {
            get {
                return this.CustOrderField;
            }
            set {
                this.CustOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustPosition {
            get {
                return this.CustPositionField;
            }
            set {
                this.CustPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderArticle {
            get {
                return this.WorkOrderArticleField;
            }
            set {
                this.WorkOrderArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderArticleDesc {
            get {
                return this.WorkOrderArticleDescField;
            }
            set {
                this.WorkOrderArticleDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderArticleDrawing {
            get {
                return this.WorkOrderArticleDrawingField;
            }
            set {
                this.WorkOrderArticleDrawingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderComment {
            get {
                return this.WorkOrderCommentField;
            }
            set {
                this.WorkOrderCommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderNr {
            get {
                return this.WorkOrderNrField;
            }
            set {
                this.WorkOrderNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkOrderQuantityDone {
            get {
                return this.WorkOrderQuantityDoneField;
            }
            set {
                this.WorkOrderQuantityDoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkOrderQuantityTotal {
            get {
                return this.WorkOrderQuantityTotalField;
            }
            set {
                this.WorkOrderQuantityTotalField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_WorkOrderDetails", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_WorkOrderDetails {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader HeaderField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_Characteristic[] ListCharacteristicField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_MaterialText[] ListMaterialField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_WorkOrderHeader Header {
            get {
                return this.HeaderField;
            }
            set {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_Characteristic[] ListCharacteristic {
            get {
                return this.ListCharacteristicField;
            }
            set {
                this.ListCharacteristicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_MaterialText[] ListMaterial {
            get {
                return this.ListMaterialField;
            }
            set {
                this.ListMaterialField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_Characteristic", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_Characteristic {
        
        private string NameField;
        
        private string NameTextField;
        
        private string ValueField;
        
        private string ValueTextField;
        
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
        public string NameText {
            get {
                return this.NameTextField;
            }
            set {
                this.NameTextField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValueText {
            get {
                return this.ValueTextField;
            }
            set {
                this.ValueTextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_MaterialText", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_MaterialText {
        
        private string ArticleField;
        
        private string ArticleDescField;
        
        private string DrawingField;
        
        private string KanbanStorageField;
        
        private string PartNrField;
        
        private double QuantityField;
        
        private string TextField;
        
        private string TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArticleDesc {
            get {
                return this.ArticleDescField;
            }
            set {
                this.ArticleDescField = value;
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
        public string KanbanStorage {
            get {
                return this.KanbanStorageField;
            }
            set {
                this.KanbanStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNr {
            get {
                return this.PartNrField;
            }
            set {
                this.PartNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_WorkplaceOverview", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_WorkplaceOverview {
        
        private System.DateTime[] DaysField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineOverview[] LinesField;
        
        private string WorkplaceField;
        
        private string WorkplaceDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime[] Days {
            get {
                return this.DaysField;
            }
            set {
                this.DaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineOverview[] Lines {
            get {
                return this.LinesField;
            }
            set {
                this.LinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Workplace {
            get {
                return this.WorkplaceField;
            }
            set {
                this.WorkplaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkplaceDescription {
            get {
                return this.WorkplaceDescriptionField;
            }
            set {
                this.WorkplaceDescriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_LineOverview", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_LineOverview {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDescription LineField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDayOverview[] LineDayOverviewsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDescription Line {
            get {
                return this.LineField;
            }
            set {
                this.LineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.PASS_LineDayOverview[] LineDayOverviews {
            get {
                return this.LineDayOverviewsField;
            }
            set {
                this.LineDayOverviewsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PASS_LineDayOverview", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PASS_LineDayOverview {
        
        private System.DateTime DayField;
        
        private int QuantityDoneField;
        
        private int QuantityTotalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Day {
            get {
                return this.DayField;
            }
            set {
                this.DayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuantityDone {
            get {
                return this.QuantityDoneField;
            }
            set {
                this.QuantityDoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuantityTotal {
            get {
                return this.QuantityTotalField;
            }
            set {
                this.QuantityTotalField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PRO_ProductionDataGenerationResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public class PRO_ProductionDataGenerationResult {
        
        private string[] InformationsField;
        
        private int MasterCompanyField;
        
        private int OrderNumberField;
        
        private int PositionNumberField;
        
        private int ProdCompanyField;
        
        private bool ValidationOnlyField;
        
        private string[] VetosField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Informations {
            get {
                return this.InformationsField;
            }
            set {
                this.InformationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MasterCompany {
            get {
                return this.MasterCompanyField;
            }
            set {
                this.MasterCompanyField = value;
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
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProdCompany {
            get {
                return this.ProdCompanyField;
            }
            set {
                this.ProdCompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidationOnly {
            get {
                return this.ValidationOnlyField;
            }
            set {
                this.ValidationOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Vetos {
            get {
                return this.VetosField;
            }
            set {
                this.VetosField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public class SerialDO {
        
        private string ArticleField;
        
        private string AttachedToField;
        
        private int CMField;
        
        private int CPField;
        
        private System.DateTime CreatedField;
        
        private string FormatField;
        
        private string LinkBackwardField;
        
        private string LinkForwardField;
        
        private int OrderNumberField;
        
        private int PositionNumberField;
        
        private int ProdOrderNumberField;
        
        private int ProdPositionNumberField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.SerialPropDO[] PropertiesField;
        
        private string SerialNumberField;
        
        private string TypeField;
        
        private bool UnboundField;
        
        private string WorkOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttachedTo {
            get {
                return this.AttachedToField;
            }
            set {
                this.AttachedToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CM {
            get {
                return this.CMField;
            }
            set {
                this.CMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CP {
            get {
                return this.CPField;
            }
            set {
                this.CPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Created {
            get {
                return this.CreatedField;
            }
            set {
                this.CreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Format {
            get {
                return this.FormatField;
            }
            set {
                this.FormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkBackward {
            get {
                return this.LinkBackwardField;
            }
            set {
                this.LinkBackwardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkForward {
            get {
                return this.LinkForwardField;
            }
            set {
                this.LinkForwardField = value;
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
        public int PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProdOrderNumber {
            get {
                return this.ProdOrderNumberField;
            }
            set {
                this.ProdOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProdPositionNumber {
            get {
                return this.ProdPositionNumberField;
            }
            set {
                this.ProdPositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.SerialPropDO[] Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Unbound {
            get {
                return this.UnboundField;
            }
            set {
                this.UnboundField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrder {
            get {
                return this.WorkOrderField;
            }
            set {
                this.WorkOrderField = value;
            }
        }
    }
}
#pragma warning restore 1591
