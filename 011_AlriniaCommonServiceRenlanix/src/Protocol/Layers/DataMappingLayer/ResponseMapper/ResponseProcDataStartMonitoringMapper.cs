/*
 * Maps a start-monitoring reply for process data. After the early return on an error-flagged
 * message, the payload is read as a data object id followed by one result byte. A result other
 * than 0xAA sets Error and puts its decimal text in ErrorDetails.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
	internal class ResponseProcDataStartMonitoringMapper : TelegrammMapper
	{
		private const int Accepted = 0xAA;
		public override AppResponse ToAppResponse([NotNull]ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			var appResponse = new AppResponseStartMonitoring
			{
				ResponseId = message.CommandId,
				Error = message.IsError
			};
			if (appResponse.Error) return appResponse;
			appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data);
			message.Data = MapperHelper.RemoveDataObjectId(message.Data);
			var result = message.Data[0];
			if (result != Accepted)
			{
				appResponse.Error = true;
				appResponse.ErrorDetails = result.ToString();
			}
			// Set as process data even when the result byte marked an error, but not on the early
			// return above.
			appResponse.DataObjectType = DataObjectType.ProcessData;
			return appResponse;
		}
	}
}
