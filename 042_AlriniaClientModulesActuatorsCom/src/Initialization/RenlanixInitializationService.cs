/*
 * Brings an actuator's status data objects and the data objects its rules reference up to date,
 * and publishes readiness as an observable flag and progress as a fraction from 0 to 1.
 * StartInitialization runs DoInitialization, which keeps a live subscription on each status value
 * in one CompositeDisposable, waits for a first value from each, then reads the rule objects in
 * one call. StartDeInitialization drops that composite on a worker task. Both entry points share
 * the IsInitializing flag, so a call made while either is running throws, and both end by setting
 * IsInitialized.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Initialization
{
    using System.Reactive.Disposables.Fluent;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Threading;
    using System.Threading.Tasks;

    using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
    using Alrinia.Client.Modules.Logger.Common.Logic;
    using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

    using MoreLinq;

    public class RenlanixInitializationService : IInitializationService 
    {
        /// <summary>
        /// Starts false and is fed only by the IsInitialized setter.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isInitializedController = new BehaviorSubjectEx<bool>(false);
        private readonly BehaviorSubjectEx<double> _initializationProgress = new BehaviorSubjectEx<double>(0d);

        public IObservable<bool> IsInitializedChanged => _isInitializedController.GetSubject("IsInitializedChanged");
        public IObservable<double> InitializationProgress => _initializationProgress.GetSubject("InitializationProgress");

        public AlriniaActuatorBase Actuator;
        private CompositeDisposable _initSubscriptions;
        /// <summary>
        /// The status objects whose values are watched one by one during initialization.
        /// </summary>
        private readonly List<DataObject> _doList;
        private List<DataObject> _rulesDataObjects;

        public RenlanixInitializationService(AlriniaActuatorBase actuator)
        {
            Actuator = actuator;
            _doList = new List<DataObject>
                       {
                           Actuator.DataDefinitionFacade.AlriniaWarningPzd,
                           Actuator.DataDefinitionFacade.AlriniaErrorPzd,
                           Actuator.DataDefinitionFacade.NotReadyRemotePzd,
                           Actuator.DataDefinitionFacade.NamurFunctionControlPzd,
                           Actuator.DataDefinitionFacade.NamurOutOfSpecPzd,
                           Actuator.DataDefinitionFacade.NamurMaintenanceRequirementPzd,
                           Actuator.DataDefinitionFacade.NamurFailurePzd
                       };
            // Made unique by ID so an object referenced by several rules is read once and counted
            // once in the progress total.
            _rulesDataObjects = Actuator.DataDefinitionServiceRenlanix.RuleRepository.ReferencedDataObjects.DistinctBy(x => x.ID).ToList();
        }

        #region Implementation of IInitializationService

        public IObservable<double> Initialize { get; }

        public bool IsInitializing { get; private set; }

        private bool _isInitialized;

        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                // Observers are told only of real changes, so a repeated successful start sends
                // nothing new.
                if (_isInitialized == value) return;
                _isInitialized = value;
                _isInitializedController.GetSubject("IsInitialized").OnNext(_isInitialized);
            }
        }

        public async Task StartInitialization()
        {
            if (IsInitializing) throw new System.InvalidOperationException("initialization in progress!");
            IsInitializing = true;
            try
            {
                // When already initialized, a start only confirms the flag and reads nothing.
                if (!IsInitialized)
                {
                    await DoInitialization();
                }
                IsInitialized = true;
            }
            catch (System.Exception)
            {
                // The error is rethrown to the caller; partly made subscriptions are dropped so a
                // later start reads everything again, and IsInitialized stays false.
                _initSubscriptions?.Dispose();
                _initSubscriptions = null;
                throw;
            }
            finally
            {
                IsInitializing = false;
            }
        }

        public void StartDeInitialization()
        {
            if (IsInitializing) throw new System.InvalidOperationException("initialization in progress!");
            // Set before Task.Run so that a start or stop attempted while the worker is still
            // queued already throws.
            IsInitializing = true;
            Task.Run(() =>
            {
                try
                {
                    if (IsInitialized)
                    {
                        DoDeInitializion();
                    }
                }
                catch (System.Exception e)
                {
                    // Logged, not sent as OnError, which would end IsInitializedChanged for good;
                    // the false below still reaches its observers.
                    Log.Error(e);
                }
                finally
                {
                    // Done in finally so observers get false even when dropping the subscriptions
                    // failed.
                    IsInitialized = false;
                    IsInitializing = false;
                }
            });
        }

        public void Dispose()
        {
            _isInitializedController.GetSubject("Dispose")?.Dispose();
            _initializationProgress.GetSubject("Dispose")?.Dispose();
            // The null checks cover a service that was never initialized or was de-initialized,
            // where the composite is null.
            _initSubscriptions?.Clear();
            _initSubscriptions?.Dispose();
        }

        #endregion

        private async Task DoInitialization(CancellationToken ct = default(CancellationToken))
        {
            _initializationProgress.GetSubject("DoInitialization").OnNext(0);
            var tempsub = _initializationProgress.GetSubject("DoInitialization").Subscribe(x => { });

            // An existing composite means the subscriptions are already in place, so nothing is
            // read again; after a failure or a de-initialization it is null and the full pass
            // runs.
            if (_initSubscriptions == null)
            {
                _initSubscriptions = new CompositeDisposable();
                // With the seven status objects and, say, three distinct rule objects, total is
                // 10, so progress goes 0.1, 0.2 … 0.7 over the loop.
                var total = _doList.Count + _rulesDataObjects.Count;
                double done = 0;

                foreach (var d in _doList)
                {
                    if (ct.IsCancellationRequested) ct.ThrowIfCancellationRequested();
                    // This subscription stays open until de-initialization; the awaited FirstAsync
                    // below waits for the next value.
                    d.ValueAbstract.ValueObs.GetSubject("DoInitialization").Subscribe().DisposeWith(_initSubscriptions);
                    await d.ValueAbstract.ValueObs.GetSubject("DoInitialization").FirstAsync();
                    done++;
                    _initializationProgress.GetSubject("DoInitialization").OnNext(done / total);
                }

                // The rule objects count toward the total but are read in one call, so progress
                // jumps straight from the loop's last value to 1.
                await Actuator.ReadDataObjects(_rulesDataObjects, ct);
                _initializationProgress.GetSubject("DoInitialization").OnNext(1);
                tempsub.Dispose();
            }
        }

        public void DoDeInitializion()
        {
            _initializationProgress.GetSubject("DoDeInitializion").OnNext(0);
            // With nothing to undo it returns before reporting 1, leaving progress at 0.
            if (_initSubscriptions == null || _initSubscriptions.IsDisposed) return;
            _initSubscriptions.Clear();
            _initSubscriptions.Dispose();
            // Reset to null so the next DoInitialization builds a new composite and subscribes
            // again.
            _initSubscriptions = null;
            _initializationProgress.GetSubject("DoDeInitializion").OnNext(1);
        }

    }
}
