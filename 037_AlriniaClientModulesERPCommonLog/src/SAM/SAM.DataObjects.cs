#pragma warning disable 1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.SAM {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionValidity", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ActionValidity {
        
        private int ErrCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrCode {
            get {
                return this.ErrCodeField;
            }
            set {
                this.ErrCodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompanyDescriptionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class CompanyDescriptionDO {
        
        private string IfaxServerField;
        
        private string NameField;
        
        private int NumberField;
        
        private string ShortNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IfaxServer {
            get {
                return this.IfaxServerField;
            }
            set {
                this.IfaxServerField = value;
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
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortName {
            get {
                return this.ShortNameField;
            }
            set {
                this.ShortNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionDescriptionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ActionDescriptionDO {
        
        private string ActionDescriptionField;
        
        private int ActionNumberField;
        
        private bool AllowedForProductionField;
        
        private bool AllowedForServiceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionDescription {
            get {
                return this.ActionDescriptionField;
            }
            set {
                this.ActionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActionNumber {
            get {
                return this.ActionNumberField;
            }
            set {
                this.ActionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowedForProduction {
            get {
                return this.AllowedForProductionField;
            }
            set {
                this.AllowedForProductionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowedForService {
            get {
                return this.AllowedForServiceField;
            }
            set {
                this.AllowedForServiceField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataPoolDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class DataPoolDO {
        
        private int ActionOrderField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType ActionTypeField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.ConfigParamDO[] ConfigParametersField;
        
        private string CreatedByField;
        
        private System.DateTime CreatedDateField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.MeasureValueDO[] MeasureValuesField;
        
        private string ModifiedByField;
        
        private System.DateTime ModifiedDateField;
        
        private string SerialNumberField;
        
        private Alrinia.Client.Modules.ERP.Common.Logic.SAM.DataPoolState StateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActionOrder {
            get {
                return this.ActionOrderField;
            }
            set {
                this.ActionOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ActionType ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                this.ActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.ConfigParamDO[] ConfigParameters {
            get {
                return this.ConfigParametersField;
            }
            set {
                this.ConfigParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                this.CreatedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                this.CreatedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.MeasureValueDO[] MeasureValues {
            get {
                return this.MeasureValuesField;
            }
            set {
                this.MeasureValuesField = value;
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alrinia.Client.Modules.ERP.Common.Logic.SAM.DataPoolState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigParamDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ConfigParamDO {
        
        private string DescriptionField;
        
        private string NameField;
        
        private string ValueField;
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureValueDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class MeasureValueDO {
        
        private string DescriptionField;
        
        private string NameField;
        
        private string UnitField;
        
        private string ValueField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.UnitField;
            }
            set {
                this.UnitField = value;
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SerialPropDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class SerialPropDO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyValuePairOfstringstring", Namespace="http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    public partial struct KeyValuePairOfstringstring {
        
        private string keyField;
        
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_ConfigParamDefinition", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNR_ConfigParamDefinition {
        
        private string DescriptionField;
        
        private string IdField;
        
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
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ActionDO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ProcessDO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorClassDO", Namespace="http://schemas.datacontract.org/2004/07/SAM.Serials.DataObjects")]
    public partial class ErrorClassDO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_MeasureValueDefinition", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNR_MeasureValueDefinition {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_IsFinishedResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNR_IsFinishedResult {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNR_SerialActionStateOverview", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNR_SerialActionStateOverview {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_DeviceRecord", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNA_DeviceRecord {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_MauschelLogEntry", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNA_MauschelLogEntry {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_SearchExpression", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNA_SearchExpression {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_SearchResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNA_SearchResult {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SNA_SerialRecord", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SNA_SerialRecord {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="STL_ComponentTreeNode", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class STL_ComponentTreeNode {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="STL_PartList", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class STL_PartList {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="STL_PartListTree", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class STL_PartListTree {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartListHead", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class PartListHead {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_Description", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_Description {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_Route", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_Route {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_ScanInResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_ScanInResult {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "1.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SUP_ScanOutResult", Namespace="http://schemas.datacontract.org/2004/07/SAMServer")]
    public partial class SUP_ScanOutResult {
    }
}
