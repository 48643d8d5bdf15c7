using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd
{
    /// <summary>
    ///     DoObj.
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DoObjType
    {
        #region Fields

        private DoObjTypeDoType doTypeField;

        private ushort doIDField;

        #endregion

        #region Properties

        /// <summary>
        ///     The Do Type.
        /// </summary>
        public DoObjTypeDoType DoType
        {
            get => doTypeField;
            set => doTypeField = value;
        }

        /// <summary>
        ///     Die Do_Id.
        /// </summary>
        public ushort DoID
        {
            get => doIDField;
            set => doIDField = value;
        }

        #endregion
    }
}
