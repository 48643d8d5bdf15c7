/*
 * Builds one DependencyDescription per model in the given array, with every description sharing
 * the same condition and setter factories. It then flattens the trigger data object of each
 * condition of each trigger into TriggerDataObjects. Disposing the service disposes every
 * description, which in turn disposes its triggers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    public class DependencyDescriptionService : IDisposable
    {
        public List<DependencyDescription> DependencyDescriptions { get; }
        public List<DataObject> TriggerDataObjects { get; }

        public DependencyDescriptionService(DependencyDescriptionModel[] dependencyDescription,
            ConditionFactory conditionsFactory, SetterFactory setterFactory)
        {
            this.DependencyDescriptions =
                this.CreateGenericDependencyDescriptions(dependencyDescription, conditionsFactory, setterFactory);

            // Duplicates are kept: a data object used by two conditions appears twice. Order
            // follows description, then trigger, then condition order.
            this.TriggerDataObjects = this.DependencyDescriptions.SelectMany(x =>
                    x.Triggers.SelectMany(y => y.Conditions.Select(z => z.TriggerDataObject)))
                .ToList();
        }

        public void Dispose()
        {
            foreach (DependencyDescription dependencyDescription in this.DependencyDescriptions)
            {
                dependencyDescription.Dispose();
            }
        }

        private List<DependencyDescription> CreateGenericDependencyDescriptions(
            DependencyDescriptionModel[] dependencyDescription, ConditionFactory conditionsFactory,
            SetterFactory setterFactory)
        {
            List<DependencyDescription> dependencyDescriptions = new List<DependencyDescription>();
            // A null array throws NullReferenceException at this loop; an empty array yields no
            // descriptions and an empty TriggerDataObjects list.
            foreach (DependencyDescriptionModel x in dependencyDescription)
            {
                DependencyDescription dependencyDescr = new DependencyDescription(x, conditionsFactory, setterFactory);
                dependencyDescriptions.Add(dependencyDescr);
            }

            return dependencyDescriptions;
        }
    }
}
