/*
 * Gathers eight intermediate positions from the data definition facade and keeps their state and
 * value objects up to date. Init monitors each pair with this instance as subscriber. The
 * exception is a state object that is a parameter while the features report no parameter
 * subscription; then both values are read once instead. Uninit uses the same test, so it stops
 * only the pairs that Init started monitoring. The two conditions must therefore stay identical.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos
{
	public class IntermediatePositions : IIntermediatePositions
	{
		/// <summary>
		/// Supplies IsParameterSubscriptionSupported, which decides between monitoring a pair and
		/// reading it once.
		/// </summary>
		private readonly ActuatorFeaturesRenlanix _features;

		public List<IntermediatePosition> Positions { get; }

		public IntermediatePositions(RenlanixDataDefinitionFacade dataDefinitionFacade,
			ActuatorFeaturesRenlanix features)
		{
			_features = features;

			// List order fixes the index: Positions[0] holds position 1, and Positions[7] holds
			// position 8.
			Positions = new List<IntermediatePosition>
			{
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition1StatePrm,
					dataDefinitionFacade.IntermediatePosition1ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition2StatePrm,
					dataDefinitionFacade.IntermediatePosition2ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition3StatePrm,
					dataDefinitionFacade.IntermediatePosition3ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition4StatePrm,
					dataDefinitionFacade.IntermediatePosition4ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition5StatePrm,
					dataDefinitionFacade.IntermediatePosition5ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition6StatePrm,
					dataDefinitionFacade.IntermediatePosition6ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition7StatePrm,
					dataDefinitionFacade.IntermediatePosition7ValuePrm),
				new IntermediatePosition(dataDefinitionFacade.IntermediatePosition8StatePrm,
					dataDefinitionFacade.IntermediatePosition8ValuePrm)
			};
		}

		public async Task Init()
		{
			foreach (var intermediatePosition in Positions)
			{
				//There is no need to monitor in normal RegisterMode.
				if (intermediatePosition.StateDataObject.DataObjectType != DataObjectType.Parameter ||
					_features.IsParameterSubscriptionSupported)
				{
					// Only the state object's type is tested, and the value object follows that
					// decision.
					await intermediatePosition.StateDataObject.StartMonitoringAsync(this);
					await intermediatePosition.ValueDataObject.StartMonitoringAsync(this);
				}
				else
				{
					// A single read with no subscription, so Uninit has nothing to stop for this
					// pair.
					await intermediatePosition.StateDataObject.ReadValueAsync();
					await intermediatePosition.ValueDataObject.ReadValueAsync();
				}
			}
		}

		public async Task Uninit()
		{
			foreach (var intermediatePosition in Positions)
			{
				//There is no need to monitor in normal RegisterMode.
				if (intermediatePosition.StateDataObject.DataObjectType != DataObjectType.Parameter ||
					_features.IsParameterSubscriptionSupported)
				{
					await intermediatePosition.StateDataObject.StopMonitoringAsync(this);
					await intermediatePosition.ValueDataObject.StopMonitoringAsync(this);
				}
			}
		}
	}
}
