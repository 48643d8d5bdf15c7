namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_IfaxOrder", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_IfaxOrder : object {
        
        private string CustomerCountryField;
        
        private string CustomerNameField;
        
        private System.Nullable<decimal> CustomerNumberField;
        
        private string CustomerOrderNumberField;
        
        private string ObjectField;
        
        private System.Nullable<System.DateTime> OrderDateField;
        
        private System.Nullable<decimal> OrderNumberField;
        
        private string OurReferenceField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_IfaxPosition[] PositionsField;
        
        private string ProjectField;
        
        private string WarrantyField;
        
        private string YourReferenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerCountry {
            get {
                return this.CustomerCountryField;
            }
            set {
                this.CustomerCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> CustomerNumber {
            get {
                return this.CustomerNumberField;
            }
            set {
                this.CustomerNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderNumber {
            get {
                return this.CustomerOrderNumberField;
            }
            set {
                this.CustomerOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Object {
            get {
                return this.ObjectField;
            }
            set {
                this.ObjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                this.OrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OurReference {
            get {
                return this.OurReferenceField;
            }
            set {
                this.OurReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_IfaxPosition[] Positions {
            get {
                return this.PositionsField;
            }
            set {
                this.PositionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Project {
            get {
                return this.ProjectField;
            }
            set {
                this.ProjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Warranty {
            get {
                return this.WarrantyField;
            }
            set {
                this.WarrantyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string YourReference {
            get {
                return this.YourReferenceField;
            }
            set {
                this.YourReferenceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_IfaxPosition", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_IfaxPosition : object {
        
        private string ArticleField;
        
        private string DeliveryConfigIdField;
        
        private System.Nullable<System.DateTime> DeliveryNoteDateField;
        
        private double DeliveryNoteNumberField;
        
        private System.Nullable<decimal> GrossPriceField;
        
        private System.Nullable<System.DateTime> InvoiceDateField;
        
        private double InvoiceNumberField;
        
        private System.Nullable<bool> MasterOrderDeliveredField;
        
        private System.Nullable<decimal> NetWeightField;
        
        private System.Nullable<System.DateTime> OrderDateField;
        
        private System.Nullable<decimal> OrderNumberField;
        
        private string PartIndexField;
        
        private System.Nullable<decimal> PositionNumberField;
        
        private double QuantityField;
        
        private System.Nullable<decimal> SalesPriceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Article {
            get {
                return this.ArticleField;
            }
            set {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryConfigId {
            get {
                return this.DeliveryConfigIdField;
            }
            set {
                this.DeliveryConfigIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> DeliveryNoteDate {
            get {
                return this.DeliveryNoteDateField;
            }
            set {
                this.DeliveryNoteDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double DeliveryNoteNumber {
            get {
                return this.DeliveryNoteNumberField;
            }
            set {
                this.DeliveryNoteNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> GrossPrice {
            get {
                return this.GrossPriceField;
            }
            set {
                this.GrossPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> InvoiceDate {
            get {
                return this.InvoiceDateField;
            }
            set {
                this.InvoiceDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double InvoiceNumber {
            get {
                return this.InvoiceNumberField;
            }
            set {
                this.InvoiceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<bool> MasterOrderDelivered {
            get {
                return this.MasterOrderDeliveredField;
            }
            set {
                this.MasterOrderDeliveredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> NetWeight {
            get {
                return this.NetWeightField;
            }
            set {
                this.NetWeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                this.OrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartIndex {
            get {
                return this.PartIndexField;
            }
            set {
                this.PartIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<decimal> SalesPrice {
            get {
                return this.SalesPriceField;
            }
            set {
                this.SalesPriceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionChars", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_PositionChars : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string DeliveryNumberField;
        
        private string OrderNumberField;
        
        private string PositionNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryNumber {
            get {
                return this.DeliveryNumberField;
            }
            set {
                this.DeliveryNumberField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionCharsTransformed", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_PositionCharsTransformed : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string DeliveryNumberField;
        
        private string OrderNumberField;
        
        private string PositionNumberField;
        
        private string TransformationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryNumber {
            get {
                return this.DeliveryNumberField;
            }
            set {
                this.DeliveryNumberField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Transformation {
            get {
                return this.TransformationField;
            }
            set {
                this.TransformationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Motor", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_Motor : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string MotorIdField;
        
        private string PartNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MotorId {
            get {
                return this.MotorIdField;
            }
            set {
                this.MotorIdField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SupplyChain", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_SupplyChain : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_SupplyChainNode[] ChainNodesField;
        
        private string DeliveryNumberField;
        
        private string OrderNumberField;
        
        private string PositionNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_SupplyChainNode[] ChainNodes {
            get {
                return this.ChainNodesField;
            }
            set {
                this.ChainNodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryNumber {
            get {
                return this.DeliveryNumberField;
            }
            set {
                this.DeliveryNumberField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PositionNumber {
            get {
                return this.PositionNumberField;
            }
            set {
                this.PositionNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SupplyChainNode", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_SupplyChainNode : object {
        
        private string ContractField;
        
        private string HeaderStatusField;
        
        private System.Nullable<int> NodeIdField;
        
        private System.Nullable<int> ParentNodeIdField;
        
        private string PartDescriptionField;
        
        private string PartNoField;
        
        private System.Nullable<System.DateTime> PlannedDeliveryDateField;
        
        private System.Nullable<double> QuantityField;
        
        private string Ref1Field;
        
        private string Ref2Field;
        
        private string Ref3Field;
        
        private string RefTypeField;
        
        private string StatusField;
        
        private System.Nullable<int> TreeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Contract {
            get {
                return this.ContractField;
            }
            set {
                this.ContractField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string HeaderStatus {
            get {
                return this.HeaderStatusField;
            }
            set {
                this.HeaderStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<int> NodeId {
            get {
                return this.NodeIdField;
            }
            set {
                this.NodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<int> ParentNodeId {
            get {
                return this.ParentNodeIdField;
            }
            set {
                this.ParentNodeIdField = value;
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
        internal System.Nullable<System.DateTime> PlannedDeliveryDate {
            get {
                return this.PlannedDeliveryDateField;
            }
            set {
                this.PlannedDeliveryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<double> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref1 {
            get {
                return this.Ref1Field;
            }
            set {
                this.Ref1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref2 {
            get {
                return this.Ref2Field;
            }
            set {
                this.Ref2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref3 {
            get {
                return this.Ref3Field;
            }
            set {
                this.Ref3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string RefType {
            get {
                return this.RefTypeField;
            }
            set {
                this.RefTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<int> TreeId {
            get {
                return this.TreeIdField;
            }
            set {
                this.TreeIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SerialChars", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_SerialChars : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string ConfigurationIdField;
        
        private bool CurrentDataField;
        
        private string PartNumberField;
        
        private string SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ConfigurationId {
            get {
                return this.ConfigurationIdField;
            }
            set {
                this.ConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool CurrentData {
            get {
                return this.CurrentDataField;
            }
            set {
                this.CurrentDataField = value;
            }
        }
        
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
        internal string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_SerialCharsTransformed", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_SerialCharsTransformed : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string ConfigurationIdField;
        
        private bool CurrentDataField;
        
        private string PartNumberField;
        
        private string SerialNumberField;
        
        private string TransformationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ConfigurationId {
            get {
                return this.ConfigurationIdField;
            }
            set {
                this.ConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool CurrentData {
            get {
                return this.CurrentDataField;
            }
            set {
                this.CurrentDataField = value;
            }
        }
        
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
        internal string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Transformation {
            get {
                return this.TransformationField;
            }
            set {
                this.TransformationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Stator", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class ORD_Stator : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] CharacteristicsField;
        
        private string PartNoField;
        
        private string StatorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.ORD_Char[] Characteristics {
            get {
                return this.CharacteristicsField;
            }
            set {
                this.CharacteristicsField = value;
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
        internal string StatorId {
            get {
                return this.StatorIdField;
            }
            set {
                this.StatorIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PDA_Part", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class PDA_Part : object {
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.PDA_Certificate[] CertificatesField;
        
        private string MotorIdField;
        
        private string PartDescriptionField;
        
        private string PartNoField;
        
        private string RotorIdField;
        
        private string SerialTypeField;
        
        private string StatorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer.PDA_Certificate[] Certificates {
            get {
                return this.CertificatesField;
            }
            set {
                this.CertificatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MotorId {
            get {
                return this.MotorIdField;
            }
            set {
                this.MotorIdField = value;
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
        internal string RotorId {
            get {
                return this.RotorIdField;
            }
            set {
                this.RotorIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialType {
            get {
                return this.SerialTypeField;
            }
            set {
                this.SerialTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string StatorId {
            get {
                return this.StatorIdField;
            }
            set {
                this.StatorIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PDA_Certificate", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class PDA_Certificate : object {
        
        private string ClassField;
        
        private string NameField;
        
        private string StateField;
        
        private bool ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Class {
            get {
                return this.ClassField;
            }
            set {
                this.ClassField = value;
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
        internal string State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PDA_InventoryPart", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class PDA_InventoryPart : object {
        
        private string CountryOfOriginField;
        
        private System.Nullable<double> DurabilityInDaysField;
        
        private string PartDescriptionField;
        
        private string PartNoField;
        
        private string SAMFamilyField;
        
        private string SiteNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CountryOfOrigin {
            get {
                return this.CountryOfOriginField;
            }
            set {
                this.CountryOfOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<double> DurabilityInDays {
            get {
                return this.DurabilityInDaysField;
            }
            set {
                this.DurabilityInDaysField = value;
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
        internal string SAMFamily {
            get {
                return this.SAMFamilyField;
            }
            set {
                this.SAMFamilyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="REC_Receipt", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    class REC_Receipt : object {
        
        private string PartNoField;
        
        private float QuantityArrivedField;
        
        private long ReceiptNoField;
        
        private string ReceiptReferenceField;
        
        private string Ref1Field;
        
        private string Ref2Field;
        
        private string Ref3Field;
        
        private string Ref4Field;
        
        private string SupplierNameField;
        
        private string SupplierNoField;
        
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
        internal float QuantityArrived {
            get {
                return this.QuantityArrivedField;
            }
            set {
                this.QuantityArrivedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long ReceiptNo {
            get {
                return this.ReceiptNoField;
            }
            set {
                this.ReceiptNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ReceiptReference {
            get {
                return this.ReceiptReferenceField;
            }
            set {
                this.ReceiptReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref1 {
            get {
                return this.Ref1Field;
            }
            set {
                this.Ref1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref2 {
            get {
                return this.Ref2Field;
            }
            set {
                this.Ref2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref3 {
            get {
                return this.Ref3Field;
            }
            set {
                this.Ref3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Ref4 {
            get {
                return this.Ref4Field;
            }
            set {
                this.Ref4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SupplierName {
            get {
                return this.SupplierNameField;
            }
            set {
                this.SupplierNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SupplierNo {
            get {
                return this.SupplierNoField;
            }
            set {
                this.SupplierNoField = value;
            }
        }
    }
}
