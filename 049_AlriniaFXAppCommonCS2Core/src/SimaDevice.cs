using Alrinia.Common.DataDefinition;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.FX.App.Common.CS2.Core.Profibus;

namespace Alrinia.FX.App.Common.CS2.Core
{
	using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

	/// <summary>
	/// Enthält Einstellungen für einen Teilnehmer am SIMA-Bus.
	/// </summary>
	public class SimaDevice : Alrinia.Common.Service.Renlanix.IO.Device
	{
		/// <summary>
		/// Gets or sets the Sima instance ID.
		/// </summary>
		/// <value>
		/// The Sima instance ID.
		/// </value>
		public byte SimaInstanceId { get; set; }

		/// <summary>
		/// Gets or sets the device address.
		/// </summary>
		/// <value>
		/// The Sima device address.
		/// </value>
		public byte DeviceAddr { get; set; }
	}
}
