/*
 * Wraps a RenlanixService's FTP operations (reading, writing and deleting files, listing and
 * creating directories, and recursively deleting directories) and returns the outcome in response
 * objects rather than throwing. Each operation obtains a UserLevelChange before its FTP call and
 * resets it afterwards, and turns caught exceptions into errors on the protocol. During reads and
 * writes two static handlers are attached: one forwards pending-protocol notifications to the FTP
 * service, the other turns FTP progress events into ProgressHandler updates and read or write
 * progress events on the service. Recursive directory deletion lists a directory, removes its
 * children first and then removes the directory itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.Service.Renlanix.Ftp;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Service.Renlanix.User;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Common.Service.Renlanix.Services;

internal static class FtpFileService
{
	internal static async Task<AppResponseReadFile> ReadFileAsync(RenlanixService service, string filePath, int fileSize, CancellationToken cancellationToken, ProgressHandler progressHandler = null, RenlanixProtocol protocol = null)
	{
		AppResponseReadFile response;
		// The protocol is passed by ref, so UpdateProtocol can supply or replace it; everything
		// below uses the protocol it leaves there and the response it outputs.
		service.UpdateProtocol<AppResponseReadFile, RenlanixProtocol>(ref protocol, out response);
		FileTransferInfo fileInfo = new FileTransferInfo
		{
			FilePath = filePath,
			ProgressHandler = progressHandler,
			CancellationToken = cancellationToken
		};
		// The rate is measured over 2-second intervals, and Item1 of each sample is stored on
		// fileInfo, where OnFileProgress copies it into every progress event.
		IDataTransferRateInfo dataRateInfo = service.StartDataTransferRateInfo();
		dataRateInfo.MeasurementTimeIntervalInSeconds = 2u;
		IDisposable dataRateInfoSubscribe = dataRateInfo.ReadWriteBytesPerSecond.Subscribe(delegate(Tuple<double, double> values)
		{
			fileInfo.TransferRateInKBitPerSecond = values.Item1;
		});
		// If the protocol already carries an error, no transfer is attempted, but the response is
		// still filled with path, size, cancel flag and data below.
		if (!protocol.HasError)
		{
			UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, response);
			FtpService ftpService = null;
			try
			{
				// Both handlers are attached before the transfer starts so that progress and
				// pending notifications raised during GetFileAsync reach this class.
				service.PendingProtocolReceived += OnServicePendingProtocolReceived;
				ftpService = service.FtpService;
				ftpService.FileInProgress += OnFileProgress;
				await ftpService.GetFileAsync(fileInfo, protocol, fileSize);
			}
			catch (Exception ex)
			{
				protocol.AddError(ServiceError.UnknownError, ex.Message);
			}
			// Detaching happens after the catch, so it runs on success and on failure; the null
			// check covers an exception thrown before ftpService was assigned.
			service.PendingProtocolReceived -= OnServicePendingProtocolReceived;
			if (ftpService != null)
			{
				ftpService.FileInProgress -= OnFileProgress;
			}
			await userlevelChange.ResetAsync();
			// A negative FileSize after a transfer with no error or warning is treated as a
			// missing path, and the response data becomes an empty array.
			if (!protocol.HasError && !protocol.HasWarning && fileInfo.FileSize < 0)
			{
				protocol.SetError(ServiceError.FtpError, "Path not found: " + filePath);
				protocol.ResponseData = new byte[0];
			}
		}
		// The rate subscription is disposed on both branches, including when the transfer was
		// skipped.
		dataRateInfoSubscribe.Dispose();
		response.UpdateProtocol(null);
		response.Path = filePath;
		response.Size = fileInfo.FileSize;
		response.IsCancelled = service.IsCanceled;
		response.Data = protocol.ResponseData;
		return response;
	}

	internal static async Task<AppResponseWriteFile> WriteFileAsync(RenlanixService service, byte[] dataToWrite, string filePath, CancellationToken cancellationToken, RenlanixProtocol protocol = null)
	{
		AppResponseWriteFile response;
		service.UpdateProtocol<AppResponseWriteFile, RenlanixProtocol>(ref protocol, out response);
		if (!protocol.HasError)
		{
			UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, response);
			FtpService ftpService = null;
			try
			{
				service.PendingProtocolReceived += OnServicePendingProtocolReceived;
				ftpService = service.FtpService;
				ftpService.FileInProgress += OnFileProgress;
				// Size is taken from the stream before the upload, so it reports the intended size
				// even if PutFileAsync fails; a 1024-byte array gives Size 1024.
				MemoryStream memoryStream = new MemoryStream(dataToWrite);
				response.Size = memoryStream.Length;
				await ftpService.PutFileAsync(memoryStream, filePath, protocol);
			}
			catch (Exception ex)
			{
				// Write failures are recorded as FtpError, whereas ReadFileAsync records
				// exceptions as UnknownError.
				protocol.AddError(ServiceError.FtpError, ex.Message);
			}
			service.PendingProtocolReceived -= OnServicePendingProtocolReceived;
			if (ftpService != null)
			{
				ftpService.FileInProgress -= OnFileProgress;
			}
			await userlevelChange.ResetAsync();
		}
		response.UpdateProtocol(null);
		response.Path = filePath;
		response.IsCancelled = service.IsCanceled;
		return response;
	}

	private static void OnServicePendingProtocolReceived(object sender, EventArgs e)
	{
		// Only a RenlanixService sender can be forwarded, because the FTP service is reached
		// through it.
		RenlanixService renlanixService = sender as RenlanixService;
		// Pending notifications are ignored when the sender is not a RenlanixService or has no FTP
		// service.
		if (renlanixService?.FtpService == null)
		{
			return;
		}
		DEBUG.WriteLine($"FtpFileService: OnPending: connected = {renlanixService?.FtpService?.IsConnected}");
		renlanixService.FtpService.ServiceIsPending();
	}

	/// <summary>
	/// Unlike read and write, there is no HasError pre-check here; this method is also used by
	/// DeleteDirectoryAsync to remove directories.
	/// </summary>
	internal static async Task<AppResponseDeleteFile> WriteDeleteFileAsync(RenlanixService service, string filePath, RenlanixProtocol protocol = null)
	{
		AppResponseDeleteFile response;
		service.UpdateProtocol<AppResponseDeleteFile, RenlanixProtocol>(ref protocol, out response);
		UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, response);
		try
		{
			await service.FtpService.DeleteFileAsync(filePath, protocol);
		}
		catch (Exception ex)
		{
			protocol.AddError(ServiceError.FtpError, ex.Message);
		}
		await userlevelChange.ResetAsync();
		response.UpdateProtocol(null);
		response.Path = filePath;
		return response;
	}

	internal static async Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(AppResponseGetFolderListining response)
	{
		// Precondition: the response's ServiceProtocol must be a RenlanixProtocol whose IoService
		// is a RenlanixService, as WriteDeleteDirectoryAsync arranges before calling.
		RenlanixProtocol protocol = response.ServiceProtocol as RenlanixProtocol;
		RenlanixService service = protocol.IoService as RenlanixService;
		UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, response);
		try
		{
			await service.FtpService.GetDirectoryListingAsync(response.Path, protocol);
			IList<DirectoryObjectInfo> directoryObjects = response.DirectoryInfo.DirectoryObjects;
			// An empty listing is ambiguous between an empty directory and a missing path, so in
			// that case existence is checked separately through FileService.PathExistAsync.
			response.Exist = directoryObjects.Count > 0;
			if (response.Exist)
			{
				foreach (DirectoryObjectInfo item in directoryObjects)
				{
					if (item.Type == DirectoryObjectInfoType.Directory)
					{
						// The bit value 16 is ORed into Atrributes only for entries typed as
						// directories, leaving their other bits unchanged.
						item.Atrributes |= 16u;
					}
				}
			}
			else
			{
				response.Exist = (await FileService.PathExistAsync(service, response.Path)).Exist;
			}
			if (!response.Exist)
			{
				response.DirectoryInfo?.DirectoryObjects?.Clear();
			}
		}
		catch (Exception ex)
		{
			protocol.AddError(ServiceError.FtpError, ex.Message);
		}
		await Task.Delay(20);
		await userlevelChange.ResetAsync();
		response.UpdateProtocol(null);
		return response;
	}

	internal static async Task CreateDirectoryAsync(RenlanixService service, string dirPath, RenlanixProtocol protocol)
	{
		// No response object is involved, so null is passed; any error ends up only in the
		// caller's protocol.
		UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, null);
		try
		{
			await service.FtpService.CreateDirectoryAsync(dirPath, protocol);
		}
		catch (Exception ex)
		{
			protocol.AddError(ServiceError.FtpError, ex.Message);
		}
		await userlevelChange.ResetAsync();
	}

	internal static async Task<AppResponseDeleteDirectory> WriteDeleteDirectoryAsync(RenlanixService service, string dirPath, RenlanixProtocol protocol = null)
	{
		AppResponseDeleteDirectory response;
		service.UpdateProtocol<AppResponseDeleteDirectory, RenlanixProtocol>(ref protocol, out response);
		response.Path = dirPath;
		UserLevelChange userlevelChange = await UserLevelChange.CreateAsync(service, response);
		try
		{
			// ReadDirectoryInfoAsync finds the service through protocol.IoService, so it has to be
			// set before the listing call.
			protocol.IoService = service;
			AppResponseGetFolderListining appResponseGetFolderListining = new AppResponseGetFolderListining
			{
				Path = dirPath,
				ServiceProtocol = protocol
			};
			appResponseGetFolderListining = await ReadDirectoryInfoAsync(appResponseGetFolderListining);
			// A listing error is copied into this response and deletion stops before anything is
			// removed.
			if (appResponseGetFolderListining.Error)
			{
				response.UpdateFrom(appResponseGetFolderListining);
				await userlevelChange.ResetAsync();
				return response;
			}
			// Children are removed before the directory; for /a holding /a/b/f.txt and /a/g.txt,
			// the recursion deletes f.txt and then /a/b, then g.txt is deleted, and finally /a.
			foreach (DirectoryObjectInfo directoryObject in appResponseGetFolderListining.DirectoryInfo.DirectoryObjects)
			{
				if (directoryObject.Type == DirectoryObjectInfoType.Directory)
				{
					// Each subdirectory gets a recursive call with its own new protocol; its
					// returned response is not merged here, so the error check below reflects only
					// file deletions.
					await WriteDeleteDirectoryAsync(service, Path.Combine(dirPath, directoryObject.Name), new RenlanixProtocol());
				}
				else if (directoryObject.Type == DirectoryObjectInfoType.File)
				{
					AppResponseDeleteFile appResponseDeleteFile = await WriteDeleteFileAsync(service, Path.Combine(dirPath, directoryObject.Name), new RenlanixProtocol());
					response.UpdateFrom(appResponseDeleteFile);
				}
				// The first failed file deletion stops the loop, leaving the remaining entries and
				// the directory itself in place.
				if (response.Error)
				{
					await userlevelChange.ResetAsync();
					return response;
				}
			}
			await DeleteDirectoryAsync(service, dirPath, response);
		}
		catch (Exception ex)
		{
			protocol.AddError(ServiceError.FtpError, ex.Message);
		}
		await userlevelChange.ResetAsync();
		return response;
	}

	private static async Task<AppResponseDeleteDirectory> DeleteDirectoryAsync(RenlanixService service, string dirPath, AppResponseDeleteDirectory response)
	{
		// The directory is removed through WriteDeleteFileAsync with the directory path, so it
		// goes through the same FtpService.DeleteFileAsync call used for files.
		AppResponseDeleteFile appResponseDeleteFile = await WriteDeleteFileAsync(service, dirPath, new RenlanixProtocol());
		response.UpdateFrom(appResponseDeleteFile);
		response.UpdateProtocol(null);
		response.Path = dirPath;
		return response;
	}

	internal static async Task<AppResponse> WriteObexFtpAsync(RenlanixService service, byte[] data, bool useExtFormat)
	{
		// With the extended format a 5-byte header is sent whose first byte is 254 and whose other
		// bytes stay zero; otherwise the header is null.
		byte[] headerBuffer = null;
		if (useExtFormat)
		{
			headerBuffer = new byte[5];
			headerBuffer[0] = 254;
		}
		// The payload is prefixed with the high and low bytes that GetHigh and GetLow return for
		// 1537; for example, 10 data bytes produce a 12-byte buffer.
		byte[] buffer = new byte[data.Length + 2];
		buffer[0] = service.GetHigh(1537);
		buffer[1] = service.GetLow(1537);
		Array.Copy(data, 0, buffer, 2, data.Length);
		return await BaseService.WriteAsync(service, headerBuffer, buffer, new RenlanixProtocol());
	}

	private static void OnFileProgress(object sender, ProgressChangedEventArgs e)
	{
		// Events are ignored unless their UserState is a FileTransferInfo and the sender is an
		// FtpService.
		if (!(e.UserState is FileTransferInfo { FileName: var fileName } fileTransferInfo))
		{
			return;
		}
		FtpService ftpService = sender as FtpService;
		if (ftpService == null)
		{
			return;
		}
		RenlanixService renlanixService = ftpService.RenlanixService;
		renlanixService.DebugWriteLine($"TTTTT OnFileProgress: {fileName}, {e.ProgressPercentage}");
		// Once cancellation is requested on the transfer's token and the transfer is not already
		// cancelled, IsCanceling is set; the Cancelled field of the events below reports that
		// flag.
		if (renlanixService.IsCancellationRequested(fileTransferInfo.CancellationToken) && !fileTransferInfo.IsCanceled)
		{
			renlanixService.DebugWriteLine($"-> CANCEL: current info.canceling = {fileTransferInfo.IsCanceling}");
			fileTransferInfo.IsCanceling = true;
		}
		if (fileTransferInfo.ProgressHandler != null)
		{
			int totalNumber = (int)fileTransferInfo.FileSize;
			// TotalNumber is only raised, never lowered: with FileSize 5000 and TotalNumber 3000
			// it becomes 5000, while a TotalNumber of 8000 stays at 8000.
			if (fileTransferInfo.ProgressHandler.TotalNumber < totalNumber)
			{
				fileTransferInfo.ProgressHandler.TotalNumber = totalNumber;
			}
			fileTransferInfo.ProgressHandler.CurrentNumber = (int)fileTransferInfo.BytesTransferred;
		}
		// IsWriting chooses the event type; only the read event also carries the currently
		// received data chunk.
		if (fileTransferInfo.IsWriting)
		{
			renlanixService.InvokeWriteFileInProgress(new WriteFileProgressEventArgs
			{
				TransferRateInKBitPerSecond = fileTransferInfo.TransferRateInKBitPerSecond,
				Progress = e.ProgressPercentage,
				Cancelled = fileTransferInfo.IsCanceling,
				Error = false,
				Path = fileTransferInfo.FilePath,
				WrittenBytes = (uint)fileTransferInfo.BytesTransferred,
				TotalBytes = (uint)fileTransferInfo.FileSize
			});
		}
		else
		{
			renlanixService.InvokeReadFileInProgress(new ReadFileProgressEventArgs
			{
				TransferRateInKBitPerSecond = fileTransferInfo.TransferRateInKBitPerSecond,
				Progress = e.ProgressPercentage,
				Cancelled = fileTransferInfo.IsCanceling,
				Error = false,
				Path = fileTransferInfo.FilePath,
				ReceivedBytes = (uint)fileTransferInfo.BytesTransferred,
				TotalBytes = (uint)fileTransferInfo.FileSize,
				DataReceived = fileTransferInfo.CurrentData
			});
		}
	}
}
