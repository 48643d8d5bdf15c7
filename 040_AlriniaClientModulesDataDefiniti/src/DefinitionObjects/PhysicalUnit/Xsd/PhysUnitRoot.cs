using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd
{
    /// <summary>
    ///     Root-Element.
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PhysUnitRoot
    {
        /// <summary>
        ///     Header-Daten
        /// </summary>
        private HeaderType headerField;

        /// <remarks />
        private UnitGroupType[] contentField;

        /// <summary>
        ///     Header-Daten
        /// </summary>
        public HeaderType Header
        {
            get => headerField;
            set => headerField = value;
        }

        /// <remarks />
        [XmlArrayItem("UnitGroup", IsNullable = false)]
        public UnitGroupType[] Content
        {
            get => contentField;
            set => contentField = value;
        }
    }
}
