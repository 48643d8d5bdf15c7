/*
 * Provides the Renlanix status view model. It differs from the shared base only in its torque
 * child: it builds a Renlanix-specific torque view model and hands it to the base constructor.
 * From then on the base owns and disposes that torque view model and treats it like the LED and
 * position children. Busy logic, connection state, user level and the info window command are all
 * inherited unchanged.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Position;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl.Torque;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using ReactiveUI;
using MoreEnumerable = MoreLinq.MoreEnumerable;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.ActuatorStatus {
	/// <summary>
	///   Implements the logic for the representation of the Renlanix electric actuator
	/// </summary>
	public class ActuatorStatusViewModelRenlanix : Base.ActuatorStatus.ActuatorStatusViewModelBase {
		/// <summary>
		/// The torque view model is created from the same ActuatorSubject that the base passes to
		/// the LED and position view models, so all three children track the same actuator.
		/// </summary>
		public ActuatorStatusViewModelRenlanix(ActuatorViewModel actuatorViewModel, List<Geometry> ledGeometriesList)
			: base(actuatorViewModel, ledGeometriesList,
				new Devices.Renlanix.RemoteControl.Torque.TorqueViewModelRenlanix(
					actuatorViewModel.ActuatorSubject)) { }
	}
}
