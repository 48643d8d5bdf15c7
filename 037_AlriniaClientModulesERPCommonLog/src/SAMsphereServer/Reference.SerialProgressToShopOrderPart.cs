namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    using System.Runtime.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_SerialProgressForShopOrderAndActionResult", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNR_SerialProgressForShopOrderAndActionResult {
        
        private int ActionNoField;
        
        private string ActionParameterField;
        
        private int QuantityDoneField;
        
        private int QuantityTotalField;
        
        private SAMsphereServer.SNR_SerialProgressInfo[] SerialStatesField;
        
        private string ShopOrderNoField;
        
        private string ShopOrderReleaseNoField;
        
        private string ShopOrderSequenceNoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNo {
            get {
                return this.ActionNoField;
            }
            set {
                this.ActionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParameter {
            get {
                return this.ActionParameterField;
            }
            set {
                this.ActionParameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int QuantityDone {
            get {
                return this.QuantityDoneField;
            }
            set {
                this.QuantityDoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int QuantityTotal {
            get {
                return this.QuantityTotalField;
            }
            set {
                this.QuantityTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SAMsphereServer.SNR_SerialProgressInfo[] SerialStates {
            get {
                return this.SerialStatesField;
            }
            set {
                this.SerialStatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderNo {
            get {
                return this.ShopOrderNoField;
            }
            set {
                this.ShopOrderNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderReleaseNo {
            get {
                return this.ShopOrderReleaseNoField;
            }
            set {
                this.ShopOrderReleaseNoField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_SerialProgressInfo", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNR_SerialProgressInfo {
        
        private System.Nullable<long> ActionIdField;
        
        private int ActionNoField;
        
        private string ActionParameterField;
        
        private System.Nullable<System.DateTime> CreationDateTimeField;
        
        private string CreationUsernameField;
        
        private long LifecycleEventIdField;
        
        private string PartNumberField;
        
        private string SerialNumberField;
        
        private string StateField;
        
        private int StepNoField;
        
        private string WorkplaceField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<long> ActionId {
            get {
                return this.ActionIdField;
            }
            set {
                this.ActionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNo {
            get {
                return this.ActionNoField;
            }
            set {
                this.ActionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParameter {
            get {
                return this.ActionParameterField;
            }
            set {
                this.ActionParameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<System.DateTime> CreationDateTime {
            get {
                return this.CreationDateTimeField;
            }
            set {
                this.CreationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CreationUsername {
            get {
                return this.CreationUsernameField;
            }
            set {
                this.CreationUsernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNumber {
            get {
                return this.PartNumberField;
            }
            set {
                this.PartNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int StepNo {
            get {
                return this.StepNoField;
            }
            set {
                this.StepNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Workplace {
            get {
                return this.WorkplaceField;
            }
            set {
                this.WorkplaceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompanyDescriptionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class CompanyDescriptionDO {
        
        private string NameField;
        
        private int NumberField;
        
        private string ShortNameField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShortName {
            get {
                return this.ShortNameField;
            }
            set {
                this.ShortNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorClassDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ErrorClassDO {
        
        private string DescriptionField;
        
        private bool EnabledField;
        
        private SAMsphereServer.ErrorGroupDO[] GroupsField;
        
        private int IdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SAMsphereServer.ErrorGroupDO[] Groups {
            get {
                return this.GroupsField;
            }
            set {
                this.GroupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorGroupDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ErrorGroupDO {
        
        private string DescriptionField;
        
        private bool EnabledField;
        
        private SAMsphereServer.ErrorDescriptionDO[] ErrorsField;
        
        private int IdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SAMsphereServer.ErrorDescriptionDO[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorDescriptionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ErrorDescriptionDO {
        
        private string DescriptionField;
        
        private bool EnabledField;
        
        private int IdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionDescriptionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ActionDescriptionDO {
        
        private string ActionDescriptionField;
        
        private int ActionNumberField;
        
        private bool AllowedForProductionField;
        
        private bool AllowedForServiceField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionDescription {
            get {
                return this.ActionDescriptionField;
            }
            set {
                this.ActionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNumber {
            get {
                return this.ActionNumberField;
            }
            set {
                this.ActionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool AllowedForProduction {
            get {
                return this.AllowedForProductionField;
            }
            set {
                this.AllowedForProductionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool AllowedForService {
            get {
                return this.AllowedForServiceField;
            }
            set {
                this.AllowedForServiceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_ConfigParamDefinition", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNR_ConfigParamDefinition {
        
        private string DescriptionField;
        
        private string IdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_MeasureValueDefinition", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNR_MeasureValueDefinition {
        
        private string DescriptionField;
        
        private string IdField;
        
        private string UnitField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Unit {
            get {
                return this.UnitField;
            }
            set {
                this.UnitField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_MissingAlriniaSerial", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNA_MissingAlriniaSerial {
        
        private string CustomerOrderDelNoField;
        
        private string CustomerOrderLineNoField;
        
        private string CustomerOrderNoField;
        
        private string MasterOrderDelNoField;
        
        private string MasterOrderLineNoField;
        
        private string MasterOrderNoField;
        
        private string PartDescriptionField;
        
        private string PartNumberField;
        
        private string SAMFamilyField;
        
        private string SerialNumberField;
        
        private string ShopOrderNoField;
        
        private string ShopOrderRelNoField;
        
        private string ShopOrderSeqNoField;
        
        private string SiteNoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderDelNo {
            get {
                return this.CustomerOrderDelNoField;
            }
            set {
                this.CustomerOrderDelNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderLineNo {
            get {
                return this.CustomerOrderLineNoField;
            }
            set {
                this.CustomerOrderLineNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderNo {
            get {
                return this.CustomerOrderNoField;
            }
            set {
                this.CustomerOrderNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterOrderDelNo {
            get {
                return this.MasterOrderDelNoField;
            }
            set {
                this.MasterOrderDelNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterOrderLineNo {
            get {
                return this.MasterOrderLineNoField;
            }
            set {
                this.MasterOrderLineNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterOrderNo {
            get {
                return this.MasterOrderNoField;
            }
            set {
                this.MasterOrderNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDescription {
            get {
                return this.PartDescriptionField;
            }
            set {
                this.PartDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNumber {
            get {
                return this.PartNumberField;
            }
            set {
                this.PartNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SAMFamily {
            get {
                return this.SAMFamilyField;
            }
            set {
                this.SAMFamilyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderNo {
            get {
                return this.ShopOrderNoField;
            }
            set {
                this.ShopOrderNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderRelNo {
            get {
                return this.ShopOrderRelNoField;
            }
            set {
                this.ShopOrderRelNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ShopOrderSeqNo {
            get {
                return this.ShopOrderSeqNoField;
            }
            set {
                this.ShopOrderSeqNoField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialCreationResult", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SerialCreationResult {
        
        private string PartNoField;
        
        private string ResultField;
        
        private string SerialNoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNo {
            get {
                return this.PartNoField;
            }
            set {
                this.PartNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialNo {
            get {
                return this.SerialNoField;
            }
            set {
                this.SerialNoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_WorkplaceDescription", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SOH_WorkplaceDescription {
        
        private string SiteNoField;
        
        private string SohoCharacteristicsField;
        
        private string WorkplaceDescriptionField;
        
        private string WorkplaceNoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SohoCharacteristics {
            get {
                return this.SohoCharacteristicsField;
            }
            set {
                this.SohoCharacteristicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceDescription {
            get {
                return this.WorkplaceDescriptionField;
            }
            set {
                this.WorkplaceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string WorkplaceNo {
            get {
                return this.WorkplaceNoField;
            }
            set {
                this.WorkplaceNoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOH_Part", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SOH_Part {
        
        private SAMsphereServer.SOH_Part[] ChildPartsField;
        
        private string MotorIdField;
        
        private string PartDescField;
        
        private string PartNoField;
        
        private double QuantityField;
        
        private string RotorIdField;
        
        private string SAMFamilyField;
        
        private string SerialTypeField;
        
        private string StatorIdField;
        
        private SAMsphereServer.SOH_PartType TypeField;
        
        private string UnitOfMeasureField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SAMsphereServer.SOH_Part[] ChildParts {
            get {
                return this.ChildPartsField;
            }
            set {
                this.ChildPartsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MotorId {
            get {
                return this.MotorIdField;
            }
            set {
                this.MotorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartDesc {
            get {
                return this.PartDescField;
            }
            set {
                this.PartDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PartNo {
            get {
                return this.PartNoField;
            }
            set {
                this.PartNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal double Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string RotorId {
            get {
                return this.RotorIdField;
            }
            set {
                this.RotorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SAMFamily {
            get {
                return this.SAMFamilyField;
            }
            set {
                this.SAMFamilyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SerialType {
            get {
                return this.SerialTypeField;
            }
            set {
                this.SerialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string StatorId {
            get {
                return this.StatorIdField;
            }
            set {
                this.StatorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SAMsphereServer.SOH_PartType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UnitOfMeasure {
            get {
                return this.UnitOfMeasureField;
            }
            set {
                this.UnitOfMeasureField = value;
            }
        }
    }
}
