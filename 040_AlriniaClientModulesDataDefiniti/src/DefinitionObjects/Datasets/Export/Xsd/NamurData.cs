namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NamurData
    {

        private string procDataIdField;

        private bool inversionField;

        private uint changeToField;

        private uint[] groupSignalIdField;

        /// <remarks/>
        public string ProcDataId
        {
            get => this.procDataIdField;
            set => this.procDataIdField = value;
        }

        /// <remarks/>
        public bool Inversion
        {
            get => this.inversionField;
            set => this.inversionField = value;
        }

        /// <remarks/>
        public uint ChangeTo
        {
            get => this.changeToField;
            set => this.changeToField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GroupSignalId")]
        public uint[] GroupSignalId
        {
            get => this.groupSignalIdField;
            set => this.groupSignalIdField = value;
        }
    }


}
