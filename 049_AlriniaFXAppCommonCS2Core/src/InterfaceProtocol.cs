/*
 * Result holder pairing received raw data and the device with an optional error message.
 */
#region Using Directives

using System;
using Alrinia.Common.Service.Renlanix.IO;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	#region Class: InterfaceProtocol

	public class InterfaceProtocol
	{
		public string ErrorMessage { get; set; }
		/// <summary>
		/// Any non-empty message counts as an error; null or "" means none.
		/// </summary>
		public bool HasError => !String.IsNullOrEmpty(ErrorMessage);

		public RawData Data { get; set; }
		public Device Device { get; set; }
	}

	#endregion Class: InterfaceProtocol
}
