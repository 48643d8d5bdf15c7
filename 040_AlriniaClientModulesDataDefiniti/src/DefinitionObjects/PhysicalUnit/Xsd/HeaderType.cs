using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd
{
    /// <summary>
    ///     Header-Datei.
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class HeaderType
    {
        #region Fields

        private byte version_LField;

        private byte version_HField;

        #endregion

        #region Constructors

        public HeaderType()
        {
            version_LField = 0;
            version_HField = 0;
        }

        #endregion

        #region Properties

        /// <remarks />
        public byte Version_L
        {
            get => version_LField;
            set => version_LField = value;
        }

        /// <remarks />
        public byte Version_H
        {
            get => version_HField;
            set => version_HField = value;
        }

        #endregion
    }
}
