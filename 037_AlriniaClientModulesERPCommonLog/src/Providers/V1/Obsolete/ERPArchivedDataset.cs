/*
 * Holds one archived dataset read from a data pool, with its order link and a firmware version
 * derived from its parameters.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
	public class ERPArchivedDataset
	{
		private List<ERPConfigParameter> _userDataset;

		private const string FwVersionKey = "PRM_1759";

		public ERPActionType Type { get; set; }

		public DateTime CreatedOn { get; set; }

		public string CreatedBy { get; set; }

		public DateTime ModifiedOn { get; set; }

		public string ModifiedBy { get; set; }

		public List<ERPConfigParameter> UserDataset
		{
			get => _userDataset;
			// Setting the list recomputes FirmwareVersion; changing items inside the list
			// afterwards does not.
			set
			{
				_userDataset = value;
				UpdateFirmwareVersion();
			}
		}

		public List<ERPMeasureValue> MeasureValues { get; set; }

		public string State { get; set; }

		public string ServiceOrderNumber { get; set; }

		public bool HasConfigParameter { get; set; }

		public string SerialNumber { get; set; }

		public string OrderNumber { get; set; }

		public string FirmwareVersion { get; private set; }

		public string OrderPosition { get; set; }

		internal ERPArchivedDataset()
		{

		}

		private void UpdateFirmwareVersion()
		{
			// SingleOrDefault throws if two parameters share the firmware key. With no match,
			// FirmwareVersion keeps its previous value, which is null on a new object.
			var fwVersion = UserDataset?.SingleOrDefault(x => x.ActuatorKey == FwVersionKey);
			if (fwVersion != null)
			{
				FirmwareVersion = fwVersion.Value;
			}
		}
	}
}
