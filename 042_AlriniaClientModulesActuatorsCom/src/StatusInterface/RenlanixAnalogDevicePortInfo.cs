/*
 * Exposes a port's analog readings as observables that follow whichever data object the port's
 * signal currently references, and lets a decimal value be simulated on that object. Each stream
 * is built from the base class's referenced-object subject and switches to the newest object. A
 * stream yields null when the object's value is not of the kind it needs. Raw minimum and maximum
 * double as the scale points. The relative range is fixed at 0 to 100, and the EU values are
 * constant zeros. SimulateAsync needs simulation already enabled on the referenced object, for
 * example through the base class's EnableSimulationAsync.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

// ReSharper disable ConvertToAutoPropertyWhenPossible
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public class RenlanixAnalogDevicePortInfo : RenlanixDevicePortInfo, IAnalogDevicePortInfo
    {
        public IObservable<decimal?> RawValue { get; }
        public IObservable<decimal?> RawMinValue { get; }
        public IObservable<decimal?> RawMaxValue { get; }
        public IObservable<decimal?> RawMinScalePoint { get; }
        public IObservable<decimal?> RawMaxScalePoint { get; }
        public IObservable<decimal?> RelativeMinValue => Observable.Return<decimal?>(0m);
        public IObservable<decimal?> RelativeMaxValue => Observable.Return<decimal?>(100m);
        public IObservable<string> EuUnit { get; }
        public IObservable<decimal?> EuValue { get; } = Observable.Return<decimal?>(0.0m);
        public IObservable<decimal?> RelativeValue { get; } = Observable.Return<decimal?>(0.0m);
        public IObservable<decimal?> EuMinValue { get; } = Observable.Return<decimal?>(0.0m);
        public IObservable<decimal?> EuMaxValue { get; } = Observable.Return<decimal?>(0.0m);
        public RenlanixAnalogDevicePortInfo(DataDefinitionServiceRenlanix dataDefinitionService,
            MenuItem menuItem, DataObjectRenlanix<DataObjectValueEnum> signal, ActuatorFeaturesRenlanix features)
            : base(dataDefinitionService, menuItem, signal, features)
        {
            // Switch drops the previous object's value stream as soon as the reference changes, so
            // updates from an object no longer referenced do not pass through. A value that is not
            // DataObjectValueScaled gives a single null. ReusableReplay().RefCount() lets all
            // subscribers share one upstream subscription.
            RawValue = Observable.Switch(ReferencedDataObjectObs
                .GetSubject(nameof(RenlanixAnalogDevicePortInfo))
                .Select(x => x?.ValueAbstract is DataObjectValueScaled dataObject ? dataObject.ValueBaseObs
                    .GetSubject()
                    .Select(y => y) : Observable.Return((decimal?)null)))
                .ReusableReplay()
                .RefCount();

            // UiValueMin is taken once per referenced object, so later changes to it on the same
            // object are not followed. The same stream is stored in both the raw minimum and the
            // minimum scale point.
            RawMinValue = RawMinScalePoint = Observable.Switch(ReferencedDataObjectObs
                .GetSubject(nameof(RenlanixAnalogDevicePortInfo))
                .Select(x => x?.ValueAbstract is IDecimalUnitValue dataObject ? Observable.Return(dataObject.UiValueMin) :
                    Observable.Return((decimal?)null)))
                .ReusableReplay()
                .RefCount();
            // Like the minimum, UiValueMax is read once each time the reference changes and serves
            // as both the raw maximum and the maximum scale point.
            RawMaxValue = RawMaxScalePoint = Observable.Switch(ReferencedDataObjectObs
                .GetSubject(nameof(RenlanixAnalogDevicePortInfo))
                .Select(x => x?.ValueAbstract is IDecimalUnitValue dataObject ? Observable.Return(dataObject.UiValueMax) :
                    Observable.Return((decimal?)null)))
                .ReusableReplay()
                .RefCount();
            // An object whose value carries no unit gives a null unit string.
            EuUnit = Observable.Switch(ReferencedDataObjectObs
                .GetSubject(nameof(RenlanixAnalogDevicePortInfo))
                .Select(x => x?.ValueAbstract is IUnitValue dataObject ? Observable.Return(dataObject.UnitString) : Observable.Return((string)null)))
                .ReusableReplay()
                .RefCount();
        }

        /// <summary>
        /// Returns false when there is nothing to simulate. It throws when simulation is off.
        /// Otherwise it writes the value and returns the object's own simulation result.
        /// </summary>
        public async Task<bool> SimulateAsync(decimal value)
        {
            if (ReferencedDataObject == null)
                return false;
            // The actuator's scaled-error process datum is excluded and reports false instead of
            // throwing.
            if (ReferencedDataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.PZD_0_ActuatorScaledError))
                return false;
            if (!ReferencedDataObject.SimulationEnabled)
                throw new InvalidOperationException(
                    $"{ReferencedDataObject.ID} simulation is not enabled");
            // Any exception raised while casting or assigning UiValue is rethrown as
            // InvalidCastException, with the object's ID in the message.
            try
            {
                ((DataObjectValueDecimal)ReferencedDataObject.ValueAbstract).UiValue = value;
            }
            catch (Exception)
            {
                throw new InvalidCastException(
                    $"Casting {nameof(ReferencedDataObject.ValueAbstract)} of {ReferencedDataObject.ID} to {nameof(DataObjectValueDecimal)} failed.");
            }

            return await ReferencedDataObject.SimulateDataObjectValueAsync();
        }
    }
}
