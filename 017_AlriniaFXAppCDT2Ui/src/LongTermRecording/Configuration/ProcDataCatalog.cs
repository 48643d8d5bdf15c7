/*
 * Pairs a name with a list of data objects; both settable properties start out null.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration
{
    public class ProcDataCatalog
    {
        public string Name { get; set; }

        public List<DataObjectRenlanix> UiDataObjects { get; set; }
    }
}
