/*
 * Holds the built value lists together with the version number that ValueListFileWriter writes
 * first.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    internal class ValueListFile : IValueListFile
    {
        public ValueListFile(IList<IValueList> vListElements, ushort version)
        {
            VListElements = vListElements;
            Version = version;
        }

        public IList<IValueList> VListElements { get; }

        public ushort Version { get; }
    }
}
