/*
 * Wraps one analog input data object as a device port whose monitoring follows the port's
 * lifetime. InitAsync starts monitoring the value data object, passing this port. UnInitAsync and
 * Dispose both stop it, passing the same port. Simulation stays off because the base receives a
 * fresh BehaviorSubjectEx<bool> set to false, which nothing here changes.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceInputAnalogPortInfo : StatusInterfaceAnalogPortInfoBase, IAnalogDevicePortInfo, IDevicePortInfo, IDisposable
    {
        /// <summary>
        /// The min and max streams are passed straight to the base together with the value data
        /// object. Nothing here reads them.
        /// </summary>
        public StatusInterfaceInputAnalogPortInfo(string portTextId, DataObjectImatic<DataObjectValueDecimal> value, IObservable<decimal?> minValue, IObservable<decimal?> maxValue, IObservable<bool> enabled = null)
            : base(new BehaviorSubjectEx<bool>(false), portTextId, value,minValue, maxValue, enabled)
        {
        }

        #region IAnalogDevicePortInfo members

        public Task<bool> EnableSimulationAsync()
        {
            throw new NotImplementedException();
        }

        public Task<bool> DisableSimulationAsync()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region IDevicePortInfo members
        public virtual async Task InitAsync()
        {
            // Passing this port lets the matching StopMonitoringAsync calls in UnInitAsync and
            // Dispose refer to the same monitoring request.
            await ValueDo.StartMonitoringAsync(this);
        }

        public virtual async Task UnInitAsync()
        {
            await ValueDo.StopMonitoringAsync(this);
        }
        #endregion

        #region ISimAnalogDevicePort members

        public Task<bool> SimulateAsync(decimal value)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region IDisposable members

        public void Dispose()
        {
            ValueDo.StopMonitoringAsync(this);
        }

        #endregion
    }
}
