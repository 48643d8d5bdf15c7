/*
 * Pairs an observable fulfilment flag with the data object that drives it; ConditionContainer
 * combines several of these into one result.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.DependencyDescription
{
		public class Condition
		{
				public IObservable<bool> IsFulfilled { get; }
				public DataObject TriggerDataObject { get; }

				/// <summary>
				/// Neither argument is checked for null, and both are stored as given.
				/// </summary>
				public Condition(IObservable<bool> isFulfilled, DataObject triggerDataObject)
				{
						IsFulfilled = isFulfilled;
						TriggerDataObject = triggerDataObject;
				}
		}
}
