/*
 * Pairs the state data object of one intermediate position with its scaled value data object. It
 * only keeps the two references passed to the constructor and adds no logic.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.IntermediatePos
{
	public class IntermediatePosition
	{
		public DataObjectRenlanix<DataObjectValueEnum> StateDataObject { get; }
		public DataObjectRenlanix<DataObjectValueScaled> ValueDataObject { get; }

		public IntermediatePosition(DataObjectRenlanix<DataObjectValueEnum> stateDataObject,
			DataObjectRenlanix<DataObjectValueScaled> valueDataObject)
		{
			StateDataObject = stateDataObject;
			ValueDataObject = valueDataObject;
		}
	}
}
