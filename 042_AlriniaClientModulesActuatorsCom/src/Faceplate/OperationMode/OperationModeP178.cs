/*
 * Handles the operation mode of a P178 device, passing OperationModeSwitchPzd to the base class
 * while changes go through the virtual operation mode parameter. CanChangeMode is the inverse of
 * that parameter's read-only flag.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.OperationMode
{
    public class OperationModeP178 : ActuatorOperationMode
    {
        private readonly DataDefinitionFacadeP178 _facadeP178;

        public override IObservable<bool> CanChangeMode { get; }

        public OperationModeP178(DataDefinitionFacadeP178 facadeP178,
            ActuatorFeaturesRenlanix features
        ) : base(facadeP178.OperationModeSwitchPzd, features)

        {
            _facadeP178 = facadeP178;
            CanChangeMode = facadeP178.VirtualOperationModePrm.ValueAbstract.IsReadOnlyObs.GetSubject().Select(x => !x);
        }


        public override Task<bool> ChangeModeAsync(uint? value)
        {
            // The value is stored locally as user input first, so the following write sends it and
            // the returned task carries the write's result.
            _facadeP178.VirtualOperationModePrm.Value.SetValue(value, OriginOfValue.UserInput);
            return _facadeP178.VirtualOperationModePrm.WriteValueAsync();
        }
    }
}
