/*
 * Brings a Seven actuator's rule and trigger data objects up to date by reading each one once
 * while polling is paused, and tracks whether that has happened. The constructor captures the
 * rule-referenced data objects a single time. StartInitialization pauses polling, runs the reads
 * in sequence, resumes polling and sets IsInitialized. StartDeInitialization clears that flag so
 * the next start reads everything again. The public observables emit fixed completed values and
 * are not fed by the internal subjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Initialization
{
    public class SevenInitializationService : IInitializationService
    {
        public SevenActuator Actuator;
        
        private readonly BehaviorSubjectEx<bool> _isInitializedController = new(false);
        public IObservable<bool> IsInitializedChanged { get; } = Observable.Return(true);

        private readonly BehaviorSubjectEx<double> _initializationProgress = new(0);

        public IObservable<double> InitializationProgress { get; } = Observable.Return(1d);

        public IObservable<double> Initialize { get; } = Observable.Return(1d);

        public bool IsInitializing { get; private set; }

        public SevenInitializationService(SevenActuator actuator)
        {
            Actuator = actuator;

            // DistinctBy keeps the first object for each ID, so an object referenced by several
            // rules is read once per run; ToList takes the snapshot used by every later
            // initialization.
            _rulesDataObjects = Actuator.DataDefinitionServiceRenlanix.RuleRepository.ReferencedDataObjects
                .DistinctBy(x => x.ID).ToList();
        }

        public async Task StartInitialization()
        {
            // A second call made while a run is still active throws instead of waiting for it.
            if (IsInitializing) throw new InvalidOperationException("initialization in progress!");
            IsInitializing = true;

            try
            {
                // When the device is already initialized, polling is left alone and only the flag
                // is set again.
                if (!IsInitialized)
                {
                    Actuator.InterruptPollingAsync();

                    await DoInitialization();
                    
                    Actuator.ResumePollingAsync();
                }
                IsInitialized = true;
            }
            catch (Exception)
            {
                // The error is rethrown to the caller, polling resumes, and IsInitialized stays
                // false, so the next call reads again.
                Actuator.ResumePollingAsync();
                throw;
            }
            finally
            {
                // Runs on success and on failure, so a failed run can be started again.
                IsInitializing = false;
            }
        }

        private List<DataObject> _rulesDataObjects;
        
        private async Task DoInitialization(CancellationToken ct = new())
        {
            _initializationProgress.GetSubject().OnNext(0);

            var testSub = _initializationProgress.GetSubject().Subscribe(x =>
                {
                    ;
                });

            // Reads are awaited one at a time, and all rule objects are read before any trigger
            // object.
            foreach (var ruleDataObject in _rulesDataObjects)
            {
                await ruleDataObject.ReadValueAsync();
            }

            // Trigger objects are fetched from the dependency service on every run rather than
            // cached.
            var triggerDos = Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.DependencyDescriptionService.TriggerDataObjects;
            
            foreach (var dataObject in triggerDos)
            {
                await dataObject.ReadValueAsync();
            }

            // Progress only moves from 0 to 1, with no intermediate values.
            _initializationProgress.GetSubject().OnNext(1);
            testSub.Dispose();
        }

        public bool IsInitialized { get; set; }

        /// <summary>
        /// Marks the device as not initialized, so the next StartInitialization reads again.
        /// </summary>
        public void StartDeInitialization()
        {
            IsInitialized = false;
        }

        public void Dispose()
        {
            // The null-conditional calls skip disposal if a subject is null.
            _isInitializedController.GetSubject()?.Dispose();
            _initializationProgress.GetSubject()?.Dispose();
        }
    }
}
