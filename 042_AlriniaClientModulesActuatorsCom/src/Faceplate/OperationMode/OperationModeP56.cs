/*
 * Handles the operation mode of a P56 device through OperationModeSwitchPzd, which the base class
 * also receives. CanChangeMode is the inverse of that object's read-only flag, while
 * ChangeModeAsync writes nothing and throws NotImplementedException naming the device type from
 * the features.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.OperationMode
{
    public class OperationModeP56 : ActuatorOperationMode
    {
        private readonly ActuatorFeaturesRenlanix _features;

        public override IObservable<bool> CanChangeMode { get; }

        public OperationModeP56(RenlanixDataDefinitionFacade facade,
            ActuatorFeaturesRenlanix features
        ) : base(facade.OperationModeSwitchPzd, features)
        {
            _features = features;
            CanChangeMode = facade.OperationModeSwitchPzd.ValueAbstract.IsReadOnlyObs.GetSubject().Select(x => !x);
        }


        public override Task<bool> ChangeModeAsync(uint? value)
        {
            throw new NotImplementedException($"Not implemented for device type {_features.ActuatorInfo.DeviceIdentType}");
        }
    }
}
