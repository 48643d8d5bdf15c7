/*
 * Merges several conditions into one observable result. Each condition's fulfilment stream is fed
 * into CombineLatest, and every combined snapshot is reduced by the trigger type (AND needs all
 * true, OR needs any true). The reduced value is pushed into a subject that IsSatisfied exposes.
 * The subject is created with false, and the subscription lives in the composite disposable until
 * Dispose.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using TriggerType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd.TriggerType;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    internal class ConditionContainer : IDisposable
    {
        public IObservable<bool> IsSatisfied { get; }
        private BehaviorSubjectEx<bool> IsSatisfiedSubject { get; }

        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        private readonly TriggerType _conditionType;

        public ConditionContainer(TriggerType triggerType, IEnumerable<Condition> conditions)
        {
            if (conditions == null) throw new ArgumentNullException(nameof(conditions));

            _conditionType = triggerType;
            IsSatisfiedSubject = new BehaviorSubjectEx<bool>(false);
            IsSatisfied = IsSatisfiedSubject.GetSubject();

            CreateConditions(conditions);
        }


        public void Dispose()
        {
            _compositeDisposable.Dispose();
        }

        private void CreateConditions(IEnumerable<Condition> conditions)
        {
            if (conditions == null) throw new ArgumentNullException(nameof(conditions));

            var observableConditions = new List<IObservable<bool>>();
            foreach (var condition in conditions)
            {
                observableConditions.Add(condition.IsFulfilled);
            }
            // CombineLatest emits only after every condition has produced at least one value, so
            // IsSatisfied keeps its initial false until then; after that, any single change
            // re-evaluates the whole list.
            var combineLatestDisposable = observableConditions
                .CombineLatest()
                .Subscribe(EvaluateConditions);
            _compositeDisposable.Add(combineLatestDisposable);
        }

        private void EvaluateConditions(IList<bool> observableCondition)
        {
            // Example: the snapshot [true, false] gives false under AND and true under OR; any
            // other trigger type always yields false.
            var conditionsSatisfied = _conditionType switch
            {
                TriggerType.AND => observableCondition.All(x => x),
                TriggerType.OR => observableCondition.Any(x => x),
                _ => false
            };
            IsSatisfiedSubject.GetSubject().OnNext(conditionsSatisfied);
        }
    }
}
