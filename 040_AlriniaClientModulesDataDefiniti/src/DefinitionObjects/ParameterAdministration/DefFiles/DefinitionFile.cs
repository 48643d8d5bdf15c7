/*
 * Models a definition file as FileHeader values plus the element list. Read through
 * DefinitionFile, Count hides the base Count and is the list length cast to ushort, so it wraps
 * above 65535.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public class DefinitionFile : FileHeader
    {
        public new UInt16 Count => (ushort)ElementList.Count;

        public IList<ElementDef> ElementList { get; }

        public DefinitionFile(ushort version, DefinitionFileType type, ushort sizeOfValueFile, IList<ElementDef> elementList)
            : base(version, type, sizeOfValueFile)
        {
            this.ElementList = elementList;
        }
    }
}
