using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataDefinition
{
    /// <summary>
    /// View model over the data definition (parameter set) of a device. It shares the owner's
    /// subject, so it always sees the service of the currently connected device.
    /// </summary>
    public class DataDefinitionViewModel : DisposableReactiveObject
    {
        public DataDefinitionViewModel(BehaviorSubjectEx<IDataDefinitionService> dataDefinitionServiceObs)
        {
            DataDefinitionServiceObs = dataDefinitionServiceObs;
        }

        public BehaviorSubjectEx<IDataDefinitionService> DataDefinitionServiceObs { get; }
    }
}
