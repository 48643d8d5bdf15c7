using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd
{
    /// <summary>
    ///     UnitGroup.
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class UnitGroupType
    {
        #region Fields

        private ushort identField;

        private ushort activationField;

        private ushort maxValueField;

        private ushort scaleField;

        private ushort unitField;

        private ushort doObjCntField;

        private DoObjType[] doObjField;

        #endregion

        #region Properties

        /// <remarks />
        public ushort Ident
        {
            get => identField;
            set => identField = value;
        }

        /// <remarks />
        public ushort Activation
        {
            get => activationField;
            set => activationField = value;
        }

        /// <remarks />
        public ushort MaxValue
        {
            get => maxValueField;
            set => maxValueField = value;
        }

        /// <remarks />
        public ushort Scale
        {
            get => scaleField;
            set => scaleField = value;
        }

        /// <remarks />
        public ushort Unit
        {
            get => unitField;
            set => unitField = value;
        }

        /// <remarks />
        public ushort DoObjCnt
        {
            get => doObjCntField;
            set => doObjCntField = value;
        }

        /// <remarks />
        [XmlElement("DoObj")]
        public DoObjType[] DoObj
        {
            get => doObjField;
            set => doObjField = value;
        }

        #endregion
    }
}
