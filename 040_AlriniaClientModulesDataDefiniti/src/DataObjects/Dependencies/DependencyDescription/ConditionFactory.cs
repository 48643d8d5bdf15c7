/*
 * Turns condition models into Condition objects, each pairing a data object looked up by id with
 * an observable of booleans derived from that object's value stream. GetConditions picks a builder
 * from the model's property. A Value condition emits whether the object's current value equals the
 * model's value. A ValueChanged condition emits true on every emission. Any other property is
 * dropped. Both builders read from the one repository passed to the constructor.
 */
using ConditionProperty = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd.ConditionProperty;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    public class ConditionFactory
    {
        /// <summary>
        /// Source of the data objects whose values drive conditions; each condition model's Id is
        /// looked up here.
        /// </summary>
        private readonly DataObjectRepository _triggerDataObjectRepositoryRenlanix;

        public ConditionFactory(DataObjectRepository triggerDataObjectRepositoryRenlanix)
        {
            this._triggerDataObjectRepositoryRenlanix = triggerDataObjectRepositoryRenlanix;
        }

        /// <summary>
        /// Throws on a null list. Models whose property is Undefined, or anything other than Value
        /// and ValueChanged, leave finalCondition null and are skipped, so the result can be
        /// shorter than the input. Empty input gives an empty list. The list is filled eagerly, so
        /// every lookup happens during this call.
        /// </summary>
        public IEnumerable<Condition> GetConditions(IEnumerable<ConditionModel> conditionList)
        {
            if (conditionList == null)
            {
                throw new System.ArgumentNullException(nameof(conditionList));
            }

            List<Condition> conditions = new List<Condition>();
            foreach (ConditionModel condition in conditionList)
            {
                Condition finalCondition = null;
                if (condition.Property == ConditionProperty.Value)
                {
                    finalCondition = this.CreateValueCondition(condition);
                }
                else if (condition.Property == ConditionProperty.ValueChanged)
                {
                    finalCondition = this.CreateValueChangedCondition(condition);
                }

                if (finalCondition != null)
                {
                    conditions.Add(finalCondition);
                }
            }

            return conditions;
        }

        private Condition CreateValueChangedCondition(ConditionModel condition)
        {
            if (condition == null)
            {
                throw new System.ArgumentNullException(nameof(condition));
            }

            DataObject conditionDataObject = this._triggerDataObjectRepositoryRenlanix.Get(condition.Id);

            // The emitted item is ignored and mapped to true, so this condition reports true
            // whenever the value stream emits, whatever the value is.
            return new Condition(
                conditionDataObject.ValueAbstract.ValueObs.GetSubject(nameof(CreateValueChangedCondition))
                    .Select(_ => true),
                conditionDataObject);
        }

        private Condition CreateValueCondition(ConditionModel condition)
        {
            if (condition == null)
            {
                throw new System.ArgumentNullException(nameof(condition));
            }

            DataObject referenceDataObject = this._triggerDataObjectRepositoryRenlanix.Get(condition.Id);

            // CompareValues runs on each emission and reads the data object's current value rather
            // than the emitted item; condition.Value is captured by the closure at build time.
            return new Condition(
                referenceDataObject.ValueAbstract.ValueObs.GetSubject(nameof(CreateValueCondition))
                    .Select(_ => this.CompareValues(referenceDataObject, condition.Value)),
                referenceDataObject);
        }

        /// <summary>
        /// A null or empty current value string never matches. Float and scaled values parse the
        /// condition string with the value's own TryParse and match only when Compare returns 0; an
        /// unparsable string gives false. All other value types compare the string forms with ==,
        /// which is case-sensitive, so "On" does not match "on".
        /// </summary>
        private bool CompareValues(DataObject dataObject, string conditionValue)
        {
            if (string.IsNullOrEmpty(dataObject.ValueAbstract.GetValueAsString()))
            {
                return false;
            }

            if (dataObject.ValueAbstract is DataObjectValueFloat floatValue)
            {
                if (floatValue.TryParse(conditionValue, out float? condValue))
                {
                    if (floatValue.Compare(floatValue.Value, condValue) == 0)
                    {
                        return true;
                    }
                }
            }
            else if (dataObject.ValueAbstract is DataObjectValueScaled scaledValue)
            {
                if (scaledValue.TryParse(conditionValue, out decimal? condValue))
                {
                    if (scaledValue.Compare(scaledValue.Value, condValue) == 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (dataObject.ValueAbstract.GetValueAsString() == conditionValue)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
