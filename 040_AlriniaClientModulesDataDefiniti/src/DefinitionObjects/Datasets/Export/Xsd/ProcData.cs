namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProcData
    {

        private string idField;

        private string nameField;

        private string tagField;

        private string refTypeField;

        private ushort typeField;

        private string valueMinField;

        private string valueMaxField;

        private ushort unitField;

        private ushort scalFactorField;

        private ushort readAccessField;

        private ushort writeAccessField;

        private bool tctField;

        private bool tctFieldSpecified;

        private byte viewTctField;

        private bool viewTctFieldSpecified;

        private byte primaryMemoryField;

        private bool primaryMemoryFieldSpecified;

        private byte backupMemoryField;

        private bool backupMemoryFieldSpecified;

        private byte optionFlagsField;

        private bool optionFlagsFieldSpecified;

        private byte hysteresisField;

        private bool hysteresisFieldSpecified;

        private byte updateRateField;

        private bool updateRateFieldSpecified;

        private string defaultValueField;

        /// <remarks/>
        public string Id
        {
            get => this.idField;
            set => this.idField = value;
        }

        /// <remarks/>
        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public string Tag
        {
            get => this.tagField;
            set => this.tagField = value;
        }

        /// <remarks/>
        public string RefType
        {
            get => this.refTypeField;
            set => this.refTypeField = value;
        }

        /// <remarks/>
        public ushort Type
        {
            get => this.typeField;
            set => this.typeField = value;
        }

        /// <remarks/>
        public string ValueMin
        {
            get => this.valueMinField;
            set => this.valueMinField = value;
        }

        /// <remarks/>
        public string ValueMax
        {
            get => this.valueMaxField;
            set => this.valueMaxField = value;
        }

        /// <remarks/>
        public ushort Unit
        {
            get => this.unitField;
            set => this.unitField = value;
        }

        /// <remarks/>
        public ushort ScalFactor
        {
            get => this.scalFactorField;
            set => this.scalFactorField = value;
        }

        /// <remarks/>
        public ushort ReadAccess
        {
            get => this.readAccessField;
            set => this.readAccessField = value;
        }

        /// <remarks/>
        public ushort WriteAccess
        {
            get => this.writeAccessField;
            set => this.writeAccessField = value;
        }

        /// <remarks/>
        public bool Tct
        {
            get => this.tctField;
            set => this.tctField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TctSpecified
        {
            get => this.tctFieldSpecified;
            set => this.tctFieldSpecified = value;
        }

        /// <remarks/>
        public byte ViewTct
        {
            get => this.viewTctField;
            set => this.viewTctField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewTctSpecified
        {
            get => this.viewTctFieldSpecified;
            set => this.viewTctFieldSpecified = value;
        }

        /// <remarks/>
        public byte PrimaryMemory
        {
            get => this.primaryMemoryField;
            set => this.primaryMemoryField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryMemorySpecified
        {
            get => this.primaryMemoryFieldSpecified;
            set => this.primaryMemoryFieldSpecified = value;
        }

        /// <remarks/>
        public byte BackupMemory
        {
            get => this.backupMemoryField;
            set => this.backupMemoryField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackupMemorySpecified
        {
            get => this.backupMemoryFieldSpecified;
            set => this.backupMemoryFieldSpecified = value;
        }

        /// <remarks/>
        public byte OptionFlags
        {
            get => this.optionFlagsField;
            set => this.optionFlagsField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionFlagsSpecified
        {
            get => this.optionFlagsFieldSpecified;
            set => this.optionFlagsFieldSpecified = value;
        }

        /// <remarks/>
        public byte Hysteresis
        {
            get => this.hysteresisField;
            set => this.hysteresisField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HysteresisSpecified
        {
            get => this.hysteresisFieldSpecified;
            set => this.hysteresisFieldSpecified = value;
        }

        /// <remarks/>
        public byte UpdateRate
        {
            get => this.updateRateField;
            set => this.updateRateField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateRateSpecified
        {
            get => this.updateRateFieldSpecified;
            set => this.updateRateFieldSpecified = value;
        }

        /// <remarks/>
        public string DefaultValue
        {
            get => this.defaultValueField;
            set => this.defaultValueField = value;
        }
    }


}
