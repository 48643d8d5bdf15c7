/*
 * Exposes an actuator's current torques, tripping-torque settings with their bounds, availability
 * flags and torque unit label as observables, all drawn from parameters and process data held by a
 * shared data-definition facade. The constructor picks between limited and plain current-torque
 * process data based on a feature flag, and Init and Uninit branch on the same flag so they
 * monitor the same objects. Init either subscribes to the parameters or reads them once, depending
 * on whether parameter subscription is supported. The two write methods set a parameter as user
 * input and then push it to the device.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Faceplate.Torque;
using TorqueUnit = Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Faceplate.Torque.TorqueUnit;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Torque
{
    public class AlriniaActuatorTorque : IActuatorTorque, IDisposable, IMonitorable
    {
        private readonly RenlanixDataDefinitionFacade _facade;
        private readonly ActuatorFeaturesRenlanix _features;

        /// <summary>
        /// A raw value above zero counts as available, so zero or a negative value gives false.
        /// Being expression-bodied, each access builds a new pipeline.
        /// </summary>
        public IObservable<bool> Available => _facade.IsMwgAvailablePrm
            .Value.ValueObs
            .GetSubject(nameof(Available)).Select(x => x > 0);

        public IObservable<bool> ShouldBeAvailable => _facade.MwgShouldBeAvailablePrm.Value.ValueObs
            .GetSubject(nameof(ShouldBeAvailable)).Select(x => x > 0);

        public IObservable<decimal?> CurrentTorqueOpen { get; }
        public IObservable<decimal?> CurrentTorqueClose { get; }

        /// <summary>
        /// Each change of the selected list item emits a new localized label. Newton meter is
        /// mapped to kilogram meter before the text lookup, so list value 2 gives NewtonMeter, then
        /// KiloGramMeter, then the "TYP_703" text. Each property access builds a separate shared
        /// pipeline, so only subscribers of the same returned instance share it.
        /// </summary>
        public IObservable<string> TorqueUnitLabel => _facade.TorqueUnitPrm.Value
            .WhenAnyValue(x => x.SelectedValue.ValueListItem)
            .Select(ToTorqueUnit)
            .Select(x => x == TorqueUnit.NewtonMeter ? TorqueUnit.KiloGramMeter : x)
            .Select(ToTorqueUnitString)
            .ReusableReplay(1)
            .RefCount();

        /// <summary>
        /// Any unit without a case here, including Undefined, yields an empty label.
        /// </summary>
        private static string ToTorqueUnitString(TorqueUnit selectedValueListItem)
        {
            return selectedValueListItem switch
            {
                TorqueUnit.KiloGramMeter => LocalizationService.Instance.GetText("TYP_703"),
                TorqueUnit.UstInchPound => LocalizationService.Instance.GetText("TYP_704"),
                TorqueUnit.NewtonMeter => LocalizationService.Instance.GetText("TYP_705"),
                _ => string.Empty
            };
        }

        /// <summary>
        /// Only raw values 0, 1 and 2 are mapped; any other value becomes Undefined and ends as an
        /// empty label.
        /// </summary>
        private static TorqueUnit ToTorqueUnit(ValueListItem selectedValueListItem)
        {
            return selectedValueListItem.Value switch
            {
                0 => TorqueUnit.KiloGramMeter,
                1 => TorqueUnit.UstInchPound,
                2 => TorqueUnit.NewtonMeter,
                _ => TorqueUnit.Undefined
            };
        }

        /// <summary>
        /// These properties mirror facade parameters, so they hold whatever Init read or whatever
        /// later subscription updates delivered.
        /// </summary>
        public IObservable<decimal?> TrippingTorqueClose =>
            _facade.TrippingTorqueClosePrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueClose));

        public IObservable<decimal?> TrippingTorqueCloseMin =>
            _facade.TrippingTorqueCloseMinPrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueCloseMin));

        public IObservable<decimal?> TrippingTorqueCloseMax =>
            _facade.TrippingTorqueCloseMaxPrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueCloseMax));

        public IObservable<decimal?> TrippingTorqueOpen =>
            _facade.TrippingTorqueOpenPrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueOpen));

        public IObservable<decimal?> TrippingTorqueOpenMin =>
            _facade.TrippingTorqueOpenMinPrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueOpenMin));

        public IObservable<decimal?> TrippingTorqueOpenMax =>
            _facade.TrippingTorqueOpenMaxPrm.Value.ValueObs
                .GetSubject(nameof(TrippingTorqueOpenMax));

        public AlriniaActuatorTorque(RenlanixDataDefinitionFacade facade,
            ActuatorFeaturesRenlanix features)
        {
            _facade = facade;
            _features = features;

            // The source is chosen once, here. Init and Uninit check the same flag again, so the
            // monitored object matches this one only while the flag keeps its value.
            CurrentTorqueOpen = (_features.SynchronizedDataObjectsSupported
                    ? _facade.CurrentTorqueOpenLimitedPzd
                    : _facade.CurrentTorqueOpenPzd)
                .Value.ValueObs
                .GetSubject();

            CurrentTorqueClose = (_features.SynchronizedDataObjectsSupported
                    ? _facade.CurrentTorqueCloseLimitedPzd
                    : _facade.CurrentTorqueClosePzd)
                .Value.ValueObs
                .GetSubject();
        }

        public Task<bool> WriteTrippingTorqueCloseAsync(int value)
        {
            // The value is stored on the parameter first, tagged as user input, because
            // WriteValueAsync takes no argument and sends what the parameter holds. The returned
            // task carries the write's success flag and is not awaited here.
            var prm = _facade.TrippingTorqueClosePrm;
            prm.Value.SetValue(value, OriginOfValue.UserInput);
            return prm.WriteValueAsync();
        }

        public Task<bool> WriteTrippingTorqueOpenAsync(int value)
        {
            var prm = _facade.TrippingTorqueOpenPrm;
            prm.Value.SetValue(value, OriginOfValue.UserInput);
            return prm.WriteValueAsync();
        }

        /// <summary>
        /// Each start or read is awaited in turn, so a failure stops the remaining steps. Current
        /// torque is always monitored. Parameters are either subscribed, or read once and then left
        /// as a snapshot until read again. Monitoring is registered with this instance, which
        /// Uninit must pass back.
        /// </summary>
        public async Task Init()
        {
            if (_features.SynchronizedDataObjectsSupported)
            {
                await _facade.CurrentTorqueOpenLimitedPzd.StartMonitoringAsync(this);
                await _facade.CurrentTorqueCloseLimitedPzd.StartMonitoringAsync(this);
            }
            else
            {
                await _facade.CurrentTorqueOpenPzd.StartMonitoringAsync(this);
                await _facade.CurrentTorqueClosePzd.StartMonitoringAsync(this);
            }

            // The branch chosen here decides whether Uninit has anything to stop for these
            // parameters.
            if (_features.IsParameterSubscriptionSupported)
            {
                await _facade.IsMwgAvailablePrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueClosePrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueCloseMinPrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueCloseMaxPrm.StartMonitoringAsync(this);
                await _facade.TorqueUnitPrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueOpenPrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueOpenMinPrm.StartMonitoringAsync(this);
                await _facade.TrippingTorqueOpenMaxPrm.StartMonitoringAsync(this);
            }
            else
            {
                await _facade.IsMwgAvailablePrm.ReadValueAsync();
                await _facade.TrippingTorqueClosePrm.ReadValueAsync();
                await _facade.TrippingTorqueCloseMinPrm.ReadValueAsync();
                await _facade.TrippingTorqueCloseMaxPrm.ReadValueAsync();
                await _facade.TorqueUnitPrm.ReadValueAsync();
                await _facade.TrippingTorqueOpenPrm.ReadValueAsync();
                await _facade.TrippingTorqueOpenMinPrm.ReadValueAsync();
                await _facade.TrippingTorqueOpenMaxPrm.ReadValueAsync();
            }
        }

        /// <summary>
        /// Mirrors Init's branches. Nothing is stopped in the read-once case, because nothing was
        /// subscribed there.
        /// </summary>
        public async Task Uninit()
        {
            if (_features.SynchronizedDataObjectsSupported)
            {
                await _facade.CurrentTorqueOpenLimitedPzd.StopMonitoringAsync(this);
                await _facade.CurrentTorqueCloseLimitedPzd.StopMonitoringAsync(this);
            }
            else
            {
                await _facade.CurrentTorqueOpenPzd.StopMonitoringAsync(this);
                await _facade.CurrentTorqueClosePzd.StopMonitoringAsync(this);
            }

            if (_features.IsParameterSubscriptionSupported)
            {
                await _facade.IsMwgAvailablePrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueClosePrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueCloseMinPrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueCloseMaxPrm.StopMonitoringAsync(this);
                await _facade.TorqueUnitPrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueOpenPrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueOpenMinPrm.StopMonitoringAsync(this);
                await _facade.TrippingTorqueOpenMaxPrm.StopMonitoringAsync(this);
            }
        }

        /// <summary>
        /// Dispose releases nothing. Monitoring ends only through Uninit, so callers need to await
        /// Uninit before dropping the instance.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
