/*
 * Turns setter models into parameterless actions that push minimum and maximum limits onto
 * dependent data objects fetched from the repository. MinAndMax setters use the model's two
 * literal strings. ReferencedMinAndMax setters read the current values of two other data objects
 * each time the action runs. Objects whose value does not implement INumericMinMaxUpdater are
 * passed over.
 */
using SetterType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd.SetterType;
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
    public class SetterFactory
    {
        private readonly DataObjectRepository _dataObjectRepositoryRenlanix;

        public SetterFactory(DataObjectRepository dataObjectRepositoryRenlanix)
        {
            _dataObjectRepositoryRenlanix =
                dataObjectRepositoryRenlanix ?? throw new ArgumentNullException(nameof(dataObjectRepositoryRenlanix));
        }

        public IEnumerable<Action> GetSetters(IEnumerable<SetterModel> setterList, IEnumerable<string> dependentObjects)
        {
            // Dependent objects are resolved once, when the setters are built, and the same list
            // is captured by every action returned from this call.
            List<DataObject> objects = dependentObjects.Select(x => _dataObjectRepositoryRenlanix.Get(x)).ToList();

            // Setters of Undefined or any unhandled type map to null and are filtered out. ToList
            // makes building eager, so lookup errors surface here rather than on later
            // enumeration.
            return setterList.Select(setter =>
                {
                    switch (setter.Type)
                    {
                        case SetterType.MinAndMax:
                            return CreateUpdateMinMaxAction(objects, setter.Value);
                        case SetterType.ReferencedMinAndMax:
                            return CreateReferencedUpdateMinMaxAction(objects, setter.Value);
                    }

                    return null;
                })
                .Where(setterAction => setterAction != null)
                .ToList();
        }

        /// <summary>
        /// setterValue[0] names the min object and setterValue[1] the max object. An
        /// InvalidOperationException from the lookup is rethrown as ArgumentException naming the
        /// missing id. Both objects are resolved now, but their values are read only when the
        /// action runs.
        /// </summary>
        private Action CreateReferencedUpdateMinMaxAction(IEnumerable<DataObject> objects, string[] setterValue)
        {
            DataObject minDataObject;
            string minDataObjectId = setterValue[0];
            try
            {
                minDataObject = _dataObjectRepositoryRenlanix.Get(minDataObjectId);
            }
            catch (InvalidOperationException e)
            {
                throw new ArgumentException("Could not find the referenced min data object " + minDataObjectId, e);
            }

            DataObject maxDataObject;
            string maxDataObjectId = setterValue[1];
            try
            {
                maxDataObject = _dataObjectRepositoryRenlanix.Get(maxDataObjectId);
            }
            catch (InvalidOperationException e)
            {
                throw new ArgumentException("Could not find the referenced max data object " + maxDataObjectId, e);
            }

            return () =>
            {
                string minValue = minDataObject.ValueAbstract.GetValueAsString();
                string maxValue = maxDataObject.ValueAbstract.GetValueAsString();
                // An ArgumentException from any object ends the loop, so objects after the failing
                // one keep their previous limits.
                try
                {
                    foreach (DataObject x in objects)
                    {
                        (x.ValueAbstract as INumericMinMaxUpdater)?.SetMinAndMax(minValue, maxValue);
                    }
                }
                catch (ArgumentException)
                {
                    // This exception occurs if the value is invalid.
                }
            };
        }

        /// <summary>
        /// The literal strings are indexed inside the action, so a model with fewer than two values
        /// fails only when the action is invoked, not when it is built.
        /// </summary>
        private Action CreateUpdateMinMaxAction(IEnumerable<DataObject> objects, IReadOnlyList<string> setterValue)
        {
            return () =>
            {
                foreach (DataObject x in objects)
                {
                    (x.ValueAbstract as INumericMinMaxUpdater)?.SetMinAndMax(setterValue[0], setterValue[1]);
                }
            };
        }
    }
}
