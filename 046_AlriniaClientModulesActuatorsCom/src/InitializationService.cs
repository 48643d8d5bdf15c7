/*
 * Provides an initialization service whose start step completes at once and whose
 * de-initialization does nothing. The Imatic data definition service is kept from construction.
 * IsInitialized is assigned nowhere in the class, so it keeps its default false.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
    internal class InitializationService:IInitializationService
    {
        private readonly ImaticDataDefinitionService _dataDefinitionService;
        private IDisposable _sub;

        public void Dispose()
        {
            // The null-conditional call keeps Dispose from throwing while _sub has not been
            // assigned.
            _sub?.Dispose();
        }

        public InitializationService(ImaticDataDefinitionService dataDefinitionService)
        {
            _dataDefinitionService = dataDefinitionService;
        }

        public Task StartInitialization()
        {
            // An already completed task is returned, so callers awaiting initialization continue
            // immediately.
            return Task.CompletedTask;
        }

        public void StartDeInitialization()
        {
        }

        public bool IsInitialized { get; private set; }

        public IObservable<bool> IsInitializedChanged { get; }
        public IObservable<double> InitializationProgress { get; }
        public IObservable<double> Initialize { get; }
    }
}
