namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models.AC1Definitions {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.LocalizableAttribute(false)]
    public partial class dataroot : object, System.ComponentModel.INotifyPropertyChanged {
        
        private tblParamDef[] tblParamDefField;
        
        private tblStrings[] tblStringsField;
        
        private System.DateTime generatedField;
        
        private bool generatedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("tblParamDef")]
        public tblParamDef[] tblParamDef {
            get {
                return this.tblParamDefField;
            }
            set {
                this.tblParamDefField = value;
                this.RaisePropertyChanged("tblParamDef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tblStrings")]
        public tblStrings[] tblStrings {
            get {
                return this.tblStringsField;
            }
            set {
                this.tblStringsField = value;
                this.RaisePropertyChanged("tblStrings");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime generated {
            get {
                return this.generatedField;
            }
            set {
                this.generatedField = value;
                this.RaisePropertyChanged("generated");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generatedSpecified {
            get {
                return this.generatedFieldSpecified;
            }
            set {
                this.generatedFieldSpecified = value;
                this.RaisePropertyChanged("generatedSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.LocalizableAttribute(false)]
    public partial class tblParamDef : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int paramIdField;
        
        private string kBZField;
        
        private int paramGroupIdField;
        
        private bool paramGroupIdFieldSpecified;
        
        private int consistGroupIdField;
        
        private bool consistGroupIdFieldSpecified;
        
        private int dataTypeField;
        
        private bool dataTypeFieldSpecified;
        
        private string defaultValueField;
        
        private int flagsField;
        
        private int nameIdField;
        
        private int keyOnField;
        
        private bool keyOnFieldSpecified;
        
        private int keyOffField;
        
        private bool keyOffFieldSpecified;
        
        private int minValField;
        
        private bool minValFieldSpecified;
        
        private int maxValField;
        
        private bool maxValFieldSpecified;
        
        private int listNrField;
        
        private bool listNrFieldSpecified;
        
        private int v1_SlotField;
        
        private bool v1_SlotFieldSpecified;
        
        private int v1_IndexField;
        
        private bool v1_IndexFieldSpecified;
        
        private int swTextIdField;
        
        private bool swTextIdFieldSpecified;
        
        private int toolTipTextIdField;
        
        private bool toolTipTextIdFieldSpecified;
        
        private string commentField;
        
        private string groupTagField;
        
        private int groupPriorityField;
        
        private bool groupPriorityFieldSpecified;
        
        private bool useInEDDField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ParamId {
            get {
                return this.paramIdField;
            }
            set {
                this.paramIdField = value;
                this.RaisePropertyChanged("ParamId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KBZ {
            get {
                return this.kBZField;
            }
            set {
                this.kBZField = value;
                this.RaisePropertyChanged("KBZ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ParamGroupId {
            get {
                return this.paramGroupIdField;
            }
            set {
                this.paramGroupIdField = value;
                this.RaisePropertyChanged("ParamGroupId");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParamGroupIdSpecified {
            get {
                return this.paramGroupIdFieldSpecified;
            }
            set {
                this.paramGroupIdFieldSpecified = value;
                this.RaisePropertyChanged("ParamGroupIdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ConsistGroupId {
            get {
                return this.consistGroupIdField;
            }
            set {
                this.consistGroupIdField = value;
                this.RaisePropertyChanged("ConsistGroupId");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsistGroupIdSpecified {
            get {
                return this.consistGroupIdFieldSpecified;
            }
            set {
                this.consistGroupIdFieldSpecified = value;
                this.RaisePropertyChanged("ConsistGroupIdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
                this.RaisePropertyChanged("DataType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataTypeSpecified {
            get {
                return this.dataTypeFieldSpecified;
            }
            set {
                this.dataTypeFieldSpecified = value;
                this.RaisePropertyChanged("DataTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
                this.RaisePropertyChanged("DefaultValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
                this.RaisePropertyChanged("Flags");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NameId {
            get {
                return this.nameIdField;
            }
            set {
                this.nameIdField = value;
                this.RaisePropertyChanged("NameId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KeyOn {
            get {
                return this.keyOnField;
            }
            set {
                this.keyOnField = value;
                this.RaisePropertyChanged("KeyOn");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyOnSpecified {
            get {
                return this.keyOnFieldSpecified;
            }
            set {
                this.keyOnFieldSpecified = value;
                this.RaisePropertyChanged("KeyOnSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int KeyOff {
            get {
                return this.keyOffField;
            }
            set {
                this.keyOffField = value;
                this.RaisePropertyChanged("KeyOff");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyOffSpecified {
            get {
                return this.keyOffFieldSpecified;
            }
            set {
                this.keyOffFieldSpecified = value;
                this.RaisePropertyChanged("KeyOffSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MinVal {
            get {
                return this.minValField;
            }
            set {
                this.minValField = value;
                this.RaisePropertyChanged("MinVal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinValSpecified {
            get {
                return this.minValFieldSpecified;
            }
            set {
                this.minValFieldSpecified = value;
                this.RaisePropertyChanged("MinValSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MaxVal {
            get {
                return this.maxValField;
            }
            set {
                this.maxValField = value;
                this.RaisePropertyChanged("MaxVal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxValSpecified {
            get {
                return this.maxValFieldSpecified;
            }
            set {
                this.maxValFieldSpecified = value;
                this.RaisePropertyChanged("MaxValSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ListNr {
            get {
                return this.listNrField;
            }
            set {
                this.listNrField = value;
                this.RaisePropertyChanged("ListNr");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListNrSpecified {
            get {
                return this.listNrFieldSpecified;
            }
            set {
                this.listNrFieldSpecified = value;
                this.RaisePropertyChanged("ListNrSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int V1_Slot {
            get {
                return this.v1_SlotField;
            }
            set {
                this.v1_SlotField = value;
                this.RaisePropertyChanged("V1_Slot");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V1_SlotSpecified {
            get {
                return this.v1_SlotFieldSpecified;
            }
            set {
                this.v1_SlotFieldSpecified = value;
                this.RaisePropertyChanged("V1_SlotSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int V1_Index {
            get {
                return this.v1_IndexField;
            }
            set {
                this.v1_IndexField = value;
                this.RaisePropertyChanged("V1_Index");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool V1_IndexSpecified {
            get {
                return this.v1_IndexFieldSpecified;
            }
            set {
                this.v1_IndexFieldSpecified = value;
                this.RaisePropertyChanged("V1_IndexSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SwTextId {
            get {
                return this.swTextIdField;
            }
            set {
                this.swTextIdField = value;
                this.RaisePropertyChanged("SwTextId");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SwTextIdSpecified {
            get {
                return this.swTextIdFieldSpecified;
            }
            set {
                this.swTextIdFieldSpecified = value;
                this.RaisePropertyChanged("SwTextIdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ToolTipTextId {
            get {
                return this.toolTipTextIdField;
            }
            set {
                this.toolTipTextIdField = value;
                this.RaisePropertyChanged("ToolTipTextId");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToolTipTextIdSpecified {
            get {
                return this.toolTipTextIdFieldSpecified;
            }
            set {
                this.toolTipTextIdFieldSpecified = value;
                this.RaisePropertyChanged("ToolTipTextIdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GroupTag {
            get {
                return this.groupTagField;
            }
            set {
                this.groupTagField = value;
                this.RaisePropertyChanged("GroupTag");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int GroupPriority {
            get {
                return this.groupPriorityField;
            }
            set {
                this.groupPriorityField = value;
                this.RaisePropertyChanged("GroupPriority");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupPrioritySpecified {
            get {
                return this.groupPriorityFieldSpecified;
            }
            set {
                this.groupPriorityFieldSpecified = value;
                this.RaisePropertyChanged("GroupPrioritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UseInEDD {
            get {
                return this.useInEDDField;
            }
            set {
                this.useInEDDField = value;
                this.RaisePropertyChanged("UseInEDD");
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class tblStrings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int languageField;
        
        private int nameIdField;
        
        private string textField;
        
        private int offsetField;
        
        private bool offsetFieldSpecified;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
                this.RaisePropertyChanged("Language");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NameId {
            get {
                return this.nameIdField;
            }
            set {
                this.nameIdField = value;
                this.RaisePropertyChanged("NameId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("Offset");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
                this.RaisePropertyChanged("OffsetSpecified");
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
