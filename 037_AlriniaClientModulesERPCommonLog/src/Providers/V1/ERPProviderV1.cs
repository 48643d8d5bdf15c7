/*
 * Implements the V1 ERP provider by turning each base-class read or write hook into a call on one
 * shared SAM web-service client and mapping the returned records into ERP model objects. An order
 * read first finds out which server holds the order, from the order info and a cached company
 * catalog. That server name is stored on the ERPOrderV1, so later characteristic reads for its
 * positions go to the same server; the other calls use the default ServerName. Each override maps
 * EndpointNotFoundException to RequestedUrlNotAvailable. Null service results are replaced by
 * empty arrays or objects, so "nothing found" comes back as OK with empty or null data.
 * Serial-number lookups reuse the order-number path.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.SAM;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1
{
	public class ERPProviderV1 : ERPProvider
	{
		/// <summary>
		/// Passed unchanged to every "Transformed" service call, so order-level and article-level
		/// transformed reads use the same transformation.
		/// </summary>
		private const string TransformationName = "TR1101";

		/// <summary>
		/// Company catalog cached per provider instance by GetIfaxServer after its first successful
		/// fetch; it is never refreshed, and an empty catalog is cached as an empty list.
		/// </summary>
		private List<CompanyDescriptionDO> _serverInfos;

		/// <summary>
		/// Static, so one client is shared by all provider instances; the property creates it on
		/// first access.
		/// </summary>
		private static SAMClient _samClient;
		internal static SAMClient SamClient
		{
			get
			{
				return _samClient ?? (_samClient = new SAMClient());
			}
		}

		/// <summary>
		/// Fixes the web-service version to V1 and hands the base class the parameter-id converter
		/// that this provider's parameter handling relies on.
		/// </summary>
		public ERPProviderV1()
			: base(ERPWebServiceVersion.V1, new ParameterIdConverterIfax())
		{
			// nop
		}

		protected override async Task<(ERPWebServiceError, ERPOrder)> ReadOrderFromOrderNumberImplAsync(string orderNumber)
		{
			// A non-numeric order number such as "12A" is treated as "order not found" (OK with
			// null), not as an error.
			if (!int.TryParse(orderNumber, out int orderNumberAsInt))
			{
				return (ERPWebServiceError.OK, null);
			}

			try
			{
				// An EndpointNotFoundException from GetIfaxServer is not caught there and lands in
				// the outer catch below.
				var ifaxServerName = await GetIfaxServer(orderNumberAsInt);
				if (string.IsNullOrWhiteSpace(ifaxServerName))
				{
					return (ERPWebServiceError.OK, null);
				}

				ORD_Order result;
				try
				{
					// Any failure here, including an unreachable endpoint, is reported as
					// RequestedUrlNotAvailable.
					result = await SamClient.ORD_ERP_OrderAsync(CultureProvider.CultureName, ifaxServerName, orderNumberAsInt, false, false);
				}
				catch
				{
					return (ERPWebServiceError.RequestedUrlNotAvailable, null);
				}

				// A null order from the service means "not found" and is reported as OK with no
				// order.
				if (result == null)
				{
					return (ERPWebServiceError.OK, null);
				}

				// Order found!
				ERPOrderV1 order = new ERPOrderV1(orderNumber, ifaxServerName);

				// Position numbers become strings and quantities are converted with an explicit
				// int cast; the last constructor argument is always an empty string here.
				List<ERPOrderPosition> positions = new List<ERPOrderPosition>();
				positions.AddRange(result.Positions.Select(x => new ERPOrderPosition(this, order, x.PositionNumber.ToString(), x.Article, x.ArticleDescription, (int)x.Quantity, string.Empty)));

				List<KeyValueString> headerFields = new List<KeyValueString>();
				headerFields.AddRange(result.HeaderFields.Select(x => new KeyValueString(x.N, x.V)));

				// Positions and header fields are set only after both lists are fully built, so
				// the returned order is never partly filled.
				order.Positions = positions;
				order.HeaderFields = headerFields;

				return (ERPWebServiceError.OK, order);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, ERPOrder)> ReadOrderFromSerialNumberImplAsync(string serialNumber)
		{
			// Two-step lookup: the serial record on the default server gives the order number,
			// then the order is read by number.
			SerialDO result;
			try
			{
				result = await SamClient.SNR_SerialsReadSingleAsync(CultureProvider.CultureName, ServerName, serialNumber);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}

			if (result == null)
			{
				return (ERPWebServiceError.OK, null);
			}

			// Goes through the base class's public ReadOrderFromOrderNumberAsync rather than the
			// Impl method, so whatever that wrapper adds also applies here.
			return await ReadOrderFromOrderNumberAsync(result.OrderNumber.ToString());
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPArticle>)> ReadArticlesImplAsync(ERPOrderPosition orderPosition)
		{
			try
			{
				// Fetches every serial of the whole order from the default server, then keeps only
				// those whose position number matches this position.
				SerialDO[] result = await SamClient.SNR_SerialsReadFromOrderAsync(CultureProvider.CultureName, ServerName, orderPosition.OrderNumberAsInt) ?? Array.Empty<SerialDO>();
				List<ERPArticle> articles = new List<ERPArticle>();
				// Every article built here gets true as its final constructor argument.
				articles.AddRange(result.Where(x => x.PositionNumber == orderPosition.PositionNumberAsInt).Select(x => new ERPArticle(this, orderPosition, x.SerialNumber, x.Article, x.PositionNumber, x.Type, x.AttachedTo, true)));
				return (ERPWebServiceError.OK, articles);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, List<ERPConfigParamValue>)> ReadOrderCharacteristicsImplAsync(ERPOrderPosition orderPosition, bool transformed)
		{
			List<ERPConfigParamValue> retList = new List<ERPConfigParamValue>();

			try
			{
				ORD_Char[] result;

				if (transformed)
				{
					// The cast requires the position's order to be an ERPOrderV1, that is, one
					// built by ReadOrderFromOrderNumberImplAsync; otherwise it throws
					// InvalidCastException, which is not caught. The stored IfaxServerName routes
					// the call to the server that holds the order.
					result = (await SamClient.ORD_ERP_PositionCharsTransformedAsync(CultureProvider.CultureName, ((ERPOrderV1)orderPosition.Order).IfaxServerName, orderPosition.OrderNumberAsInt, orderPosition.PositionNumberAsInt, TransformationName, false, false))?.Characteristics ?? Array.Empty<ORD_Char>();
				}
				else
				{
					result = (await SamClient.ORD_ERP_PositionCharsAsync(CultureProvider.CultureName, ((ERPOrderV1)orderPosition.Order).IfaxServerName, orderPosition.OrderNumberAsInt, orderPosition.PositionNumberAsInt, false, false))?.Characteristics ?? Array.Empty<ORD_Char>();
				}

				retList.AddRange(result.Select(x => CreateConfigParamValue(x.N, x.V, x.NT, x.VT, x.Err)));

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, List<ERPConfigParamValue>)> ReadArticleCharacteristicsImplAsync(ERPArticle article, bool transformed, bool current)
		{
			List<ERPConfigParamValue> retList = new List<ERPConfigParamValue>();

			try
			{
				ORD_Char[] result = null;

				// The two flags pick exactly one of four calls. "current" reads by serial number,
				// while the initial variants read by order and position number. Between them the
				// four branches cover every combination, so result is always set before the
				// Select.
				if (!transformed && current)
				{
					result = (await SamClient.ORD_PASActual_SerialCharsAsync(CultureProvider.CultureName, ServerName, article.SerialNumber))?.Characteristics ?? Array.Empty<ORD_Char>();
				}
				else if (transformed && current)
				{
					result = (await SamClient.ORD_PASActual_SerialCharsTransformedAsync(CultureProvider.CultureName, ServerName, article.SerialNumber, TransformationName))?.Characteristics ?? Array.Empty<ORD_Char>();
				}

				if (!transformed && !current)
				{
					result = (await SamClient.ORD_PASInitial_PositionCharsAsync(CultureProvider.CultureName, ServerName, article.OrderNumberAsInt, article.PositionNumber))?.Characteristics ?? Array.Empty<ORD_Char>();
				}
				else if (transformed && !current)
				{
					result = (await SamClient.ORD_PASInitial_PositionCharsTransformedAsync(CultureProvider.CultureName, ServerName, article.OrderNumberAsInt, article.PositionNumber, TransformationName))?.Characteristics ?? Array.Empty<ORD_Char>();
				}

				retList.AddRange(result.Select(x => CreateConfigParamValue(x.N, x.V, x.NT, x.VT, x.Err)));

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPLifecycleEvent>)> ReadLifecycleEventsImplAsync(ERPArticle article)
		{
			try
			{
				string culture = CultureProvider.CultureName;
				// Each data-pool header becomes one lifecycle event; its action type is mapped
				// through ActionTypeMapperV1, and the event counts as closed only when its state
				// is Closed.
				DataPoolDO[] result = await SamClient.SNR_DataPoolReadHeadersAsync(culture, ServerName, article.SerialNumber) ?? Array.Empty<DataPoolDO>();

				List<ERPLifecycleEvent> retList = new List<ERPLifecycleEvent>();

				retList.AddRange(result.Select(x => new ERPLifecycleEvent(this, article, ActionTypeMapperV1.Map(x.ActionType), x.ActionOrder.ToString(), x.State == DataPoolState.Closed, x.CreatedDate, x.CreatedBy, x.ModifiedDate, x.ModifiedBy, 0)));

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, bool)> WriteLifecycleEventImplAsync(string serialNumber, ERPActionType actionType, IEnumerable<ERPConfigParamValue> values, string serviceOrderNumberAsInt, int actionNumber, int companyId)
		{
			try
			{
				// Only ServiceIn maps to the service-in action; every other ERPActionType value,
				// not just ServiceOut, is written as the outgoing action.
				ActionType actionTypeSam = actionType == ERPActionType.ServiceIn ? ActionType.ServiceEingang : ActionType.ServiceAusgang;
				KeyValuePairOfstringstring[] samValues = values.Select(x => new KeyValuePairOfstringstring { key = x.ERPId, value = x.Value }).ToArray();

				// int.Parse throws FormatException on a non-numeric service order number, and that
				// is not caught here. The culture is passed as null, and ServerName fills the
				// first server argument and both trailing ones.
				ActionValidity result = await SamClient.SNR_ActionWriteAsync(null, ServerName, serialNumber, actionTypeSam, int.Parse(serviceOrderNumberAsInt), actionNumber, companyId, Environment.UserName, Environment.MachineName, Array.Empty<int>(), Array.Empty<KeyValuePairOfstringstring>(), samValues, ServerName, ServerName);

				// The boolean is true when the service reports error code zero, so true means
				// the write succeeded.
				return (ERPWebServiceError.OK, result.ErrCode == 0);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, false);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPMeasureValue>)> ReadMeasureValuesImplAsync(ERPLifecycleEvent lifecycleEvent)
		{
			try
			{
				// Measure values and config parameters are read from the same data-pool record,
				// keyed by serial number, mapped action type and service order number; a null
				// record is replaced by an empty one so the checks below need no null test.
				DataPoolDO result = await SamClient.SNR_DataPoolReadAsync(CultureProvider.CultureName, ServerName, lifecycleEvent.SerialNumber, ActionTypeMapperV1.MapToActionType(lifecycleEvent.ActionType), lifecycleEvent.ServiceOrderNumberAsInt) ?? new DataPoolDO();

				List<ERPMeasureValue> retList = new List<ERPMeasureValue>();

				// Returning the empty list rather than null keeps "no measure values" distinct
				// from the null returned for an unreachable endpoint.
				if (result.MeasureValues == null || !result.MeasureValues.Any())
				{
					return (ERPWebServiceError.OK, retList);
				}

				retList.AddRange(result.MeasureValues.Select(measureValue => new ERPMeasureValue(measureValue.Name, measureValue.Description, measureValue.Value, measureValue.Unit)));

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPConfigParamValue>)> ReadConfigParamValuesImplAsync(ERPLifecycleEvent lifecycleEvent)
		{
			List<ERPConfigParamValue> retList = new List<ERPConfigParamValue>();

			try
			{
				DataPoolDO result = await SamClient.SNR_DataPoolReadAsync(CultureProvider.CultureName, ServerName, lifecycleEvent.SerialNumber, ActionTypeMapperV1.MapToActionType(lifecycleEvent.ActionType), lifecycleEvent.ServiceOrderNumberAsInt) ?? new DataPoolDO();
				if (result.ConfigParameters == null || !result.ConfigParameters.Any())
				{
					return (ERPWebServiceError.OK, retList);
				}

				foreach (ConfigParamDO param in result.ConfigParameters)
				{
					// Parameters whose names yield no id under the provider's ParameterIdConverter
					// are silently dropped, so the result can be shorter than ConfigParameters.
					if (ParameterIdConverter.TryExtractParameterId(param.Name, out uint parameterId))
					{
						retList.Add(CreateConfigParamValue(parameterId, param.Value, param.Description, null, null));
					}
				}

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPCompanyInfo>)> GetCompaniesImplAsync()
		{
			try
			{
				CompanyDescriptionDO[] result = await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName, ServerName) ?? Array.Empty<CompanyDescriptionDO>();
				// A null catalog becomes an empty list; each company keeps its number, name and
				// short name.
				return (ERPWebServiceError.OK, result.Select(x => new ERPCompanyInfo(x.Number, x.Name, x.ShortName)).ToList());
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPAction>)> GetActionsImplAsync()
		{
			try
			{
				ActionDescriptionDO[] result = await SamClient.SNR_AktionDefinitionReadAsync(CultureProvider.CultureName, ServerName);
				if (result == null)
				{
					result = Array.Empty<ActionDescriptionDO>();
				}

				List<ERPAction> retList = new List<ERPAction>();
				foreach (ActionDescriptionDO action in result)
				{
					// An action is offered if it is allowed for production, for service or for
					// both; any other action is left out.
					if (action.AllowedForProduction || action.AllowedForService)
					{
						retList.Add(new ERPAction(action.ActionDescription, action.ActionNumber));
					}
				}

				return (ERPWebServiceError.OK, retList);
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<(ERPWebServiceError, IReadOnlyList<ERPConfigParamDefinition>)> ReadConfigParamDefinitionsImplAsync(string culture)
		{
			try
			{
				// The culture comes from the caller instead of CultureProvider; the search
				// argument and count limit are fixed values passed as they stand.
				SNR_ConfigParamDefinition[] result = await SamClient.SNR_ConfigParamDefinitionReadAsync(culture, ServerName, "a*", 10000) ?? Array.Empty<SNR_ConfigParamDefinition>();
				return (ERPWebServiceError.OK, result.Select(x => new ERPConfigParamDefinition(x.Description, x.Id)).ToList());
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return (ERPWebServiceError.RequestedUrlNotAvailable, null);
			}
		}

		protected override async Task<IReadOnlyList<(ERPWebServiceError, string, Exception)>> WriteConfigParamDefinitionImplAsync(string culture, ERPConfigParamDefinition[] configParams)
		{
			try
			{
				// All definitions go in one write call, so the result always holds one entry, for
				// ServerName alone.
				await SamClient.SNR_ConfigParamDefinitionWriteAsync(culture, ServerName, configParams.Select(x => new SNR_ConfigParamDefinition { Description = x.Description, Id = x.Id }).ToArray());
				return new List<(ERPWebServiceError, string, Exception)>
				{
					(ERPWebServiceError.OK, ServerName, null)
				};
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				return new List<(ERPWebServiceError, string, Exception)>
				{
					(ERPWebServiceError.RequestedUrlNotAvailable, ServerName, null)
				};
			}
			catch (Exception e)
			{
				// Any other failure is also reported as RequestedUrlNotAvailable, but the
				// exception is attached so callers can tell it apart from an unreachable endpoint.
				return new List<(ERPWebServiceError, string, Exception)>
				{
					(ERPWebServiceError.RequestedUrlNotAvailable, ServerName, e)
				};
			}
		}

		/// <summary>
		/// Resolves which server holds the order: asks the default server for the order's home
		/// company, then maps that company to its server. Returns null when the order is unknown or
		/// the info call fails for any reason other than an unreachable endpoint.
		/// </summary>
		private async Task<string> GetIfaxServer(int orderNumberAsInt)
		{
			ORD_Info orderInfo;

			try
			{
				var result = await SamClient.ORD_GetOrderInfoAsync(CultureProvider.CultureName, ServerName, orderNumberAsInt, false, false);
				orderInfo = result;
			}
			catch (Exception e) when (!(e is System.ServiceModel.EndpointNotFoundException))
			{
				return null;
			}

			if (orderInfo == null)
			{
				return null;
			}

			if (_serverInfos == null)
			{
				CompanyDescriptionDO[] companyDescriptions = await SamClient.SNR_CompanyCatalogReadAsync(CultureProvider.CultureName, ServerName) ?? Array.Empty<CompanyDescriptionDO>();
				_serverInfos = companyDescriptions.ToList();
			}

			// SingleOrDefault throws InvalidOperationException if two catalog entries share the
			// order's home company number. A company that is missing, or whose IfaxServer is null,
			// falls back to the default ServerName.
			CompanyDescriptionDO correspondingServer = _serverInfos.SingleOrDefault(x => x.Number == orderInfo.CompanyHome);
			return correspondingServer?.IfaxServer ?? ServerName;
		}
	}
}
