using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public static class LtrConfigFileActionFactory
    {
        /// <summary>
        /// The action recording the given data object: its type as the type code, its id.
        /// </summary>
        public static LtrConfigFileAction CreateFromDataObject(IdentifierSplit identifierSplit)
        {
            return new LtrConfigFileAction
            {
                DoType = (ushort)identifierSplit.DataObjectType,
                DoId = identifierSplit.DataObjectId
            };
        }
    }
}
