namespace Alrinia.Client.Modules.ERP.Common.Logic.SAMsphereServer {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class SerialDO {
        
        private string ContextRef1Field;
        
        private string ContextRef2Field;
        
        private string ContextRef3Field;
        
        private string ContextRef4Field;
        
        private string ContextRefTypeField;
        
        private string ContextRefTypeDescField;
        
        private System.DateTime CreationDateField;


        private System.Nullable<long> CurrentBOMTopNodeIdField;
        
        private string CurrentConfigurationIdField;
        
        private string CurrentMotorIdField;
        
        private SerialPropDO[] CurrentPropertiesField;
        
        private System.Nullable<long> DeliveryBOMTopNodeIdField;

        private string DeliveryConfigurationIdField;
        
        private string DeliveryDeviceNumberField;
        
        private string DeliveryMotorIdField;
        
        private SerialPropDO[] DeliveryPropertiesField;
        
        private int FormatField;
        
        private int IfaxMasterSiteNoField;
        
        private string IfaxProjectField;
        
        private string MasterContextRef1Field;
        
        private string MasterContextRef2Field;
        
        private string MasterContextRef3Field;
        
        private string MasterContextRef4Field;
        
        private string MasterContextRefTypeField;
        
        private string MasterContextRefTypeDescField;
        
        private string ParentPartNumberField;
        
        private string ParentSerialNumberField;
        
        private string PartDescriptionField;

        private string PartNumberField;
        
        private string SerialNumberField;
        
        private string StateField;
        
        private string TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRef1 {
            get {
                return this.ContextRef1Field;
            }
            set {
                this.ContextRef1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRef2 {
            get {
                return this.ContextRef2Field;
            }
            set {
                this.ContextRef2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRef3 {
            get {
                return this.ContextRef3Field;
            }
            set {
                this.ContextRef3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRef4 {
            get {
                return this.ContextRef4Field;
            }
            set {
                this.ContextRef4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRefType {
            get {
                return this.ContextRefTypeField;
            }
            set {
                this.ContextRefTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ContextRefTypeDesc {
            get {
                return this.ContextRefTypeDescField;
            }
            set {
                this.ContextRefTypeDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                this.CreationDateField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<long> CurrentBOMTopNodeId {
            get {
                return this.CurrentBOMTopNodeIdField;
            }
            set {
                this.CurrentBOMTopNodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CurrentConfigurationId {
            get {
                return this.CurrentConfigurationIdField;
            }
            set {
                this.CurrentConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CurrentMotorId {
            get {
                return this.CurrentMotorIdField;
            }
            set {
                this.CurrentMotorIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SerialPropDO[] CurrentProperties {
            get {
                return this.CurrentPropertiesField;
            }
            set {
                this.CurrentPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<long> DeliveryBOMTopNodeId {
            get {
                return this.DeliveryBOMTopNodeIdField;
            }
            set {
                this.DeliveryBOMTopNodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryConfigurationId {
            get {
                return this.DeliveryConfigurationIdField;
            }
            set {
                this.DeliveryConfigurationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryDeviceNumber {
            get {
                return this.DeliveryDeviceNumberField;
            }
            set {
                this.DeliveryDeviceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DeliveryMotorId {
            get {
                return this.DeliveryMotorIdField;
            }
            set {
                this.DeliveryMotorIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal SerialPropDO[] DeliveryProperties {
            get {
                return this.DeliveryPropertiesField;
            }
            set {
                this.DeliveryPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Format {
            get {
                return this.FormatField;
            }
            set {
                this.FormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int IfaxMasterSiteNo {
            get {
                return this.IfaxMasterSiteNoField;
            }
            set {
                this.IfaxMasterSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string IfaxProject {
            get {
                return this.IfaxProjectField;
            }
            set {
                this.IfaxProjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRef1 {
            get {
                return this.MasterContextRef1Field;
            }
            set {
                this.MasterContextRef1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRef2 {
            get {
                return this.MasterContextRef2Field;
            }
            set {
                this.MasterContextRef2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRef3 {
            get {
                return this.MasterContextRef3Field;
            }
            set {
                this.MasterContextRef3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRef4 {
            get {
                return this.MasterContextRef4Field;
            }
            set {
                this.MasterContextRef4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRefType {
            get {
                return this.MasterContextRefTypeField;
            }
            set {
                this.MasterContextRefTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string MasterContextRefTypeDesc {
            get {
                return this.MasterContextRefTypeDescField;
            }
            set {
                this.MasterContextRefTypeDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentPartNumber {
            get {
                return this.ParentPartNumberField;
            }
            set {
                this.ParentPartNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ParentSerialNumber {
            get {
                return this.ParentSerialNumberField;
            }
            set {
                this.ParentSerialNumberField = value;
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
        internal string State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialPropDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class SerialPropDO {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LifecycleEventDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class LifecycleEventDO {
        
        private string CreatedByField;
        
        private System.DateTime CreatedDateField;
        
        private string EventRef1Field;
        
        private string EventRef2Field;
        
        private string EventRef3Field;
        
        private string EventRef4Field;
        
        private string EventRefTypeField;
        
        private string EventRefTypeDescField;
        
        private int EventTypeField;
        
        private string EventTypeLongDescField;
        
        private string EventTypeShortDescField;
        
        private bool IsClosedField;
        
        private long LifecycleEventIdField;
        
        private ActionDO[] ListActionsField;
        
        private ConfigParamDO[] ListConfigParametersField;
        
        private MeasureValueDO[] ListMeasureValuesField;
        
        private ProcessStepDO[] ListProcessStepsField;
        
        private string ModifiedByField;
        
        private System.DateTime ModifiedDateField;
        
        private string PartDescriptionField;
        
        private string PartNumberField;
        
        private int ProcessStateField;
        
        private string ProcessStateDescField;
        
        private bool ProcessStopChangeField;
        
        private bool ProcessStopErrorField;
        
        private bool ProcessStopQualityField;
        
        private string SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                this.CreatedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                this.CreatedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef1 {
            get {
                return this.EventRef1Field;
            }
            set {
                this.EventRef1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef2 {
            get {
                return this.EventRef2Field;
            }
            set {
                this.EventRef2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef3 {
            get {
                return this.EventRef3Field;
            }
            set {
                this.EventRef3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef4 {
            get {
                return this.EventRef4Field;
            }
            set {
                this.EventRef4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRefType {
            get {
                return this.EventRefTypeField;
            }
            set {
                this.EventRefTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRefTypeDesc {
            get {
                return this.EventRefTypeDescField;
            }
            set {
                this.EventRefTypeDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int EventType {
            get {
                return this.EventTypeField;
            }
            set {
                this.EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventTypeLongDesc {
            get {
                return this.EventTypeLongDescField;
            }
            set {
                this.EventTypeLongDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventTypeShortDesc {
            get {
                return this.EventTypeShortDescField;
            }
            set {
                this.EventTypeShortDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool IsClosed {
            get {
                return this.IsClosedField;
            }
            set {
                this.IsClosedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ActionDO[] ListActions {
            get {
                return this.ListActionsField;
            }
            set {
                this.ListActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ConfigParamDO[] ListConfigParameters {
            get {
                return this.ListConfigParametersField;
            }
            set {
                this.ListConfigParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal MeasureValueDO[] ListMeasureValues {
            get {
                return this.ListMeasureValuesField;
            }
            set {
                this.ListMeasureValuesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ProcessStepDO[] ListProcessSteps {
            get {
                return this.ListProcessStepsField;
            }
            set {
                this.ListProcessStepsField = value;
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
        internal string PartDescription {
            get {
                return this.PartDescriptionField;
            }
            set {
                this.PartDescriptionField = value;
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
        internal int ProcessState {
            get {
                return this.ProcessStateField;
            }
            set {
                this.ProcessStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ProcessStateDesc {
            get {
                return this.ProcessStateDescField;
            }
            set {
                this.ProcessStateDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ProcessStopChange {
            get {
                return this.ProcessStopChangeField;
            }
            set {
                this.ProcessStopChangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ProcessStopError {
            get {
                return this.ProcessStopErrorField;
            }
            set {
                this.ProcessStopErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool ProcessStopQuality {
            get {
                return this.ProcessStopQualityField;
            }
            set {
                this.ProcessStopQualityField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ActionDO {
        
        private string ActionDescriptionField;
        
        private int ActionNumberField;
        
        private string ActionParamField;
        
        private System.DateTime DateField;
        
        private bool DeletedField;
        
        private ErrorDO[] ErrorsField;
        
        private long IdField;
        
        private long LifecycleEventIdField;
        
        private string SiteLongDescField;
        
        private int SiteNoField;
        
        private string SiteShortDescField;
        
        private string UserField;
        
        private string WorkstationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionDescription {
            get {
                return this.ActionDescriptionField;
            }
            set {
                this.ActionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNumber {
            get {
                return this.ActionNumberField;
            }
            set {
                this.ActionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParam {
            get {
                return this.ActionParamField;
            }
            set {
                this.ActionParamField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Deleted {
            get {
                return this.DeletedField;
            }
            set {
                this.DeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ErrorDO[] Errors {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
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
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SiteLongDesc {
            get {
                return this.SiteLongDescField;
            }
            set {
                this.SiteLongDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string SiteShortDesc {
            get {
                return this.SiteShortDescField;
            }
            set {
                this.SiteShortDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Workstation {
            get {
                return this.WorkstationField;
            }
            set {
                this.WorkstationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigParamDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ConfigParamDO {
        
        private string DescriptionField;
        
        private long LifecycleEventIdField;
        
        private string NameField;
        
        private string ValueField;
        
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
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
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
        internal string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureValueDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class MeasureValueDO {
        
        private string DescriptionField;
        
        private long LifecycleEventIdField;
        
        private string NameField;
        
        private string UnitField;
        
        private string ValueField;
        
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
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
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
        internal string Unit {
            get {
                return this.UnitField;
            }
            set {
                this.UnitField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessStepDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ProcessStepDO {
        
        private System.Nullable<long> ActionIdField;
        
        private string ActionNameField;
        
        private int ActionNumberField;
        
        private string ActionParameterField;
        
        private bool CanDoNextField;
        
        private int IdField;
        
        private bool ImpossibleField;
        
        private long LifecycleEventIdField;
        
        private bool OnceField;
        
        private bool OptionalField;
        
        private int[] PostField;
        
        private int[] PreField;
        
        private string RuleRuntimeField;
        
        private string StateField;
        
        private bool ToDoNextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Nullable<long> ActionId {
            get {
                return this.ActionIdField;
            }
            set {
                this.ActionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionName {
            get {
                return this.ActionNameField;
            }
            set {
                this.ActionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNumber {
            get {
                return this.ActionNumberField;
            }
            set {
                this.ActionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParameter {
            get {
                return this.ActionParameterField;
            }
            set {
                this.ActionParameterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool CanDoNext {
            get {
                return this.CanDoNextField;
            }
            set {
                this.CanDoNextField = value;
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
        internal bool Impossible {
            get {
                return this.ImpossibleField;
            }
            set {
                this.ImpossibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long LifecycleEventId {
            get {
                return this.LifecycleEventIdField;
            }
            set {
                this.LifecycleEventIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Once {
            get {
                return this.OnceField;
            }
            set {
                this.OnceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool Optional {
            get {
                return this.OptionalField;
            }
            set {
                this.OptionalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int[] Post {
            get {
                return this.PostField;
            }
            set {
                this.PostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int[] Pre {
            get {
                return this.PreField;
            }
            set {
                this.PreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string RuleRuntime {
            get {
                return this.RuleRuntimeField;
            }
            set {
                this.RuleRuntimeField = value;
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
        internal bool ToDoNext {
            get {
                return this.ToDoNextField;
            }
            set {
                this.ToDoNextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ErrorDO {
        
        private int ErrorClassNoField;
        
        private string ErrorClassNoDescField;
        
        private string ErrorDescField;
        
        private int ErrorGroupNoField;
        
        private string ErrorGroupNoDescField;
        
        private int ErrorNoField;
        
        private long IdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ErrorClassNo {
            get {
                return this.ErrorClassNoField;
            }
            set {
                this.ErrorClassNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ErrorClassNoDesc {
            get {
                return this.ErrorClassNoDescField;
            }
            set {
                this.ErrorClassNoDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ErrorDesc {
            get {
                return this.ErrorDescField;
            }
            set {
                this.ErrorDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ErrorGroupNo {
            get {
                return this.ErrorGroupNoField;
            }
            set {
                this.ErrorGroupNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ErrorGroupNoDesc {
            get {
                return this.ErrorGroupNoDescField;
            }
            set {
                this.ErrorGroupNoDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ErrorNo {
            get {
                return this.ErrorNoField;
            }
            set {
                this.ErrorNoField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyValuePairOfstringstring", Namespace="http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    internal partial struct KeyValuePairOfstringstring {
        
        private string keyField;
        
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionValidityDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    internal partial class ActionValidityDO {
        
        private int ActionNumberField;
        
        private string ActionParamField;
        
        private string ActionParamInProcessField;
        
        private int ErrCodeField;
        
        private string ErrMessageField;
        
        private string EventRef1Field;
        
        private string EventRef2Field;
        
        private string EventRef3Field;
        
        private string EventRef4Field;
        
        private string EventRefTypeField;
        
        private int EventTypeField;
        
        private string SerialField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ActionNumber {
            get {
                return this.ActionNumberField;
            }
            set {
                this.ActionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParam {
            get {
                return this.ActionParamField;
            }
            set {
                this.ActionParamField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ActionParamInProcess {
            get {
                return this.ActionParamInProcessField;
            }
            set {
                this.ActionParamInProcessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ErrCode {
            get {
                return this.ErrCodeField;
            }
            set {
                this.ErrCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ErrMessage {
            get {
                return this.ErrMessageField;
            }
            set {
                this.ErrMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef1 {
            get {
                return this.EventRef1Field;
            }
            set {
                this.EventRef1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef2 {
            get {
                return this.EventRef2Field;
            }
            set {
                this.EventRef2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef3 {
            get {
                return this.EventRef3Field;
            }
            set {
                this.EventRef3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRef4 {
            get {
                return this.EventRef4Field;
            }
            set {
                this.EventRef4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string EventRefType {
            get {
                return this.EventRefTypeField;
            }
            set {
                this.EventRefTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int EventType {
            get {
                return this.EventTypeField;
            }
            set {
                this.EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Serial {
            get {
                return this.SerialField;
            }
            set {
                this.SerialField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_DeviceRecord", Namespace="http://schemas.datacontract.org/2004/07/SAMsphere")]
    internal partial class SNR_DeviceRecord {
        
        private string CustomerOrderDelNoField;
        
        private string CustomerOrderLineNoField;
        
        private string CustomerOrderNoField;
        
        private long DeviceIdField;
        
        private string PartNoField;
        
        private SerialPropDO[] PropertiesField;
        
        private string SerialField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderDelNo {
            get {
                return this.CustomerOrderDelNoField;
            }
            set {
                this.CustomerOrderDelNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderLineNo {
            get {
                return this.CustomerOrderLineNoField;
            }
            set {
                this.CustomerOrderLineNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string CustomerOrderNo {
            get {
                return this.CustomerOrderNoField;
            }
            set {
                this.CustomerOrderNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal long DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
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
        internal SerialPropDO[] Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Serial {
            get {
                return this.SerialField;
            }
            set {
                this.SerialField = value;
            }
        }
    }
}
