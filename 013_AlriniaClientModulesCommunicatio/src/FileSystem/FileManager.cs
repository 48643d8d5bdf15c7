/*
 * Transfers files and directory commands between the local disk and a device through the actuator
 * service. A local file is split into numbered write requests of 200 bytes and sent one at a time,
 * with progress reported as each packet goes out. On a packet-index status, the whole transfer is
 * repeated with a longer pause between packets. Delete, create-directory, delete-directory and CRC
 * requests return a task object at once and signal it once the request's send completes. Directory
 * listings accumulate items from a stream of chunk responses.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Implementation of the <see cref="IFileManager"/> interface.
	/// </summary>
	public class FileManager: IFileManager
	{
		private readonly IActuatorService _actuatorService;

		public FileManager(IActuatorService actuatorService)
		{
			if (actuatorService == null)
			{
				throw new ArgumentNullException(nameof(actuatorService));
			}

			_actuatorService = actuatorService;
		}

		#region Write file

		/// <summary>
		/// Static, so every instance shares it, and a pause raised by one transfer carries over to
		/// the next. Values run 0, 100, 200, 300, 400; at 400 the next call restarts from 0.
		/// </summary>
		private static int _writeFileDelay = 0;

		/// <summary>
		/// Blocks the subscribing thread: each attempt is waited on synchronously before deciding
		/// whether to retry, and completion is signalled only after the final attempt.
		/// </summary>
		public IObservable<WriteFileContext> WriteFile(string filePath, string devicePath)
		{
			return Observable.Create<WriteFileContext>(observer =>
			{
				_writeFileDelay = _writeFileDelay >= 400 ? 0 : _writeFileDelay;
				while (true)
				{
					var writeFileObservable = WriteFile(filePath, devicePath, _writeFileDelay);

					// The inner observable is published and ref-counted, so this subscription and
					// the following Wait share one transfer instead of sending the file twice.
					IDisposable subscribe = writeFileObservable.Subscribe(observer.OnNext, observer.OnError);

					var lastElement = writeFileObservable.Wait();
					subscribe.Dispose();

					// On a packet-index error the whole file is sent again from the first packet,
					// with a longer pause between packets, until the pause reaches 400 ms.
					if (lastElement.StatusCode == (uint)ResponseStatus.EXIF_ERROR_FTP_PKT_IDX && _writeFileDelay < 400)
					{
						_writeFileDelay += 100;
						continue;
					}

					break;
				}

				observer.OnCompleted();

				return Disposable.Empty;
			});
		}

		/// <summary>
		/// Runs the same retry loop on a pool thread. The callbacks are attached to every attempt,
		/// so they receive the notifications of retried attempts as well.
		/// </summary>
		public async Task<WriteFileContext> WriteFileAsync(string filePath, string devicePath, Action<WriteFileContext> onNext, Action<Exception> onError, Action onCompleted)
		{
			return await Task.Run(async () =>
			{
				_writeFileDelay = _writeFileDelay >= 400 ? 0 : _writeFileDelay;
				while (true)
				{
					var writeFileObservable = WriteFile(filePath, devicePath, _writeFileDelay);

					writeFileObservable.Subscribe(onNext, onError, onCompleted);

					// Awaiting the observable yields its last element, which carries the device
					// status code used for the retry check.
					var lastElement = await writeFileObservable;
					if (lastElement.StatusCode == (uint)ResponseStatus.EXIF_ERROR_FTP_PKT_IDX && _writeFileDelay < 400)
					{
						_writeFileDelay += 100;
						continue;
					}

					return lastElement;
				}
			});
		}

		/// <summary>
		/// The existence check runs when this method is called, not on subscription. The file is
		/// read only when the returned observable is first subscribed.
		/// </summary>
		private IObservable<WriteFileContext> WriteFile(string filePath, string devicePath, int delay)
		{
			if (!File.Exists(filePath))
			{
				throw new FileNotFoundException();
			}

			return Observable.Create<WriteFileContext>(observer =>
			{
				var data = File.ReadAllBytes(filePath);
				// Only the low 8 bits of the local file attributes are sent.
				var attributes = (uint)File.GetAttributes(filePath) & 0xFF;
				var modification = DeviceFileInfo.ConvertToUint(File.GetLastWriteTime(filePath));

				var requests = CreateRequests(devicePath, attributes, modification, data, 200);
				// Holds the command id of the transfer; sent packets copy it into
				// PreferredCommandId, and it is used for the abort request.
				var requestId = 0u;
				// Set once a final response arrives, so disposal knows whether an abort must be
				// sent.
				var completed = false;

				var sub = requests
					.Select((request, i) =>
					{
						// The last packet is the only one whose response is awaited; earlier
						// packets count as done once sent.
						if (i == requests.Count - 1)
						{
							request.PreferredCommandId = requestId;
							return _actuatorService.SendObservable(request).Select(response =>
							{
								completed = true;
								if (response != null && response.HasError)
								{
									observer.OnError(response.Error);
								}
								return new WriteFileContext(1.0, true);
							});
						}
						return Observable.Create<WriteFileContext>(requestObserver =>
						{
							request.PreferredCommandId = requestId;
							// Subscribes to the sent notification before sending, so it cannot be
							// missed. Concat waits for Take(1) to complete before starting the
							// next packet, which keeps packets in order.
							var sub2 = _actuatorService.MessageSentInfo.Where(x => x.Request.Equals(request)).Take(1).Select(x =>
								{
									// Adopts the command id actually assigned to the sent request,
									// so the following packets carry the same id.
									if (request.CommandId != requestId)
									{
										requestId = request.CommandId;
									}

									// Progress is the packet's position in the list; with 4
									// requests the sent notifications report 0, 0.25, 0.5 and
									// 0.75.
									return new WriteFileContext((double) i / requests.Count, false);
								})
								.Finally(() => request.CompletedEvent.Set())
								.Subscribe(requestObserver);

							_actuatorService.Send(request);

							// The pause after each send is the retry delay; it is 0 on a first
							// attempt unless the shared delay is already raised.
							if (delay > 0)
							{
								Thread.Sleep(delay);
							}

							return sub2;
						});
					})
					.Concat()
					.TakeUntil(_actuatorService.ResponseReceived
						.Where(response =>
						{
							// The transfer stops early on any write-file response whose FTP info
							// reports completion.
							var responseWriteFile = response as ResponseWriteFile;
							return responseWriteFile != null && responseWriteFile.Info.InfoFtp.IsCompleted;
						})
						.Do(x =>
						{
							var responseWriteFile = x as ResponseWriteFile;

							completed = true;
							
							if (x.HasError)
							{
								observer.OnError(x.Error);
							}
							else
							{
								// The completion result carries the device status code, or 0 when
								// the info is missing.
								observer.OnNext(new WriteFileContext(1.0, true, responseWriteFile?.Info.InfoFtp.StatusCode ?? 0));
							}
						})
					)
					.Subscribe(observer);



				// Disposal releases every request's completion event, and sends an abort with the
				// transfer's command id if no final response arrived.
				return new CompositeDisposable(
					sub,
					Disposable.Create(async () =>
					{
						requests.ForEach(x => x.CompletedEvent.Set());

						if (!completed)
						{
							await _actuatorService.SendAsync(new RequestAbortFile(){PreferredCommandId = requestId});
						}
					})
				);
			}).Publish().RefCount();
		}

		/// <summary>
		/// Builds one write request with index 0 carrying the whole data array, followed by data
		/// packets numbered 1 to packetsCount. For 450 bytes at 200 per packet: packetsCount =
		/// 449/200+1 = 3, last length 50; packets 1 and 2 hold bytes 0–199 and 200–399, and packet
		/// 3 holds 400–449, giving 4 requests.
		/// </summary>
		private static List<Request> CreateRequests(string devicePath, uint attributes, uint modified, byte[] data, int packetLen)
		{
			var requests = new List<Request>();

			if (data == null)
			{
				data = new byte[0];
			}

			requests.Add(new RequestWriteFile(devicePath, attributes, modified, data, 0));
			
			int len = data.Length;
			int dataPos = 0;
			// Empty data still yields one packet, so an empty file is sent as index 0 plus an
			// empty packet 1.
			int packetsCount = (len > 0) ? (((len - 1) / packetLen) + 1) : 1;
			// A length that divides evenly, such as 400, makes the last packet full size: 200
			// bytes.
			int lastPacketLen = len % packetLen;
			if (lastPacketLen == 0)
			{
				lastPacketLen = packetLen;
			}

			int curPacketIdx = 0;

			for (int packetIdx = 1; packetIdx < packetsCount; packetIdx++)
			{
				byte[] packetData = new byte[packetLen];

				Array.Copy(data, dataPos, packetData, 0, packetLen);

				curPacketIdx = packetIdx;
				dataPos += packetLen;

				requests.Add(new RequestWriteFile(devicePath, attributes, modified, packetData, curPacketIdx));
			}

			// After the loop the index is packetsCount-1, or 0 when the loop did not run, so this
			// gives the end packet index packetsCount.
			curPacketIdx++;

			byte[] endPacketData;

			if (len > 0)
			{
				endPacketData = new byte[lastPacketLen];
				Array.Copy(data, dataPos, endPacketData, 0, lastPacketLen);
			}
			else
			{
				endPacketData = new byte[0];
			}

			// The end packet is the one whose response is awaited, so it gets a longer response
			// timeout.
			requests.Add(new RequestWriteFile(devicePath, attributes, modified, endPacketData, curPacketIdx)
			{
				PreferredResponseTimeout = 40000
			});

			return requests;
		}
		#endregion

		#region Read file
		/// <inheritdoc/>
		public IObservable<ReadFileContext> ReadFile(string path)
		{
			return ReadFile(path, CancellationToken.None);
		}

		public IObservable<ReadFileContext> ReadDataDefinitionFile()
		{
			return ReadFile(@"settings\DATADEF.PRZ");
		}

		public async Task<uint> ReadDataDefinitionFileCrc()
		{
			var response = await _actuatorService.SendAsync(new RequestReadFileCrc(@"settings\DATADEF.PRZ")) as ResponseReadFileCrc;

			// A missing response, or one of another type, is reported as a timeout.
			if (response == null)
			{
				throw new TimeoutException();
			}

			return response.Checksum;
		}

		public IObservable<ReadFileContext> ReadFile(string path, CancellationToken token)
		{
			if (path == null)
			{
				throw new ArgumentNullException(nameof(path));
			}

			// A null path is already rejected above, so only the empty string reaches here.
			if (String.IsNullOrEmpty(path))
			{
				throw new ArgumentException("path cannot be empty");
			}

			return new ReadFile.ReadFileObservable(path, _actuatorService, token);
		}
		#endregion

		#region Delete file
		/// <inheritdoc/>
		public DeleteFileTask DeleteFile(string path)
		{
			// The subject starts at false; the returned task is built on it and the method returns
			// before the request is sent.
			BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);

			DeleteFileTask task = new DeleteFileTask(completeSub.GetSubject(nameof(DeleteFile)), path);

			Observable.FromAsync(async () =>
			{
				await _actuatorService.SendAsync(new RequestDeleteFile(path));
				// The response is not inspected; true is pushed whenever SendAsync returns.
				completeSub.GetSubject(nameof(DeleteFile)).OnNext(true);
				completeSub.GetSubject(nameof(DeleteFile)).OnCompleted();
			}).Take(1).Subscribe();

			return task;
		}
		#endregion

		#region Create directory
		/// <inheritdoc/>
		public CreateDirectoryTask CreateDirectory(string path)
		{
			BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);

			var task = new CreateDirectoryTask(completeSub.GetSubject(nameof(CreateDirectory)), path);

			Observable.FromAsync(async () =>
			{
				await _actuatorService.SendAsync(new RequestCreateDirectory(path));
				completeSub.GetSubject(nameof(CreateDirectory)).OnNext(true);
				completeSub.GetSubject(nameof(CreateDirectory)).OnCompleted();
			}).Take(1).Subscribe();

			return task;
		}
		#endregion

		#region Delete directory
		/// <inheritdoc/>
		public DeleteDirectoryTask DeleteDirectory(string path)
		{
			BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);

			DeleteDirectoryTask task = new DeleteDirectoryTask(completeSub.GetSubject(nameof(DeleteDirectory)), path);


			Observable.FromAsync(async () =>
			{
				await _actuatorService.SendAsync(new RequestDeleteDirectory(path));
				completeSub.GetSubject(nameof(DeleteDirectory)).OnNext(true);
				completeSub.GetSubject(nameof(DeleteDirectory)).OnCompleted();
			}).Take(1).Subscribe();
			
			return task;
		}
		#endregion

		#region List directory
		/// <inheritdoc/>
		public IObservable<ListDirectoryContext> ListDirectory(string path)
		{
			// The same items list is passed in every context, so each emission holds all items
			// received so far.
			return Observable.Create<ListDirectoryContext>(observer =>
			{
				var request = new RequestListDirectory(path);
				var items = new List<DirectoryItemInfo>();
				var progressMax = 0u;
				var progressCount = 0u;

				return _actuatorService.SendObservable(request)
					.Select(response =>
					{
						var responseCodFolder = response as ResponseChunkOfData;
						var responseInfoFtp = responseCodFolder?.Info.InfoFtp;

						double progress = 0;

						// A response that is not a chunk of data, or has no FTP info, ends the
						// listing.
						if (responseInfoFtp == null)
						{
							observer.OnCompleted();
						}
						else
						{
							if (responseInfoFtp.IsHeaderInfo)
							{
								progressMax = responseInfoFtp.PacketCount;
							}
							else if (responseInfoFtp.DirectoryItem != null)
							{
								// Progress follows the index of the latest item packet against the
								// count from the header; with PacketCount 4 and PacketIdx 2,
								// progress is 0.5.
								progressCount = responseInfoFtp.PacketIdx;
								responseInfoFtp.DirectoryItem.Path = System.IO.Path.Combine(path, responseInfoFtp.DirectoryItem.Name);

								items.Add(responseInfoFtp.DirectoryItem);
							}

							// Before any header arrives the maximum is 0 and progress reads 1.
							progress = (progressMax > 0) ? (double) (progressCount)/progressMax : 1;

							// Copies the completion flag from the FTP info onto the response
							// object.
							responseCodFolder.IsCompleted = responseInfoFtp.IsCompleted;
						}

						return new ListDirectoryContext(progress, items);
					}).Subscribe(observer);
			}).Publish().RefCount();
		}
		#endregion

		#region Read file checksum
		public ReadFileCrcTask ReadFileCrc(string path)
		{
			BehaviorSubjectEx<bool> completeSub = new BehaviorSubjectEx<bool>(false);

			var task = new ReadFileCrcTask(completeSub.GetSubject(nameof(ReadFileCrc)), path);

			Observable.FromAsync(async () =>
			{
				var response = await _actuatorService.SendAsync(new RequestReadFileCrc(path)) as ResponseReadFileCrc;
				// A missing or wrongly typed response leaves the checksum at 0.
				task.Checksum = response?.Checksum ?? 0;
				completeSub.GetSubject(nameof(ReadFileCrc)).OnNext(true);
				completeSub.GetSubject(nameof(ReadFileCrc)).OnCompleted();
			}).Take(1).Subscribe();

			return task;
		}
		#endregion
	}
}
