/*
 * Builds archived dataset records for one device from a remote data pool service. The data pool
 * headers for a serial number are read first, and each header's action type and order are then
 * used to fetch the full pool, one call at a time. Each pool is combined with the device's order
 * record, which supplies the order number, position and article generation, to produce one record
 * per pool. When only a serial number is given, that order record is looked up through the order
 * provider first. A single service client is created lazily and shared by all instances.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Config;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.SAM;

using MoreLinq;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
	public class DatasetProviderV1
	{
		/// <summary>
		/// Computed for each new instance from the V1 server settings; it can be changed before
		/// calling the read methods.
		/// </summary>
		public string ServerName { get; set; } = ServerSettings.ServerName(ERPWebServiceVersion.V1);

		private static SAMClient _samClient;

		/// <summary>
		/// Static, so the client is created on first access and then reused by every instance.
		/// </summary>
		internal static SAMClient SamClient => _samClient ??= new SAMClient();

		public async Task<List<ERPArchivedDataset>> ReadDatasetAsync(string serialNumber, bool ignoreDeviceType = false)
		{
			if (serialNumber == null) throw new ArgumentNullException(nameof(serialNumber));

			var culture = CultureProvider.CultureName;
			var dataPoolHeaderList = await SamClient.SNR_DataPoolReadHeadersAsync(culture, ServerName, serialNumber);
			var dataPoolList = new List<DataPoolDO>();

			foreach (var dataPoolHeader in dataPoolHeaderList)
			{
				// Awaited inside the loop, so pools are fetched one after another and the result
				// list keeps the header order.
				var dataPool = await SamClient.SNR_DataPoolReadAsync(culture, ServerName, serialNumber, dataPoolHeader.ActionType, dataPoolHeader.ActionOrder);
				dataPoolList.Add(dataPool);
			}

			var orderProvider = new OrderProviderV1();
			var orderInfoWithSerialNumbers = await orderProvider.GetOrderInfoFromSerialNumberAsync(serialNumber, ignoreDeviceType);
			// SingleOrDefault throws if two devices share the serial number; if none matches it
			// returns null, which the next check turns into an ArgumentException.
			var erpOrderDevice = orderInfoWithSerialNumbers.ErpOrderDevices.SingleOrDefault(x => x.SerialNumber == serialNumber);
			if (erpOrderDevice == null)
			{
				throw new ArgumentException($"Serial number {serialNumber} => could not find a corresponding device");
			}

			return CreateArchivedDatasets(dataPoolList, erpOrderDevice);
		}

		/// <summary>
		/// Skips the order lookup and uses the supplied device for both the serial number and the
		/// order fields.
		/// </summary>
		public async Task<List<ERPArchivedDataset>> ReadDatasetAsync(ERPOrderDevice erpDevice)
		{
			if (erpDevice == null) throw new ArgumentNullException(nameof(erpDevice));

			var culture = CultureProvider.CultureName;
			var dataPoolHeaderList = await SamClient.SNR_DataPoolReadHeadersAsync(culture, ServerName, erpDevice.SerialNumber);
			var dataPoolList = new List<DataPoolDO>();
			foreach (var dataPoolHeader in dataPoolHeaderList)
			{
				var dataPool = await SamClient.SNR_DataPoolReadAsync(culture, ServerName, erpDevice.SerialNumber, dataPoolHeader.ActionType, dataPoolHeader.ActionOrder);
				dataPoolList.Add(dataPool);
			}

			return CreateArchivedDatasets(dataPoolList, erpDevice);
		}

		private List<ERPArchivedDataset> CreateArchivedDatasets(List<DataPoolDO> dataPools, ERPOrderDevice erpOrderDevice)
		{
			if (dataPools == null) throw new ArgumentNullException(nameof(dataPools));

			var archivedDatasetList = new List<ERPArchivedDataset>();
			foreach (var dataPool in dataPools)
			{
				// True only for a non-null, non-empty array, so an empty array gives false and an
				// empty user dataset.
				var hasConfigParameter = dataPool.ConfigParameters != null && dataPool.ConfigParameters.Any();
				var dataset = CreateArchivedDataset(dataPool, hasConfigParameter, erpOrderDevice);

				archivedDatasetList.Add(dataset);
			}

			return archivedDatasetList;
		}

		private ERPArchivedDataset CreateArchivedDataset(DataPoolDO dataPool, bool hasConfigParameter, ERPOrderDevice erpOrderDevice)
		{
			if (dataPool == null) throw new ArgumentNullException(nameof(dataPool));
			if (erpOrderDevice == null) throw new ArgumentNullException(nameof(erpOrderDevice));

			// ServiceOrderNumber is the pool's action order rendered as text; MeasureValues must
			// not be null, or Select throws.
			var archivedDataset = new ERPArchivedDataset
			{
				Type = ActionTypeMapperV1.Map(dataPool.ActionType),
				CreatedOn = dataPool.CreatedDate,
				CreatedBy = dataPool.CreatedBy,
				ModifiedOn = dataPool.ModifiedDate,
				ModifiedBy = dataPool.ModifiedBy,
				UserDataset = CreateDataset(dataPool.ConfigParameters, erpOrderDevice.ArticleGeneration),
				State = dataPool.State.ToString(),
				ServiceOrderNumber = dataPool.ActionOrder.ToString(),
				HasConfigParameter = hasConfigParameter,
				SerialNumber = dataPool.SerialNumber,
				OrderNumber = erpOrderDevice.OrderNumber,
				OrderPosition = erpOrderDevice.Position,
				MeasureValues = dataPool.MeasureValues.Select(val => new ERPMeasureValue(val.Name, val.Description, val.Value, val.Unit)).ToList()
			};

			return archivedDataset;
		}

		private List<ERPConfigParameter> CreateDataset(ConfigParamDO[] dataPoolConfigParameters, ArticleGeneration articleGeneration)
		{
			var userDataset = new List<ERPConfigParameter>();
			// A null parameter array gives an empty list, not null.
			if (dataPoolConfigParameters == null)
			{
				return userDataset;
			}

			// Only Gen1 produces the base parameter type; every other generation produces the Gen2
			// subtype in the same list.
			if (articleGeneration == ArticleGeneration.Gen1)
			{
				userDataset.AddRange(dataPoolConfigParameters.Select(x => new ERPConfigParameter() { Key = x.Name, Value = x.Value }));
			}
			else
			{
				userDataset.AddRange(dataPoolConfigParameters.Select(x => new ERPConfigParameterGen2() { Key = x.Name, Value = x.Value }));
			}

			return userDataset;
		}
	}
}
