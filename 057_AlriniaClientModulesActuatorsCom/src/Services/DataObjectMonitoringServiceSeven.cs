/*
 * Polls data objects in the background and reports their values through a callback.
 * StartMonitoringAsync looks up the object, records the start in _monitoringStarts and, on the
 * first start for an id, launches a loop that reads the value every 300 ms. StopMonitoringAsync
 * cancels that loop only when every start for the id has been matched by a stop. Dispose cancels
 * all loops and clears both collections.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services
{
	public class DataObjectMonitoringServiceSeven : IDataObjectMonitoringService, IDisposable
	{
		private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
		/// <summary>
		/// Static, so setting it pauses polling in every instance; paused loops recheck it every
		/// 100 ms.
		/// </summary>
		public static bool InterruptPolling;

		private readonly ConcurrentDictionary<string, (DataObject dataObject, CancellationTokenSource cancellationToken)> SubscribedDataObjects
			= new ConcurrentDictionary<string, (DataObject, CancellationTokenSource)>();

		/// <summary>
		/// Holds one entry per start call, so duplicate entries act as a reference count per id.
		/// </summary>
		private readonly List<string> _monitoringStarts = new List<string>();

		public DataObjectMonitoringServiceSeven(DataDefinitionServiceRenlanix dataDefinition)
		{
			_dataDefinitionService = dataDefinition;
		}

		public async Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueChangedDelegate, object caller)
		{
			var dataObject = _dataDefinitionService.DataObjectRepository.Get(id);
			if (dataObject == null) return await Task.FromResult(CommunicationError.DataObjectIdNotFound);

			// Recorded even when the id is already polled, so a separate stop call is needed for
			// each start.
			_monitoringStarts.Add(id);

			if (SubscribedDataObjects.ContainsKey(id))
			{
				return await Task.FromResult(CommunicationError.None);
			}

			var cancellationToken = new CancellationTokenSource();

			Task.Run(async () =>
			{
				while (!cancellationToken.IsCancellationRequested)
				{
					if(InterruptPolling)
					{
						await Task.Delay(100, cancellationToken.Token);
						continue;
					}

					try
					{
					// Only byte-array results are reported, and the second callback argument is
					// always null here.
					if (await dataObject.ReadWriteService.ReadValueAsync(id) is ReadValueResultByteArray result)
					{
						valueChangedDelegate(result.Value, null);
						
						// For this id the value is also passed to the user info manager as the
						// user level, using 0 when the value is null.
						if (id == "PZD_2098")
						{
							_dataDefinitionService.UserInfoManager.UpdateUserLevel(decimal.ToByte(dataObject.ValueAbstract.GetValueAsDecimal() ?? 0.0m));
						}
					}

					}
					catch (Exception) when (!cancellationToken.IsCancellationRequested)
					{
					}
					// Read errors are swallowed while the loop is live; once cancelled, the
					// exception or the cancelled delay ends the task.
					await Task.Delay(300, cancellationToken.Token);
				}
			}, cancellationToken.Token);
			
			SubscribedDataObjects.TryAdd(id, (dataObject, cancellationToken));
			
			return CommunicationError.None;
		}

		public async Task<CommunicationError> StopMonitoringAsync(string id, object caller)
		{
			// An id that is not being polled is reported as success without changing the start
			// list.
			if (!SubscribedDataObjects.TryGetValue(id, out var subscription)) return await Task.FromResult(CommunicationError.None);

			_monitoringStarts.Remove(id);
			// Other starts for the id remain, so polling continues.
			if (_monitoringStarts.Any(x => x == id)) return await Task.FromResult(CommunicationError.None);

			if (!SubscribedDataObjects.TryRemove(id, out _)) return await Task.FromResult(CommunicationError.None);

			subscription.cancellationToken.Cancel();
			return await Task.FromResult(CommunicationError.None);
		}

		public void Dispose()
		{
			foreach (var dataObject in SubscribedDataObjects.Values)
			{
				dataObject.cancellationToken.Cancel();
			}

			SubscribedDataObjects.Clear();
			_monitoringStarts.Clear();
		}
	}
}
