/*
 * Builds a text-id table from element definitions, mapping each element's id, cast to ushort, to
 * its text number. A SortedDictionary keeps the pairs in ascending id order, which
 * TextIdTableWriter then emits as is.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public class ProcTextIdFileFactory : ITextIdFileFactory
    {
        private readonly IList<ElementDef> procDataList;

        private readonly string version;

        public ProcTextIdFileFactory(IList<ElementDef> procDataList, string version)
        {
            this.procDataList = procDataList;
            this.version = version;
        }

        public ITextIdFile Create()
        {
            SortedDictionary<ushort, ushort> textIdPairList = new SortedDictionary<ushort, ushort>();

            foreach (ElementDef pd in this.procDataList)
            {
                // Null entries in the list are skipped rather than rejected.
                if (pd == null)
                {
                    continue;
                }

                ushort procId = (ushort) pd.Id;

                try
                {
                    textIdPairList.Add(procId, pd.TextNumber);
                }
                catch (ArgumentException ex)
                {
                    // A repeated id makes Add throw; it is rethrown with the offending id prefixed
                    // to the message.
                    throw new ArgumentException("Prozessdatum <" + procId + "> " + ex.Message);
                }
            }

            return new TextIdFile(VersionHelper.ParseVersion(this.version), textIdPairList);
        }
    }
}
