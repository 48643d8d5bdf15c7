namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LayoutCT
    {

        private string idField;

        private string nameField;

        private uint frameOffsetField;

        private uint maxVisibleLinesField;

        private uint offsetFirstLineField;

        private uint offsetNextLineField;

        private uint navItem1Field;

        private uint navItem2Field;

        private uint navItem3Field;

        private uint navItem4Field;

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
        public uint FrameOffset
        {
            get => this.frameOffsetField;
            set => this.frameOffsetField = value;
        }

        /// <remarks/>
        public uint MaxVisibleLines
        {
            get => this.maxVisibleLinesField;
            set => this.maxVisibleLinesField = value;
        }

        /// <remarks/>
        public uint OffsetFirstLine
        {
            get => this.offsetFirstLineField;
            set => this.offsetFirstLineField = value;
        }

        /// <remarks/>
        public uint OffsetNextLine
        {
            get => this.offsetNextLineField;
            set => this.offsetNextLineField = value;
        }

        /// <remarks/>
        public uint NavItem1
        {
            get => this.navItem1Field;
            set => this.navItem1Field = value;
        }

        /// <remarks/>
        public uint NavItem2
        {
            get => this.navItem2Field;
            set => this.navItem2Field = value;
        }

        /// <remarks/>
        public uint NavItem3
        {
            get => this.navItem3Field;
            set => this.navItem3Field = value;
        }

        /// <remarks/>
        public uint NavItem4
        {
            get => this.navItem4Field;
            set => this.navItem4Field = value;
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LayoutDefinitionCT
    {

        private LayoutCT[] layoutField;

        private string nameField;

        private ushort numberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Layout")]
        public LayoutCT[] Layout
        {
            get => this.layoutField;
            set => this.layoutField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Number
        {
            get => this.numberField;
            set => this.numberField = value;
        }
    }


}
