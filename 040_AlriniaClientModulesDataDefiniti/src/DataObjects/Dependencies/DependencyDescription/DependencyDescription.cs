/*
 * Builds the runtime form of one dependency description model. For each trigger model it asks the
 * condition factory for conditions and the setter factory for setter actions bound to the
 * description's dependent objects. It wraps them in a Trigger, which subscribes as soon as it is
 * constructed. The Triggers list owns those instances, and Dispose releases each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    public class DependencyDescription : IDisposable
    {
        private readonly ConditionFactory _conditionsFactory;
        private readonly SetterFactory _setterFactory;

        public string Id { get; set; }

        public List<Trigger> Triggers { get; } = new List<Trigger>();

        /// <summary>
        /// Throws ArgumentNullException on a null model or null factory. Id is assigned before the
        /// factory checks run, but an exception discards the instance either way.
        /// </summary>
        public DependencyDescription(DependencyDescriptionModel description, ConditionFactory conditionsFactory,
            SetterFactory setterFactory)
        {
            if (description == null)
            {
                throw new ArgumentNullException(nameof(description));
            }

            this.Id = description.Id;
            this._conditionsFactory = conditionsFactory ?? throw new System.ArgumentNullException(nameof(conditionsFactory));
            this._setterFactory = setterFactory ?? throw new System.ArgumentNullException(nameof(setterFactory));

            // Dependent ids are gathered once and shared by every trigger of this description, so
            // all setters act on the same object set.
            List<string> dependentObjects = description.DependentObject.Select(x => x.Id).ToList();
            this.CreateGenericTriggers(description.Trigger, dependentObjects);
        }

        public void Dispose()
        {
            foreach (Trigger trigger in this.Triggers)
            {
                trigger.Dispose();
            }
        }

        private void CreateGenericTriggers(IEnumerable<TriggerModel> descriptionTrigger, IList<string> dependentObjects)
        {
            // Triggers are added in model order; an empty trigger list leaves Triggers empty and
            // Dispose then does nothing.
            foreach (TriggerModel x in descriptionTrigger)
            {
                IEnumerable<Condition> conditions = this._conditionsFactory.GetConditions(x.Condition);
                IEnumerable<Action> setters = this._setterFactory.GetSetters(x.Setter, dependentObjects);
                Trigger trigger = new Trigger(x.Type, setters, conditions);
                this.Triggers.Add(trigger);
            }
        }
    }
}
