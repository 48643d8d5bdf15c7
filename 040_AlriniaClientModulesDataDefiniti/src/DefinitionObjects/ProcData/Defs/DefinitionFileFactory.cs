/*
 * Builds an application-type DefinitionFile from a version string and a list of element
 * definitions. The version is parsed once in the constructor. Each Create call then computes the
 * value-file size from the list and passes it, with the version and the same list, to a new
 * DefinitionFile.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData.Defs
{
    public class DefinitionFileFactory : IDefinitionFileFactory
    {
        private readonly IList<ElementDef> _procDataList;

        private readonly ushort _version;

        public DefinitionFileFactory(string version, IList<ElementDef> procDataList)
        {
            // Either argument being null throws before any field is set, so Create can rely on
            // both.
            if (version == null || procDataList == null)
            {
                throw new ArgumentNullException();
            }

            this._procDataList = procDataList;
            this._version = VersionHelper.ParseVersion(version);
        }

        public DefinitionFile Create()
        {
            // The size is recomputed on every call, so changes made to the shared list before
            // Create are reflected.
            ushort defFileSize = FileSizeCalculator.CalculateDefSize(this._procDataList);
            return new DefinitionFile(_version, DefinitionFileType.Application, defFileSize, this._procDataList);
        }
    }
}
