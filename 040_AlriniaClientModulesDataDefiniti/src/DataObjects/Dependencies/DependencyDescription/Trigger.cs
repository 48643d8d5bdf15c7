/*
 * Runs a set of setter actions whenever a ConditionContainer, built from the trigger type and
 * conditions, reports that it is satisfied. The subscription is made in the constructor and held
 * in a CompositeDisposable. Dispose releases the container first and then the subscription.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using TriggerType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd.TriggerType;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    public class Trigger : IDisposable
    {
        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Set in Init during construction, so it is never null when Dispose runs.
        /// </summary>
        private ConditionContainer _conditionsContainer;

        public IEnumerable<Action> Setters { get; }
        public IEnumerable<Condition> Conditions { get; }
        public TriggerType Type { get; set; }

        public Trigger(TriggerType triggerType, IEnumerable<Action> setters, IEnumerable<Condition> conditions)
        {
            this.Type = triggerType;
            this.Setters = setters;
            this.Conditions = conditions;
            this.Init();
        }

        public void Dispose()
        {
            this._conditionsContainer.Dispose();
            this._compositeDisposable.Dispose();
        }

        private void Init()
        {
            this._conditionsContainer = new ConditionContainer(this.Type, this.Conditions);
            // Only true values pass the Where filter, so setters run on each true emission that
            // reaches the subscription.
            this._compositeDisposable.Add(
                this._conditionsContainer.IsSatisfied.Do(_ => { }).Where(x => x).Do(_ => { })
                    .Subscribe(OnConditionChanged)
                    .DisposeWith(this._compositeDisposable)
            );
        }

        /// <summary>
        /// The false check repeats the upstream filter. Setters run in order, and any exception a
        /// setter throws is swallowed, so one failing setter does not stop the rest.
        /// </summary>
        private void OnConditionChanged(bool isFulfilled)
        {
            if (!isFulfilled)
            {
                return;
            }

            foreach (Action setter in this.Setters)
            {
                try
                {
                    setter.Invoke();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
