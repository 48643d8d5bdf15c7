/*
 * Declares no members of its own, so all of its behavior comes from StatusInterfaceViewModel. Its
 * only code is the constructor, which forwards the actuator view model to the base.
 */
using System.Reactive.Linq;
using System.Windows;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface;
using Alrinia.Client.Modules.Core.Common.Logic.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using ReactiveUI;
using MoreOperators = MoreLinq.MoreEnumerable;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.StatusInterface {
	/// <summary>
	/// Renlanix actuators use the shared status interface logic unchanged.
	/// </summary>
	public class StatusInterfaceViewModelRenlanix : StatusInterfaceViewModel {
		#region Constructors

		/// <summary>
		/// The actuator view model is passed on unchanged, with no checks of its own.
		/// </summary>
		public StatusInterfaceViewModelRenlanix(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel) { }

		#endregion
	}
}
