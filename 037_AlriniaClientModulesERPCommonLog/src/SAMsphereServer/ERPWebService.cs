namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MANU_SerialProcessingInstruction", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class MANU_SerialProcessingInstruction : object
    {
        private MANU_Characteristic[] CharacteristicsField;
        private string PartNumberField;
        private string SerialNumberField;
        private SOH_ShopOrderDetails ShopOrderField;
        private MANU_StepDescription[] StepsField;
        private string WiringDiagramNoField;
        private MANU_WorkplaceDescription WorkplaceDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MANU_Characteristic[] Characteristics
        {
            get
            {
                return this.CharacteristicsField;
            }
            set
            {
                this.CharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNumber
        {
            get
            {
                return this.PartNumberField;
            }
            set
            {
                this.PartNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_ShopOrderDetails ShopOrder
        {
            get
            {
                return this.ShopOrderField;
            }
            set
            {
                this.ShopOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MANU_StepDescription[] Steps
        {
            get
            {
                return this.StepsField;
            }
            set
            {
                this.StepsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WiringDiagramNo
        {
            get
            {
                return this.WiringDiagramNoField;
            }
            set
            {
                this.WiringDiagramNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MANU_WorkplaceDescription WorkplaceDescription
        {
            get
            {
                return this.WorkplaceDescriptionField;
            }
            set
            {
                this.WorkplaceDescriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_ShopOrderDetails", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_ShopOrderDetails : object
    {
        private SOH_ShopOrderHeader HeaderField;
        private SOH_Material[] ListMaterialsField;
        private SOH_Operation[] ListOperationsField;
        private string[] ListSerialsField;
        private SOH_Characteristic[] ListSohoCharacteristicsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_ShopOrderHeader Header
        {
            get
            {
                return this.HeaderField;
            }
            set
            {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_Material[] ListMaterials
        {
            get
            {
                return this.ListMaterialsField;
            }
            set
            {
                this.ListMaterialsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_Operation[] ListOperations
        {
            get
            {
                return this.ListOperationsField;
            }
            set
            {
                this.ListOperationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string[] ListSerials
        {
            get
            {
                return this.ListSerialsField;
            }
            set
            {
                this.ListSerialsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_Characteristic[] ListSohoCharacteristics
        {
            get
            {
                return this.ListSohoCharacteristicsField;
            }
            set
            {
                this.ListSohoCharacteristicsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MANU_Characteristic", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class MANU_Characteristic : object
    {
        private string NameField;
        private string NameTextField;
        private string ValueField;
        private string ValueTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string NameText
        {
            get
            {
                return this.NameTextField;
            }
            set
            {
                this.NameTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ValueText
        {
            get
            {
                return this.ValueTextField;
            }
            set
            {
                this.ValueTextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MANU_StepDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class MANU_StepDescription : object
    {
        private bool IsFinishedField;
        private string NameField;
        private string[] ParameterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool IsFinished
        {
            get
            {
                return this.IsFinishedField;
            }
            set
            {
                this.IsFinishedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string[] Parameter
        {
            get
            {
                return this.ParameterField;
            }
            set
            {
                this.ParameterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_ShopOrderHeader", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_ShopOrderHeader : object
    {
        private string CommentField;
        private string ConfigurationIdField;
        private string CustomerOrderDelNoField;
        private string CustomerOrderLineNoField;
        private string CustomerOrderNoField;
        private string DOPIdField;
        private string DOPOrderIdField;
        private string DestinationTextField;
        private string DrawingNoField;
        private string DrawingRevField;
        private System.DateTime NeedDateField;
        private string PartDescField;
        private string PartNoField;
        private double QuantityConfirmedField;
        private double QuantityTotalField;
        private string SequenceNoField;
        private string SetNoField;
        private string ShopOrderNoField;
        private string ShopOrderReleaseNoField;
        private string ShopOrderSequenceNoField;
        private string SiteNoField;
        private string StatusField;
        private string StatusDescField;
        private string UnitOfMeasureField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Comment
        {
            get
            {
                return this.CommentField;
            }
            set
            {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ConfigurationId
        {
            get
            {
                return this.ConfigurationIdField;
            }
            set
            {
                this.ConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderDelNo
        {
            get
            {
                return this.CustomerOrderDelNoField;
            }
            set
            {
                this.CustomerOrderDelNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderLineNo
        {
            get
            {
                return this.CustomerOrderLineNoField;
            }
            set
            {
                this.CustomerOrderLineNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderNo
        {
            get
            {
                return this.CustomerOrderNoField;
            }
            set
            {
                this.CustomerOrderNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DOPId
        {
            get
            {
                return this.DOPIdField;
            }
            set
            {
                this.DOPIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DOPOrderId
        {
            get
            {
                return this.DOPOrderIdField;
            }
            set
            {
                this.DOPOrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DestinationText
        {
            get
            {
                return this.DestinationTextField;
            }
            set
            {
                this.DestinationTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DrawingNo
        {
            get
            {
                return this.DrawingNoField;
            }
            set
            {
                this.DrawingNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DrawingRev
        {
            get
            {
                return this.DrawingRevField;
            }
            set
            {
                this.DrawingRevField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime NeedDate
        {
            get
            {
                return this.NeedDateField;
            }
            set
            {
                this.NeedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDesc
        {
            get
            {
                return this.PartDescField;
            }
            set
            {
                this.PartDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNo
        {
            get
            {
                return this.PartNoField;
            }
            set
            {
                this.PartNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double QuantityConfirmed
        {
            get
            {
                return this.QuantityConfirmedField;
            }
            set
            {
                this.QuantityConfirmedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double QuantityTotal
        {
            get
            {
                return this.QuantityTotalField;
            }
            set
            {
                this.QuantityTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SequenceNo
        {
            get
            {
                return this.SequenceNoField;
            }
            set
            {
                this.SequenceNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SetNo
        {
            get
            {
                return this.SetNoField;
            }
            set
            {
                this.SetNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderNo
        {
            get
            {
                return this.ShopOrderNoField;
            }
            set
            {
                this.ShopOrderNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderReleaseNo
        {
            get
            {
                return this.ShopOrderReleaseNoField;
            }
            set
            {
                this.ShopOrderReleaseNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderSequenceNo
        {
            get
            {
                return this.ShopOrderSequenceNoField;
            }
            set
            {
                this.ShopOrderSequenceNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SiteNo
        {
            get
            {
                return this.SiteNoField;
            }
            set
            {
                this.SiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string StatusDesc
        {
            get
            {
                return this.StatusDescField;
            }
            set
            {
                this.StatusDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UnitOfMeasure
        {
            get
            {
                return this.UnitOfMeasureField;
            }
            set
            {
                this.UnitOfMeasureField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_Material", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_Material : object
    {
        private string DrawingPartNrField;
        private bool IsConsumedField;
        private string KanbanStorageField;
        private string PartDescField;
        private string PartNrField;
        private double QuantityField;
        private string SerialTypeField;
        private string UnitOfMeasureField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DrawingPartNr
        {
            get
            {
                return this.DrawingPartNrField;
            }
            set
            {
                this.DrawingPartNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool IsConsumed
        {
            get
            {
                return this.IsConsumedField;
            }
            set
            {
                this.IsConsumedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string KanbanStorage
        {
            get
            {
                return this.KanbanStorageField;
            }
            set
            {
                this.KanbanStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDesc
        {
            get
            {
                return this.PartDescField;
            }
            set
            {
                this.PartDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNr
        {
            get
            {
                return this.PartNrField;
            }
            set
            {
                this.PartNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double Quantity
        {
            get
            {
                return this.QuantityField;
            }
            set
            {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialType
        {
            get
            {
                return this.SerialTypeField;
            }
            set
            {
                this.SerialTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UnitOfMeasure
        {
            get
            {
                return this.UnitOfMeasureField;
            }
            set
            {
                this.UnitOfMeasureField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_Operation", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_Operation : object
    {
        private SOH_Guideline[] ListGuidelinesField;
        private SOH_Material[] ListMaterialField;
        private string OperationDescField;
        private string OperationNoField;
        private string WorkplaceDescField;
        private string WorkplaceNoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_Guideline[] ListGuidelines
        {
            get
            {
                return this.ListGuidelinesField;
            }
            set
            {
                this.ListGuidelinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SOH_Material[] ListMaterial
        {
            get
            {
                return this.ListMaterialField;
            }
            set
            {
                this.ListMaterialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OperationDesc
        {
            get
            {
                return this.OperationDescField;
            }
            set
            {
                this.OperationDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OperationNo
        {
            get
            {
                return this.OperationNoField;
            }
            set
            {
                this.OperationNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceDesc
        {
            get
            {
                return this.WorkplaceDescField;
            }
            set
            {
                this.WorkplaceDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceNo
        {
            get
            {
                return this.WorkplaceNoField;
            }
            set
            {
                this.WorkplaceNoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_Characteristic", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_Characteristic : object
    {
        private string NameField;
        private string NameTextField;
        private string ValueField;
        private string ValueTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string NameText
        {
            get
            {
                return this.NameTextField;
            }
            set
            {
                this.NameTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ValueText
        {
            get
            {
                return this.ValueTextField;
            }
            set
            {
                this.ValueTextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_Guideline", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class SOH_Guideline : object
    {
        private string GuidelineDescField;
        private int GuidelineSeqField;
        private string GuidelineTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string GuidelineDesc
        {
            get
            {
                return this.GuidelineDescField;
            }
            set
            {
                this.GuidelineDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int GuidelineSeq
        {
            get
            {
                return this.GuidelineSeqField;
            }
            set
            {
                this.GuidelineSeqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string GuidelineText
        {
            get
            {
                return this.GuidelineTextField;
            }
            set
            {
                this.GuidelineTextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_OrderLineInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_OrderLineInfo : object
    {
        private string MasterDeliveryNumberField;
        private string MasterDopIdField;
        private string MasterOrderNumberField;
        private string MasterPositionNumberField;
        private string MasterSiteField;
        private string MyDeliveryNumberField;
        private string MyDopIdField;
        private string MyOrderNumberField;
        private string MyPositionNumberField;
        private string MySiteField;
        private string ParentDeliveryNumberField;
        private string ParentDopIdField;
        private string ParentOrderNumberField;
        private string ParentPositionNumberField;
        private string ParentSiteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterDeliveryNumber
        {
            get
            {
                return this.MasterDeliveryNumberField;
            }
            set
            {
                this.MasterDeliveryNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterDopId
        {
            get
            {
                return this.MasterDopIdField;
            }
            set
            {
                this.MasterDopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterOrderNumber
        {
            get
            {
                return this.MasterOrderNumberField;
            }
            set
            {
                this.MasterOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterPositionNumber
        {
            get
            {
                return this.MasterPositionNumberField;
            }
            set
            {
                this.MasterPositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterSite
        {
            get
            {
                return this.MasterSiteField;
            }
            set
            {
                this.MasterSiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyDeliveryNumber
        {
            get
            {
                return this.MyDeliveryNumberField;
            }
            set
            {
                this.MyDeliveryNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyDopId
        {
            get
            {
                return this.MyDopIdField;
            }
            set
            {
                this.MyDopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyOrderNumber
        {
            get
            {
                return this.MyOrderNumberField;
            }
            set
            {
                this.MyOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyPositionNumber
        {
            get
            {
                return this.MyPositionNumberField;
            }
            set
            {
                this.MyPositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MySite
        {
            get
            {
                return this.MySiteField;
            }
            set
            {
                this.MySiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentDeliveryNumber
        {
            get
            {
                return this.ParentDeliveryNumberField;
            }
            set
            {
                this.ParentDeliveryNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentDopId
        {
            get
            {
                return this.ParentDopIdField;
            }
            set
            {
                this.ParentDopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentOrderNumber
        {
            get
            {
                return this.ParentOrderNumberField;
            }
            set
            {
                this.ParentOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentPositionNumber
        {
            get
            {
                return this.ParentPositionNumberField;
            }
            set
            {
                this.ParentPositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentSite
        {
            get
            {
                return this.ParentSiteField;
            }
            set
            {
                this.ParentSiteField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Position", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ORD_PositionWithDopTree))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ORD_PositionWithDopId))]
    internal class ORD_Position : object
    {
        private string ArticleField;
        private string ArticleDescriptionField;
        private string ConfigurationIdField;
        private string DeliveryNumberField;
        private bool HasCharacteristicsField;
        private ORD_Char[] HeaderFieldsField;
        private string MasterDeliveryNumberField;
        private string MasterOrderNumberField;
        private string MasterPositionNumberField;
        private string MasterSiteField;
        private string OrderNumberField;
        private string PositionNumberField;
        private double QuantityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Article
        {
            get
            {
                return this.ArticleField;
            }
            set
            {
                this.ArticleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ArticleDescription
        {
            get
            {
                return this.ArticleDescriptionField;
            }
            set
            {
                this.ArticleDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ConfigurationId
        {
            get
            {
                return this.ConfigurationIdField;
            }
            set
            {
                this.ConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryNumber
        {
            get
            {
                return this.DeliveryNumberField;
            }
            set
            {
                this.DeliveryNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool HasCharacteristics
        {
            get
            {
                return this.HasCharacteristicsField;
            }
            set
            {
                this.HasCharacteristicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ORD_Char[] HeaderFields
        {
            get
            {
                return this.HeaderFieldsField;
            }
            set
            {
                this.HeaderFieldsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterDeliveryNumber
        {
            get
            {
                return this.MasterDeliveryNumberField;
            }
            set
            {
                this.MasterDeliveryNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterOrderNumber
        {
            get
            {
                return this.MasterOrderNumberField;
            }
            set
            {
                this.MasterOrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterPositionNumber
        {
            get
            {
                return this.MasterPositionNumberField;
            }
            set
            {
                this.MasterPositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterSite
        {
            get
            {
                return this.MasterSiteField;
            }
            set
            {
                this.MasterSiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OrderNumber
        {
            get
            {
                return this.OrderNumberField;
            }
            set
            {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PositionNumber
        {
            get
            {
                return this.PositionNumberField;
            }
            set
            {
                this.PositionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double Quantity
        {
            get
            {
                return this.QuantityField;
            }
            set
            {
                this.QuantityField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionWithDopTree", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_PositionWithDopTree : ORD_Position
    {
        private ORD_PositionWithDopId[] DopChildOrderLinesField;
        private string MasterDopIdField;
        private string MyDopIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ORD_PositionWithDopId[] DopChildOrderLines
        {
            get
            {
                return this.DopChildOrderLinesField;
            }
            set
            {
                this.DopChildOrderLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterDopId
        {
            get
            {
                return this.MasterDopIdField;
            }
            set
            {
                this.MasterDopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyDopId
        {
            get
            {
                return this.MyDopIdField;
            }
            set
            {
                this.MyDopIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_PositionWithDopId", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_PositionWithDopId : ORD_Position
    {
        private string MyDopIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MyDopId
        {
            get
            {
                return this.MyDopIdField;
            }
            set
            {
                this.MyDopIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Char", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_Char : object
    {
        private string ErrField;
        private string NField;
        private string NTField;
        private string VField;
        private string VTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Err
        {
            get
            {
                return this.ErrField;
            }
            set
            {
                this.ErrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string N
        {
            get
            {
                return this.NField;
            }
            set
            {
                this.NField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string NT
        {
            get
            {
                return this.NTField;
            }
            set
            {
                this.NTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string V
        {
            get
            {
                return this.VField;
            }
            set
            {
                this.VField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string VT
        {
            get
            {
                return this.VTField;
            }
            set
            {
                this.VTField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_OrderOfDopId", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_OrderOfDopId : object
    {
        private string ConfigurationIdField;
        private string DopIdField;
        private string MySiteField;
        private string OrderNumberField;
        private string PartDescriptionField;
        private string PartNoField;
        private string PositionNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ConfigurationId
        {
            get
            {
                return this.ConfigurationIdField;
            }
            set
            {
                this.ConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DopId
        {
            get
            {
                return this.DopIdField;
            }
            set
            {
                this.DopIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MySite
        {
            get
            {
                return this.MySiteField;
            }
            set
            {
                this.MySiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OrderNumber
        {
            get
            {
                return this.OrderNumberField;
            }
            set
            {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDescription
        {
            get
            {
                return this.PartDescriptionField;
            }
            set
            {
                this.PartDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNo
        {
            get
            {
                return this.PartNoField;
            }
            set
            {
                this.PartNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PositionNumber
        {
            get
            {
                return this.PositionNumberField;
            }
            set
            {
                this.PositionNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_Order", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ORD_OrderWithDopTree))]
    internal class ORD_Order : object
    {
        private ORD_Char[] HeaderFieldsField;
        private string MySiteField;
        private string OrderNumberField;
        private ORD_Position[] PositionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ORD_Char[] HeaderFields
        {
            get
            {
                return this.HeaderFieldsField;
            }
            set
            {
                this.HeaderFieldsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MySite
        {
            get
            {
                return this.MySiteField;
            }
            set
            {
                this.MySiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string OrderNumber
        {
            get
            {
                return this.OrderNumberField;
            }
            set
            {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ORD_Position[] Positions
        {
            get
            {
                return this.PositionsField;
            }
            set
            {
                this.PositionsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ORD_OrderWithDopTree", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal class ORD_OrderWithDopTree : ORD_Order
    {
        private ORD_PositionWithDopTree[] DopChildOrderLinesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ORD_PositionWithDopTree[] DopChildOrderLines
        {
            get
            {
                return this.DopChildOrderLinesField;
            }
            set
            {
                this.DopChildOrderLinesField = value;
            }
        }
    }
}
