/*
 * Exposes a device's open and close tripping torques, with their limits, as shared observables
 * shown in the device's selected torque unit, and writes new tripping torques back in the device's
 * own scale. The selected unit comes from the torque-unit parameter's list item, with deca-Nm
 * folded into Nm. Each torque stream combines that unit with one data object's value stream, so a
 * unit change re-emits every torque. Writable flags follow each parameter's read/write state. A
 * write stages the converted value in UiValue and then asks the data object to send it.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.TrippingTorques
{
    public class RenlanixTrippingTorques : ITrippingTorqueService
    {
        /// <summary>
        /// Newton-metres in one pound-foot; dividing by it turns Nm into lb-ft, and multiplying
        /// turns lb-ft back into Nm.
        /// </summary>
        private const decimal FtLbFactor = 1.3558179483314004m;

        private readonly RenlanixDataDefinitionFacade _definitionFacade;

        public IObservable<TorqueUnit> Unit { get; }

        public IObservable<bool> CanWriteTrippingTorqueOpen { get; }
        public IObservable<bool> CanWriteTrippingTorqueClose { get; }

        public IObservable<decimal?> CurrentTrippingTorqueOpen { get; }
        public IObservable<decimal?> MinTrippingTorqueOpen { get; }
        public IObservable<decimal?> MaxTrippingTorqueOpen { get; }

        public IObservable<decimal?> CurrentTrippingTorqueClose { get; }
        public IObservable<decimal?> MinTrippingTorqueClose { get; }
        public IObservable<decimal?> MaxTrippingTorqueClose { get; }

        public RenlanixTrippingTorques(RenlanixDataDefinitionFacade definitionFacade)
        {
            _definitionFacade = definitionFacade;

            // Unit must be assigned before the GetTorqueObservable calls below, because each of
            // them combines with it; RefCount lets those six streams share one subscription to the
            // unit parameter.
            Unit = definitionFacade.TorqueUnitPrm.Value
                                   .WhenAnyValue(x => x.SelectedValue.ValueListItem)
                                   .Select(ToTorqueUnit)
                                   .Select(x => x == TorqueUnit.Metric_deca_Nm ? TorqueUnit.Metric_Nm : x) // on this device and in this context "deca-Nm" is useless
                                   .ReusableReplay(1)
                                   .RefCount();

            CurrentTrippingTorqueOpen  = GetTorqueObservable(definitionFacade.TrippingTorqueOpenPrm);
            MinTrippingTorqueOpen      = GetTorqueObservable(definitionFacade.TrippingTorqueOpenMinPrm);
            MaxTrippingTorqueOpen      = GetTorqueObservable(definitionFacade.TrippingTorqueOpenMaxPrm);
            CurrentTrippingTorqueClose = GetTorqueObservable(definitionFacade.TrippingTorqueClosePrm);
            MinTrippingTorqueClose     = GetTorqueObservable(definitionFacade.TrippingTorqueCloseMinPrm);
            MaxTrippingTorqueClose     = GetTorqueObservable(definitionFacade.TrippingTorqueCloseMaxPrm);

            // Only ReadWrite gives true; every other read/write state, including read-only, gives
            // false.
            CanWriteTrippingTorqueOpen = definitionFacade.TrippingTorqueOpenPrm.WhenAnyValue(x => x.ReadWriteState).Select(x => x == ReadWriteType.ReadWrite);
            CanWriteTrippingTorqueClose = definitionFacade.TrippingTorqueClosePrm.WhenAnyValue(x => x.ReadWriteState).Select(x => x == ReadWriteType.ReadWrite);
        }

        /// <summary>
        /// CombineLatest emits nothing until both the unit and the value have produced a first
        /// item; after that, a change in either one re-runs ConvertValue with the latest pair.
        /// </summary>
        private IObservable<decimal?> GetTorqueObservable(DataObjectRenlanix<DataObjectValueScaled> dataObject)
        {
            return Unit.CombineLatest(dataObject.Value.ValueObs.GetSubject(nameof(GetTorqueObservable)), ConvertValue)
                       .ReusableReplay(1)
                       .RefCount();
        }

        /// <summary>
        /// List values 0, 1 and 2 are mapped; any other value becomes Invalid, which ConvertValue
        /// passes through unconverted and WriteTrippingTorqueAsync rejects.
        /// </summary>
        private static TorqueUnit ToTorqueUnit(ValueListItem selectedValueListItem)
        {
            switch (selectedValueListItem.Value)
            {
                case 0: return TorqueUnit.Metric_Nm;
                case 1: return TorqueUnit.Imperial_LB_FT;
                case 2: return TorqueUnit.Metric_deca_Nm;
                default: return TorqueUnit.Invalid;
            }
        }

        /// <summary>
        /// Null stays null, only lb-ft is converted, and Nm or Invalid return the raw value; for
        /// example, 100 in lb-ft gives 100 / 1.3558 ≈ 73.76, rounded to 74.
        /// </summary>
        private static decimal? ConvertValue(TorqueUnit unit, decimal? value)
        {
            if (!value.HasValue)
            {
                return null;
            }

            return unit == TorqueUnit.Imperial_LB_FT ? ToFtLb(value.Value) : value.Value;
        }

        /// <summary>
        /// decimal.Round with a digit count uses banker's rounding, so an exact .5 goes to the even
        /// whole number.
        /// </summary>
        private static decimal ToFtLb(decimal value)
        {
            return decimal.Round(value / FtLbFactor, 0);
        }

        /// <summary>
        /// Round trip example: 74 lb-ft × 1.3558 ≈ 100.33, rounded to 100, so the 100 from the
        /// ToFtLb example comes back unchanged.
        /// </summary>
        private static decimal FromFtLb(decimal value)
        {
            return decimal.Round(value * FtLbFactor, 0);
        }

        public Task<bool> SetTrippingTorqueOpenAsync(decimal torque, TorqueUnit unit)
        {
            return WriteTrippingTorqueAsync(torque, unit, _definitionFacade.TrippingTorqueOpenPrm);
        }

        public Task<bool> SetTrippingTorqueCloseAsync(decimal torque, TorqueUnit unit)
        {
            return WriteTrippingTorqueAsync(torque, unit, _definitionFacade.TrippingTorqueClosePrm);
        }

        /// <summary>
        /// Because the method is async, the unsupported-unit exception is carried by the returned
        /// Task rather than thrown at the call; the bool is whatever WriteValueAsync reports.
        /// </summary>
        private static async Task<bool> WriteTrippingTorqueAsync(decimal torque, TorqueUnit unit, DataObjectRenlanix<DataObjectValueScaled> dataObject)
        {
            if ((unit == TorqueUnit.Metric_deca_Nm) || (unit == TorqueUnit.Invalid))
            {
                throw new InvalidEnumArgumentException($"Unit {unit} is not supported");
            }

            // Nm is written as given; only lb-ft is converted back, rounded to a whole number.
            var convertedValue = unit == TorqueUnit.Imperial_LB_FT ? FromFtLb(torque) : torque;
            dataObject.Value.UiValue = convertedValue;

            return await dataObject.WriteValueAsync();
        }
    }
}
