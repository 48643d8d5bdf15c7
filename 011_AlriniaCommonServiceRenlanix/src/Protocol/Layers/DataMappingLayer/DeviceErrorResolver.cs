/*
 * Maps a device result code, given as decimal text, to a message text id: "1" yields the
 * no-permission id and anything else String.Empty.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class DeviceErrorResolver
	{
		private const string NoPermissionTextId = "APP_177";
		public static string GetMessageId(string resultAsText)
		{
			if (resultAsText == "1")
			{
				return NoPermissionTextId;
			}

			return String.Empty;
		}
	}
}
