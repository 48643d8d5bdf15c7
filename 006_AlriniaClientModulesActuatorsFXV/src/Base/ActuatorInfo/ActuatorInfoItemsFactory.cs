/*
 * Builds the ordered list of data objects that an actuator's info window shows, choosing fields by
 * the actuator's runtime type. An Alrinia actuator yields three identity fields. An Imatic
 * actuator yields its tag, serial and commission numbers, firmware versions, interface type and
 * positioner flag, and optional firmware entries are left out when null. Any other type, or a null
 * actuator, yields an empty list. A new list is built on every call.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorInfo {
	public class ActuatorInfoItemsFactory {
		/// <summary>
		/// The order in which items are added is the order in which the info window's view model
		/// shows them, since it copies the list as is.
		/// </summary>
		public static List<DataObject> Create(IActuator actuator) {
			List<DataObject> infoItems = new List<DataObject>();
			// The Alrinia check comes first, so an actuator matching both types gets only this
			// short list.
			if (actuator is AlriniaActuatorBase alriniaActuator) {
				infoItems.Add(alriniaActuator.DataDefinitionFacade.DeviceNamePrm);
				infoItems.Add(alriniaActuator.DataDefinitionFacade.ControlSerialNumber);
				infoItems.Add(alriniaActuator.DataDefinitionFacade.ControlOrderNumber);
			} else {
				if (actuator is ImaticActuator imaticActuator) {
					infoItems.Add(imaticActuator.DataDefinitionFacade.TagKKS);
					infoItems.Add(imaticActuator.DataDefinitionFacade.ActuatorSerialNumber);
					infoItems.Add(imaticActuator.DataDefinitionFacade.CommissionNumber);
					infoItems.Add(imaticActuator.DataDefinitionFacade.BasePlateFirmware);
					infoItems.Add(imaticActuator.DataDefinitionFacade.DisplayFirmware);
					// Optional entries make the length vary between 7 and 10 for Imatic. For
					// example, no Em6 firmware and only interface 1 firmware gives 8 items.
					if (imaticActuator.DataDefinitionFacade.Em6RemoteFirmware != null) {
						infoItems.Add(imaticActuator.DataDefinitionFacade.Em6RemoteFirmware);
					}

					infoItems.Add(imaticActuator.DataDefinitionFacade.InterfaceType);
					if (imaticActuator.DataDefinitionFacade.Interface1Firmware != null) {
						infoItems.Add(imaticActuator.DataDefinitionFacade.Interface1Firmware);
					}

					if (imaticActuator.DataDefinitionFacade.Interface2Firmware != null) {
						infoItems.Add(imaticActuator.DataDefinitionFacade.Interface2Firmware);
					}

					infoItems.Add(imaticActuator.DataDefinitionFacade.InternalPositionerEnabled);
				}
			}

			return infoItems;
		}
	}
}
