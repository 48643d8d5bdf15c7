/*
 * Holds the parsed version and the id map that TextIdTableWriter writes. The dictionary is stored
 * as passed, and its enumeration order becomes the record order in the file.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    internal class TextIdFile : ITextIdFile
    {
        private readonly ushort version;

        private readonly IDictionary<ushort, ushort> textIdPairList;

        public ushort Version
        {
            get
            {
                return this.version;
            }
        }

        public IDictionary<ushort, ushort> TextIdPairList
        {
            get
            {
                return this.textIdPairList;
            }
        }

        public TextIdFile(ushort version, IDictionary<ushort, ushort> textIdPairList)
        {
            this.version = version;
            this.textIdPairList = textIdPairList;
        }
    }
}
