using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Google.Protobuf;
using DirectoryInfo = Alrinia.Client.Modules.Utils.Common.Logic.Directories.DirectoryInfo;
using DateTime = System.DateTime;

namespace Alrinia.Common.Service.Renlanix.Services {
    /// <summary>
    /// Service - Functionality - Basic
    /// </summary>
    public static class FileService {
        #region Reading Device

        /// <summary>
        /// Read Eventlogfile from Device
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="progressHandler">Progress-Handler</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseReadFile> ReadEventLogFileAsync(RenlanixService service, CancellationToken cancellationToken, ProgressHandler progressHandler = null, RenlanixProtocol protocol = null) {
            // Fixed device path of the event log file; it is read through ReadFileAsync like any
            // other file.
            string filePath = @"LOGFILES\EPROT.CDP";
            // The device is asked to refresh the log before reading only when the service offers
            // that. A failed refresh is logged and ignored, so the read below always runs.
            if (service.IsEventlogUpdateServiceAvailable) {
                service.LogInfo("Read event logfile", nameof(ReadEventLogFileAsync));
                service.LogInfo("Update event logfile in device", nameof(ReadEventLogFileAsync));
                // The refresh runs on its own new protocol, so its result never lands in the
                // caller's protocol that is passed to ReadFileAsync below.
                var responseEventLog = await SpecialService.UpdateEventLogFileAsync(service, service.CreateProtocol(new AppResponse()));
                // For old protocol versions the result meaning is swapped. An error of WrongResult
                // is cleared and counts as success, while a reply with no error is marked
                // WrongResult. Any other error code is left as it is.
                if (service.IsOldProtocolVersion) { // Workaround Protocol 1
                    if (responseEventLog.ServiceProtocol.Error == ServiceError.WrongResult) {
                        responseEventLog.ClearError();
                    }
                    else if (responseEventLog.ServiceProtocol.Error == 0) {
                        responseEventLog.ServiceProtocol.SetError(ServiceError.WrongResult, "Read/Write access not accepted or wrong");
                    }
                    // Runs after the error is adjusted and before responseEventLog.Error is
                    // checked below, so the check sees the swapped result.
                    responseEventLog.UpdateProtocol();
                }

                // A failed refresh only produces log entries; the method does not return early.
                if (responseEventLog.Error) {
                    service.LogError($"Updating eventlog file in device before reading failed: {responseEventLog.ServiceProtocol.Error}, {responseEventLog.ServiceProtocol.ErrorMessage}", nameof(ReadEventLogFileAsync));
                    service.LogInfo("Updating eventlog file Error ignored - continue reading eventlog file ...", nameof(ReadEventLogFileAsync));
                }
            }
            // The whole file is read, with the caller's cancellation token, progress handler and
            // protocol passed through unchanged.
            return await ReadFileAsync(service, filePath, cancellationToken, progressHandler, protocol); // read whole file
        }

        /// <summary>
        /// Read ChartFileList from Device
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="progressHandler">Progress-Handler</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseReadFiles> ReadChartFilesAsync(RenlanixService service, CancellationToken cancellationToken, ProgressHandler progressHandler = null, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol. protocol is passed by ref because it may
            // be null on entry and the call can replace it.
            service.UpdateProtocol<AppResponseReadFiles, RenlanixProtocol>(ref protocol, out var response);
            var dir = @"LOGFILES";
            // Keys are full device paths (directory, backslash, file name); values are the bytes
            // read from each file.
            response.FilesData = new Dictionary<string, byte[]>();
            if (progressHandler == null)
                progressHandler = new ProgressHandler();
            
            service.LogInfo("Read directory of logfiles", nameof(ReadChartFilesAsync));
            // Uses the directory overload that builds its own protocol; any error it reports is
            // merged into this response by UpdateFrom.
            var responseDirInfo = await ReadDirectoryInfoAsync(service, dir);
            response.UpdateFrom(responseDirInfo);
            if (!response.Error) {
                // The progress counters are driven here only when the caller has not set InfoMax
                // (still 0). If a caller already set a maximum, its counters are left alone.
                bool useProgressInfo = progressHandler.InfoMax == 0;
                service.LogInfo($"Read {responseDirInfo?.DirectoryInfo?.DirectoryObjects?.Count} logfiles", nameof(ReadChartFilesAsync));

                DirectoryObjectInfo[] binFiles;
                if (responseDirInfo?.DirectoryInfo?.DirectoryObjects != null && responseDirInfo.DirectoryInfo.DirectoryObjects.Count != 0) {
                    // Only names ending in ".BIN" are picked, compared case-insensitively by
                    // upper-casing the name first.
                    var aFiles = responseDirInfo.DirectoryInfo.DirectoryObjects.Where(p => p.Name.ToUpper().EndsWith(".BIN"));
                    binFiles = aFiles as DirectoryObjectInfo[] ?? aFiles.ToArray();
                    if (binFiles.Any()) {
                        // Total byte count of all selected files; it is the denominator for the
                        // per-file percentage below.
                        long allBytes = binFiles.Sum(p => p.Size);
                        double percentage = 100d / binFiles.Length;
                        if (useProgressInfo) {
                            progressHandler.InfoCount = 0; 
                            progressHandler.InfoMax = binFiles.Length;
                        }

                        // Files are read one after another. Cancellation is checked only before
                        // each file starts, and files read before the cancel stay in FilesData.
                        foreach (var file in binFiles) {
                            if (cancellationToken.IsCancellationRequested) {
                                break;
                            }
                            
                            // The percentage is this file's share of all bytes, not a running
                            // total. For two files of 300 and 100 bytes it is set to 75, then to
                            // 25.
                            percentage = file.Size * 100d / allBytes;
                            progressHandler.SetPercentage(percentage);
                            if (useProgressInfo) {
                                progressHandler.InfoCount++;
                                progressHandler.InfoDetail = file.Name;
                            }

                            var filePath = dir + "\\" + file.Name;
                            // Each file gets its own new protocol, so one file's error state does
                            // not carry into the next read; the result is merged by UpdateFrom.
                            var responseData = await ReadFileAsync(service, filePath, cancellationToken, progressHandler, service.CreateProtocol(new AppResponseReadFile()));
                            response.UpdateFrom(responseData);
                            // The progress handler is finished after every single file, whether or
                            // not the read failed.
                            progressHandler.Finish();
                            
                            // The first failing file ends the loop, and its data is not stored.
                            if (response.Error) break;
                            response.FilesData.Add(filePath, responseData.Data);
                        }
                    }
                }
            }

            // The directory path is set as Path after UpdateProtocol, and the service's cancel
            // flag is copied into IsCancelled.
            response.UpdateProtocol();
            response.Path = dir;
            response.IsCancelled = service.IsCanceled;
            return response;
        }

        #endregion


        #region Writing Device

        /// <summary>
        /// Write File to Device
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="devFileInfo">File-Info from Device</param>
        /// <param name="createPath">indicates if path will be created, if needed</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseWriteFile> WriteFileAsync(RenlanixService service, DeviceFileInfo devFileInfo, bool createPath, CancellationToken cancellationToken, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol, creating or replacing it when null. The
            // protocol may later be swapped inside the final-response loop, so the caller's
            // reference is kept in callerProtocol.
            service.UpdateProtocol<AppResponseWriteFile, RenlanixProtocol>(ref protocol, out var response);
            // AlignPath returns the normalised path and, when the path began with '#', the single
            // character after it as the option.
            var filePath = AlignPath(devFileInfo.Path, out var option);
            service.LogVerbose("Write File: " + filePath, nameof(WriteFileAsync));

            // The parent directory is taken from the normalised path and must exist on the device,
            // or be created, before any data is sent.
            string parentDir = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);
            byte[] dataToWrite = devFileInfo.Data;
            uint attributes = devFileInfo.Attributes;
            
            // The response fields are filled before the transfer, so even the early return for a
            // missing directory carries the path, name, attributes and date.
            response.Path = filePath;
            response.Name = fileName;
            response.Attributes = attributes;
            response.LastModified =  devFileInfo.WinLastModified;
            // prepare path first
            var responsePathExist = await PathExistAsync(service, parentDir);
            // When the directory is missing and createPath is false, the method fails with
            // "Directory not available". When creation throws, the message becomes "Path can not
            // be created". Both cases return OperationNotAllowed without sending any file data.
            if (!responsePathExist.Exist) {
                bool ok = false;
                string errmsg = "Directory not available";
                if (createPath) {
                    AppResponseCreateDirectory responseCreateDir = null;
                    try {
                        // Directory creation uses its own protocol, so its errors reach the caller
                        // only through the ok flag, not through the caller's protocol.
                        responseCreateDir = await WriteCreateDirectoryAsync(service, parentDir, System.IO.FileAttributes.Directory, DateTime.Now, service.CreateProtocol(new AppResponseCreateDirectory()));
                        ok = !responseCreateDir.Error;
                    }
                    catch (Exception) {
                        errmsg = "Path can not be created";
                    }
                } 
                if (!ok) {
                    protocol.AddError(ServiceError.OperationNotAllowed, errmsg);
                    response.UpdateProtocol();
                    return response;
                }
            }

            // The old protocol hands the whole write to FtpFileService and returns its response
            // directly, before any timeout or sync setting here is changed.
            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to write file
                return await FtpFileService.WriteFileAsync(service, dataToWrite, filePath, cancellationToken);
            }
            
            // Tunneling selects non-stream mode. In that mode every telegram is answered by the
            // device, and the packet size comes from the tunneling telegram length setting.
            bool isNoneStream = service.IsTunnelingEnabled;
            
            // Progress info
            var dataRateInfo = service.StartDataTransferRateInfo();            
            dataRateInfo.MeasurementTimeIntervalInSeconds = 2;
            dataRateInfo.DataTransferUnit = DataTransferUnit.KBytes;
            double dataRateValue = 0.0;
            var dataRateInfoSubscribe = dataRateInfo.ReadWriteBytesPerSecond.Subscribe((values) => {
                dataRateValue = values.Item2;
            });

            // Automatic sync handling is switched off for the whole transfer and restored from
            // this saved value after the try block.
            var savedEnableAutoHandleSync = service.EnableAutoHandleSync;
            service.EnableAutoHandleSync = false;
            // max is the payload size per packet, taken from the tunneling telegram limit in
            // non-stream mode or from the protocol data limit otherwise.
            uint max = (uint)(isNoneStream ? service.Interface.SettingTunnelingTelegrammLengthMax.Value : service.ProtocolDataLengthMaximum);
            uint dlen = (uint)dataToWrite.Length;
            // Packet count is ceil(dlen / max), with a minimum of one. For max 100: 250 bytes give
            // 3 packets, 200 bytes give 2, and 0 bytes give 1 empty packet.
            uint cnt = dlen > 0 ? ((dlen - 1) / max) + 1 : 1;
            // Size of the last packet. A remainder of 0 with data present means the last packet is
            // full, so it is set to max: 250 bytes give 50, and 200 bytes give 100. An empty file
            // keeps 0.
            uint last = dlen > 0 ? dlen % max : 0;
            if (dlen > 0 && last == 0) last = max;

            // AlignPath does not remove '&', so the marker reaches this point. The marker is
            // stripped from the path, and on cancel the current data packet is sent instead of a
            // WriteFileAbort.
            bool useWorkaround = false; // if filepath begins with '&' than use this workaround
            if (filePath[0] == '&') {
                useWorkaround = true;
                filePath = filePath.Substring(1);
            }

            // Doubled backslashes are collapsed and leading backslashes removed, so a root path of
            // "\" becomes empty in the header.
            string fullFilePath = filePath.Replace(@"\\", @"\").TrimStart(new char[] { '\\' });
            service.DebugWriteLine("WriteFileAsync: path = " + fullFilePath + ", option = " + option);

            // read with extended timeout
            int savedReadTimeout = service.CommInterface.SettingReadTimeout.Value;
            service.CommInterface.SettingReadTimeout.Value = 60000;

            // Write file data to device
            var callerProtocol = protocol;
            try {
                // Each pass sends the header and all packets. A lost-packet status jumps to
                // restart and starts the file again from the beginning; a completed pass leaves
                // through the break before the label.
                while (true) { // workaround for interrupted file transfer: restart file transfer at beginning ...
                    // The header message carries packet count, sizes, target path and file header.
                    // The header date is the device-format LastModified, while the response uses
                    // WinLastModified.
                    var proto = new FTP_Message() {
                        StatusCode = E_FTP_STATUSCODE.FtpStatuscodeOk,
                        PacketCount = cnt,
                        PacketSize = max,
                        PacketSizeLast = last,
                        FilePath = fullFilePath,
                        FileInfo = new FileHeader() {Attributes = attributes, Name = fileName, Size= dlen, Date = devFileInfo.LastModified},
                        NonStream = (uint) (isNoneStream ? 1 : 0)
                    };

                    service.DebugWriteLine($"=> datalen = {dataToWrite.Length}, cnt = {cnt}, size = {max}, last = {proto.PacketSizeLast}, nonStream = {proto.NonStream}, " +
                        $"timeout = {service.CommInterface.SettingReadTimeout.Value}, " +
                        $"SessionDelay = {service.ProtocolWriteFileSessionDelay}, LoopDelay = {service.ProtocolWriteFileDelay}, ResumeDelay = {service.ProtocolWriteFileResumeDelay}");

                    // The header is sent first with WriteFileHeader, followed by a fixed 100 ms
                    // pause before anything else.
                    await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteFileHeader);
                    await Task.Delay(100);
                    // In non-stream mode the header's reply is read right away, taking the second
                    // result (ResultIndex 1) rather than the first.
                    if (isNoneStream) { // this must be after first telegramm
                        service.DebugWriteLine("Wait for Response ...");
                        protocol.ResponseData = null;
                        protocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                        await service.ReadProtocolInternAsync(protocol);
                    }

                    // A fresh message is used for the data packets, so header fields such as path
                    // and file info are not repeated in each packet.
                    uint offset = 0;
                    proto = new FTP_Message {
                        StatusCode = E_FTP_STATUSCODE.FtpStatuscodeOk
                    };

                    bool isCanceled = false; 
                    // The pause before each packet starts at ProtocolWriteFileSessionDelay. After
                    // a lost packet that service value is raised to ProtocolWriteFileDelay, and
                    // this method never resets it.
                    int loopDelay = service.ProtocolWriteFileSessionDelay;
                    // A 0 % progress event is raised before the first packet of every pass,
                    // including passes started after a restart.
                    service.InvokeWriteFileInProgress(new WriteFileProgressEventArgs {
                        TransferRateInKBitPerSecond = dataRateValue,
                        Progress = 0,
                        Cancelled = service.IsCanceled,
                        Error = false,
                        Path = filePath,
                        TotalBytes = dlen,
                        WrittenBytes = offset
                    });
                    
                    // The loop stops on a protocol error, on cancel, or when the service's input
                    // read task is disabled; after the loop a disabled read task is reported as a
                    // disconnect.
                    for (uint i = 0; (i < cnt) && !protocol.HasError && !isCanceled && service.IsInputReadTaskEnabled; i++) {
                        if (loopDelay > 0) await Task.Delay(loopDelay);
                        if (!isCanceled) {
                            // Cancellation is checked through both the service and the token, but
                            // only until the first cancel is seen.
                            isCanceled = service.IsCancellationRequested(cancellationToken) || cancellationToken.IsCancellationRequested; // check cancel
                            // Setting i to the last index makes this iteration send the last-sized
                            // packet and end the loop. The one packet sent after a cancel is the
                            // abort (or the data packet in the '&' case).
                            if (isCanceled) i = cnt - 1; // for profinet break
                        }

                        // If the device sent something in the middle of the stream, it is read and
                        // checked first; a lost-packet status starts the transfer over.
                        if (service.IsInputFrameAvailable) {
                            var ev = await ReadProtocolAndCheckPacketAsync(service, protocol, i);
                            if (ev.isLost) goto restart; // restart from beginning
                        }
                        if (protocol.HasError) break;

                        // Packets are 1-based on the wire and 0-based in i. With max 100 and 250
                        // bytes, i = 2 gives PacketIdx 3, offset 200, length 50 and progress 100
                        // %.
                        bool isLast = i >= (cnt - 1);
                        uint packetLen = isLast ? last : max;
                        proto.PacketIdx = i + 1;
                        offset = i * max;
                        proto.NonStream = (uint) (isNoneStream ? 1 : 0);
                        // An empty file sends a single packet with empty data.
                        proto.Data = (dlen > 0) ? ByteString.CopyFrom(dataToWrite, (int)offset, (int)packetLen) : ByteString.Empty;
                        // The percentage counts bytes up to the end of this packet; an empty file
                        // reports 100 at once.
                        double percentage = dlen > 0 ? (double)(offset + packetLen) * 100 / dlen : 100;

                        service.DebugWriteLine($"=> Packet = {proto.PacketIdx}, Offset = {offset}, Lenth = {packetLen}, Last? = {isLast}, NonStream = {proto.NonStream}"); // debug
                        // On cancel, the normal path sends WriteFileAbort on a separate throwaway
                        // protocol, so the abort's own result does not set the caller's error. The
                        // '&' path instead sends the current data packet on the main protocol.
                        if (isCanceled) {
                            service.DebugWriteLine("CANCELED: Das Schreiben wurde durch die Anwendung abgebrochen");
                            var respCancel = service.CreateProtocol(new AppResponse());
                            if (useWorkaround)
                                await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteFileData);
                            else
                                await service.WriteProtocolInternAsync(respCancel, null, null, RenlanixProtocol.ServiceIdent.WriteFileAbort);
                        } else {
                            await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteFileData);
                        }

                        // In non-stream mode each packet's acknowledgement is read before the next
                        // packet is sent, again taking the second result.
                        if (isNoneStream) {
                            protocol.ResponseData = null;
                            protocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                            await service.ReadProtocolInternAsync(protocol);
                        }
                        
                        // After each packet, progress reports offset + packetLen as written bytes
                        // together with the latest measured rate.
                        service.InvokeWriteFileInProgress(new WriteFileProgressEventArgs {
                            TransferRateInKBitPerSecond = dataRateValue,
                            Progress = percentage,
                            Cancelled = service.IsCanceled,
                            Error = false,
                            Path = filePath,
                            TotalBytes = dlen,
                            WrittenBytes = offset + packetLen
                        });
                    }

                    // After the last packet the device's final reply is awaited, unless an error
                    // occurred or the device is disconnected.
                    if (!protocol.HasError && service.IsInputReadTaskEnabled) {
                        bool doRead = true;
                        service.DebugWriteLine($"Waiting for final response from device (max. {service.CommInterface.SettingReadTimeout.Value} ms) ...");
                        while (doRead) {
                            // In non-stream mode every poll sends ReadPending on a new protocol.
                            // protocol then refers to that new object, which is why callerProtocol
                            // gets the error copied back later.
                            if (isNoneStream) { // write Pending-Stream
                                service.DebugWriteLine("Write Pending ...");
                                protocol = service.CreateProtocol(new AppResponse());
                                protocol.ResponseData = null;
                                protocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                                await service.WriteProtocolInternAsync(protocol, null, null, RenlanixProtocol.ServiceIdent.ReadPending);
                            }
                            var ev = await ReadProtocolAndCheckPacketAsync(service, protocol, 0u);
                            // A pending reply raises the pending event, waits one second and polls
                            // again.
                            if (ev.isPending) {
                                service.InvokePendingProtocolReceived();
                                await Task.Delay(1000); // Wait a second
                                continue; // restart for final response
                            }

                            // A lost-packet status in the final reply also restarts the whole file
                            // from its first packet.
                            if (ev.isLost) goto restart; // restart from beginning

                            service.DebugWriteLine("-> Is Final");
                            // A WrongHeader reply is logged and its error cleared. doRead is not
                            // changed on this branch, so the loop reads again.
                            if (protocol.Error == ServiceError.WrongHeader) {
                                service.DebugWriteLine("* WrongHeader: " + protocol.ResponseDataString);
                                service.DebugWriteLine($"* Protobuf   : {protocol.ProtobufMessage}");
                                protocol.ClearError();
                            }
                            else {
                                 // On any other device error, pending input frames are discarded
                                 // in 100 ms steps until none remain. The error is set to NoError
                                 // while draining and then put back.
                                 if (protocol.HasError) { // Cancel write because any device error?
                                     var respErr = protocol.Error;
                                     protocol.Error = ServiceError.NoError; // do not cancel writing progress, because protobuf-error ...
                                     service.DebugWriteLine("Clearing input stream ...");
                                     await Task.Delay(100);
                                     while (service.IsInputFrameAvailable) {
                                         service.DebugWriteLine("Clearing ...");
                                         service.ClearInputFrames();
                                         await Task.Delay(100);
                                     }
                                     protocol.Error = respErr; // restore error
                                 }
                                 // More replies are read only while the interface still has input
                                 // data and no error is set.
                                 doRead = service.CommInterface.IsInputDataAvailable && !protocol.HasError;
                             }
                            
                        } // end of final response
                    }

                    // Success
                    break;
                // Target of the lost-packet jumps; the while loop then begins a new pass with a
                // new header.
                restart:
                ;
                } // end of while-restart
            }
            catch (Exception ex) {
                // Any exception during the transfer becomes an FtpError carrying the exception
                // message; the cleanup below still runs.
                protocol.SetError(ServiceError.FtpError, ex.Message);
            }

            // A WrongResult caused by a user cancel is reported as Cancelation instead.
            if (service.IsCanceled && (protocol.Error == ServiceError.WrongResult)){
                protocol.SetError(ServiceError.Cancelation, "Function canceled");
            }

            // A disabled input read task overrides any earlier result with ConnectionError.
            if (!service.IsInputReadTaskEnabled) {
                protocol.SetError(ServiceError.ConnectionError, "Writing File canceled because device is disconnected");
            }
            
            // The saved sync flag and read timeout are restored, and the rate subscription is
            // disposed, on every path that got past the old-protocol branch.
            service.EnableAutoHandleSync = savedEnableAutoHandleSync;
            dataRateInfoSubscribe.Dispose();
            service.CommInterface.SettingReadTimeout.Value = savedReadTimeout;

            // When the final-response loop swapped in a fresh protocol, its error and message are
            // copied to the caller's protocol so the response reflects them.
            if (!ReferenceEquals(callerProtocol, protocol)) {
                callerProtocol.Error = protocol.Error;
                callerProtocol.ErrorMessage = protocol.ErrorMessage;
            }

            // The response path is reset to the path without the '&' marker, and the service's
            // cancel flag is copied into IsCancelled.
            response.UpdateProtocol();
            response.Path = filePath;
            response.IsCancelled = service.IsCanceled;
            return response;
        }

        /// <summary>
        /// Read response and check protobuf-packet-status
        /// </summary>
        private static async Task<(bool isPending, bool isLost, uint statusCode)> ReadProtocolAndCheckPacketAsync(RenlanixService service, RenlanixProtocol protocol, uint packetId) {
            // Returns (isPending, isLost, statusCode). isPending is true only for a pending reply
            // without error, isLost only for status code 5; statusCode stays 0 unless the status
            // check reports a problem.
            bool isPending = false;
            bool isLost = false;
            uint statusCode = 0;

            // check Pending
            service.DebugWriteLine("Read Response ...");
            // ResponseData is cleared before every read; the reply is read into the given
            // protocol.
            protocol.ResponseData = null;
            await service.ReadProtocolInternAsync(protocol);
            // Pending is checked only when the read itself succeeded.
            if (!protocol.HasError && protocol.CheckIfPendingProtocol()) {
                service.DebugWriteLine("-> Is Pending");
                return (true, false, 0);
            }

            // check Final-Result
            if (!protocol.GetProtobufFtpMessage(out var statusResponse, out _, out _)) {
                protocol.SetError(ServiceError.FtpError, "no FTP response, Protobuf = " + protocol.ProtobufMessage);
                return (false, isLost, statusCode);
            }

            service.DebugWriteLine(
                $"-> Empfang: StatusCode = {statusResponse.StatusCode}, PaketIdx = {statusResponse.PacketIdx}, PacketSize = {statusResponse.PacketSize}, PackCount = {statusResponse.PacketCount}");

            // CheckStatusAndSetError returns true only for a non-OK status, and only then is the
            // status code captured.
            if (CheckStatusAndSetError(statusResponse, protocol, false)) {
                statusCode = (uint)statusResponse.StatusCode;
                // Status code 5 counts as lost. The service's per-packet delay is raised for later
                // transfers, the error is cleared so the caller can restart, and the call waits
                // ProtocolWriteFileResumeDelay before returning.
                isLost = statusCode == 5;
                if (isLost) { 
                    service.ProtocolWriteFileSessionDelay = service.ProtocolWriteFileDelay; // increase delay time in loop ...
                    protocol.ClearError();
                    service.DebugWriteLine($"Retry file transfer after {service.ProtocolWriteFileResumeDelay} ms ...");
                    await Task.Delay(service.ProtocolWriteFileResumeDelay);
                }
            }
            return (isPending, isLost, statusCode);
        }

        /// <summary>
        /// Reads replies until one is not pending. In stream mode every read uses srcProtocol. In
        /// non-stream mode each pending reply is followed by a ReadPending on a new protocol, and
        /// the final reply from that protocol is copied back into srcProtocol.
        /// </summary>
        private static async Task ReadProtocolAndCheckPendingAsync(RenlanixService service, RenlanixProtocol srcProtocol, bool isNoneStream) {
            // Starts reading on the caller's protocol; after a pending reply in non-stream mode
            // this variable points to the ReadPending protocol.
            var protocol = srcProtocol;
            bool doRead = true;
            // The loop ends only on a reply that is not pending; there is a one-second wait after
            // each pending reply.
            while (doRead) {
                await service.ReadProtocolInternAsync(protocol);
                service.DebugWriteLine($"Response-Protocol: [{protocol.ResponseDataLength}] {protocol.ResponseDataString}");
                if (protocol.CheckIfPendingProtocol()) { // pending-packets are still pending, check otherwise break
                    service.DebugWriteLine("Read Response ... is Pending");
                    service.InvokePendingProtocolReceived();
                    await Task.Delay(1000); // Wait a second
                    if (isNoneStream) { // write Pending-Stream
                        service.DebugWriteLine("Write Pending ...");
                        protocol = service.CreateProtocol(new AppResponse());
                        protocol.ResponseData = null;
                        protocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                        await service.WriteProtocolInternAsync(protocol, null, null, RenlanixProtocol.ServiceIdent.ReadPending);
                    }
                } else {
                    // A final reply read directly on srcProtocol needs no copying.
                    if (ReferenceEquals(srcProtocol, protocol)) {
                        break;
                    }
                    // Only ResponseData, Error and ErrorMessage are carried back to the caller's
                    // protocol.
                    srcProtocol.ResponseData = protocol.ResponseData;
                    if (protocol.Error == ServiceError.WrongHeader) { // workaround for profinet adapter - clear response data if no respons, so that try again
                        protocol.ClearError();
                    }
                    // Since WrongHeader was just cleared above, it never reaches the caller's
                    // protocol.
                    srcProtocol.Error = protocol.Error;
                    srcProtocol.ErrorMessage = protocol.ErrorMessage;
                    service.DebugWriteLine("Read Response ... is Final");
                    break;
                }
            }
        }

        /// <summary>
        /// Read File from Device
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="filePath">File path inside device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="progressHandler">Progress-Handler</param>
        /// <param name="protocol">Protocol</param>
        /// <param name="fileSize">File size</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseReadFile> ReadFileAsync(RenlanixService service, string filePath, CancellationToken cancellationToken, ProgressHandler progressHandler = null, RenlanixProtocol protocol = null,
                            int fileSize= -1) {
            // Pairs the typed response with the protocol, creating or replacing it when null.
            service.UpdateProtocol<AppResponseReadFile, RenlanixProtocol>(ref protocol, out var response);
            // AlignPath removes a leading '#' together with the character after it; that option
            // character is dropped here.
            filePath = AlignPath(filePath);
            response.Path = filePath;
            response.Name = Path.GetFileName(filePath);
            // Used to convert the device date from the header reply into WinLastModified for the
            // response.
            var devFileInfo = new DeviceFileInfo(filePath); // for setting lastModified/Attributes
            if (progressHandler == null) {
                progressHandler = new ProgressHandler();
            }
            service.LogVerbose("Reading File: " + filePath, nameof(ReadFileAsync));

            // A '#' still present after AlignPath forces non-stream mode. Such a '#' only remains
            // when it followed a two-character prefix, e.g. "#A#LOG\X" becomes "#LOG\X" and then
            // "LOG\X".
            bool isNoneStream = service.IsTunnelingEnabled;
            if (filePath.StartsWith("#")) { // force none-USB-Transfer
                isNoneStream = true;
                filePath = filePath.TrimStart(new[] {'#'});
            }

            // The old protocol hands the whole read to FtpFileService, passing fileSize, which is
            // not used elsewhere in this method.
            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to read file
                return await FtpFileService.ReadFileAsync(service, filePath, fileSize, cancellationToken, progressHandler, protocol); 
            }

            // The read timeout is set to 5000 ms for the transfer and restored near the end of the
            // method.
            int savedReadTimeout = service.CommInterface.SettingReadTimeout.Value;
            int newTimeout = 5000; 
            service.CommInterface.SettingReadTimeout.Value = newTimeout;

            // Setup Progress  
            var dataRateInfo = service.StartDataTransferRateInfo();
            // Rate measurement for progress events; the first tuple element is taken here, while
            // WriteFileAsync uses the second.
            dataRateInfo.MeasurementTimeIntervalInSeconds = 2;
            dataRateInfo.DataTransferUnit = DataTransferUnit.KBytes;
            double dataRateValue = 0;
            // The subscription only updates dataRateValue, which each progress event reads; it is
            // disposed after the transfer.
            var dataRateInfoSubscribe = dataRateInfo.ReadWriteBytesPerSecond.Subscribe((values) => {
                dataRateValue = values.Item1;
            });

            // Read file data from device
            var allData = new List<byte>(); // all data received
            // Once set, isCanceled stays true. The loop then keeps reading so the remaining
            // replies are consumed instead of left in the input.
            bool isCanceled = false; // canceled from user?

            // The request carries the path, the non-stream flag and the packet size the host can
            // accept.
            var proto = new FTP_Message();
            proto.StatusCode = E_FTP_STATUSCODE.FtpStatuscodeOk;
            proto.FilePath = filePath;
            proto.NonStream = (uint) (isNoneStream ? 1 : 0);
            proto.PacketSize = (uint)(isNoneStream ? service.Interface.SettingTunnelingTelegrammLengthMax.Value : service.ProtocolDataLengthMaximum);
            try {
                service.DebugWriteLine("==> Datei Lesen: Protobuf-FilePath = " + filePath);

                // read-file-header-message
                service.DebugWriteLine("==> Datei Lesen: Schreibe Request ...");
                // The first ReadFileData message opens the read; its reply is a header with packet
                // count, packet sizes, file info and status.
                await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.ReadFileData);

                // Later packet requests carry only PacketIdx and the flags, not the path.
                proto.FilePath = ""; // clear path (not needed for read packages)

                service.DebugWriteLine("==> Datei Lesen: Lese Response ...");
                // The header reply is read on the caller's protocol; a read error skips the whole
                // transfer and leaves the data empty.
                await service.ReadProtocolInternAsync(protocol);

                if (!protocol.HasError) {
                    protocol.GetProtobufFtpMessage(out var respHeader, out _, out _);
                    var fileInfo = respHeader.FileInfo;
                    if (fileInfo != null) {
                        devFileInfo.Attributes = fileInfo.Attributes;
                        devFileInfo.LastModified = fileInfo.Date;
                        response.Attributes = fileInfo.Attributes;
                        // A device date of 0 is replaced by the current local time.
                        response.LastModified = (fileInfo.Date > 0) ? devFileInfo.WinLastModified : DateTime.Now;
                    }

                    service.DebugWriteLine($"PacketCount = {respHeader.PacketCount}, PacketSize = {respHeader.PacketSize}, PacketSizeLast = {respHeader.PacketSizeLast}, StatusCode = {respHeader.StatusCode}");
                    // Packets are read only when the header status is OK; otherwise the status
                    // error is set and no data is read.
                    if (!CheckStatusAndSetError(respHeader, protocol, false)) {
                        uint size = 0;

                        uint ufileSize = 0;
                        // Expected size is (count − 1) × size + last, e.g. 3 packets of 100 with a
                        // last packet of 50 give 250 bytes. A count of 0 gives 0.
                        if (respHeader.PacketCount > 0) ufileSize = (respHeader.PacketCount - 1) * respHeader.PacketSize + respHeader.PacketSizeLast;
                        // The progress handler counts packets, while the progress events count
                        // bytes.
                        progressHandler.SetTotalNumber((int) respHeader.PacketCount);
                        progressHandler.SetCurrentNumber(0);
                        double percentage = 0.0;
                        // An empty file starts at 100 %; with 0 packets the loop below does not
                        // run.
                        if (ufileSize == 0) percentage = 100;
                        service.InvokeReadFileInProgress(new ReadFileProgressEventArgs {
                            TransferRateInKBitPerSecond = dataRateValue,
                            Progress = percentage,
                            Cancelled = service.IsCanceled,
                            Error = false,
                            Path = filePath,
                            TotalBytes = ufileSize,
                            ReceivedBytes = size,
                            DataReceived = new byte[0]
                        });

                        // read file data
                        for (uint i = 0; i < respHeader.PacketCount; ) {
                            // check cancellation
                            if (!isCanceled) {
                                // On the first cancel an abort message is sent on a separate
                                // throwaway protocol. Reading continues so the device's remaining
                                // replies are consumed.
                                isCanceled = service.IsCancellationRequested(cancellationToken);
                                if (isCanceled) {
                                    // abort reading: send abort packet
                                    var respCancel = service.CreateProtocol(new AppResponse());
                                    await service.WriteProtocolInternAsync(respCancel, null, null, RenlanixProtocol.ServiceIdent.WriteFileAbort);
                                    service.DebugWriteLine("CANCELED: Das Lesen wurde durch die Anwendung abgebrochen");
                                }
                            }

                            // Request for next package of no-stream-read
                            if (isNoneStream) {
                                // In non-stream mode the host requests packet i + 1 explicitly; in
                                // stream mode the device sends packets without requests.
                                proto.PacketIdx = i + 1;
                                await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.ReadFileData);
                            }
                            
                            // Read Response
                            protocol.ResponseData = null;
                            // Pending replies are handled inside this call, so only a final reply
                            // reaches the checks below.
                            await ReadProtocolAndCheckPendingAsync(service, protocol, isNoneStream);
                            if (protocol.HasError) {
                                // Before a cancel any error ends the read; after a cancel errors
                                // are cleared and parsing goes on.
                                if (!isCanceled) break; // any error -> break read
                                service.DebugWriteLine($"Canceled - Err = {protocol.Error}, Result = {protocol.ResponseResult}");
                                protocol.ClearError();
                            }

                            bool ok = protocol.GetProtobufFtpMessage(out var proto1, out _, out _);
                            // A reply that is not an FTP message, or has a non-OK status, ends the
                            // read; the data collected so far is kept.
                            if (!ok || proto1.StatusCode > 0) {
                                CheckStatusAndSetError(proto1, protocol, false);
                                break;
                            }

                            uint respPacketIdx = proto1.PacketIdx;
                            // A repeated reply for the packet already received is skipped, so its data
                            // is not collected twice. A reply whose index is lower ends the read. The
                            // data collected so far is kept.
                            if (respPacketIdx == i) continue;
                            if (respPacketIdx < i) { // same package as before - (with protinet workaround-delay of 100 ms needed)
                                service.DebugWriteLine($"Break: [{i}] - PacketIdx = {proto1.PacketIdx}");
                                break;
                            }
                            // The loop counter only advances to the index the device reports.
                            // After packet n, i equals n, so the next request is n + 1; the loop
                            // ends when packet PacketCount has arrived.
                            i = respPacketIdx;

                            var chunk = RenlanixProtocol.ConvertToByteArray(proto1.Data);
                            allData.AddRange(chunk); // collect all data

                            // Progress is measured in bytes against the size announced in the
                            // header.
                            size += (uint) chunk.Length;
                            percentage = (double)size * 100 / ufileSize;
                            service.DebugWriteLine($"[{i}] - PacketIdx = {proto1.PacketIdx}, StatusCode = {proto1.StatusCode}, Size = {size}");
                            progressHandler.SetCurrentNumber((int) i);
                            service.InvokeReadFileInProgress(new ReadFileProgressEventArgs {
                                TransferRateInKBitPerSecond = dataRateValue,
                                Progress = percentage,
                                Cancelled = service.IsCanceled,
                                Error = false,
                                Path = filePath,
                                TotalBytes = ufileSize,
                                ReceivedBytes = size,
                                DataReceived = chunk
                            });

                        } // end for

                        // if file read was canceled, check input-buffer until empty
                        if (isCanceled && !service.IsFileReadCancelErrorInV2Fixed) {
                            // Only without the device-side fix: after a cancel, leftover input
                            // frames are read and discarded up to 5 times, 200 ms apart. Each
                            // discarded read raises a progress event with Progress 999.9 and the
                            // cancel flag.
                            bool isInputFrameStillAvailabe = false;
                            for (int i = 0; i < 5; i++) {
                                await Task.Delay(200);
                                isInputFrameStillAvailabe = service.IsInputFrameAvailable;
                                if (!isInputFrameStillAvailabe) break;
                                service.DebugWriteLine("*** Data in Input-Buffer will be removed ***");
                                await service.ReadProtocolInternAsync(protocol);
                                service.InvokeReadFileInProgress(new ReadFileProgressEventArgs {Progress = 999.9, Cancelled = isCanceled});
                            }

                            // Frames still waiting after the five attempts are reported as
                            // ReadError.
                            if (isInputFrameStillAvailabe) {
                                protocol.SetError(ServiceError.ReadError, "Too many Input-Data from Device");
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // An exception is added as UnknownError. The bytes collected so far are still
                // returned below.
                protocol.AddError(ServiceError.UnknownError, ex.Message);
            }

            if (protocol.HasErrorOrWarning) {
                service.LogError(protocol.ErrorMessage, nameof(ReadFileAsync));
            }

            dataRateInfoSubscribe.Dispose();
            
            service.CommInterface.SettingReadTimeout.Value = savedReadTimeout;
            service.DebugWriteLine("==> Datei Lesen: Beendet!");
            // Whatever was collected is returned as Data, even after an error or cancel, and Size
            // is its length.
            protocol.ResponseData = allData.ToArray();
            response.UpdateProtocol();
            response.Path = filePath;
            response.IsCancelled = service.IsCanceled;
            response.Data = protocol.ResponseData;
            response.Size = protocol.ResponseData.Length;
            devFileInfo.Data = protocol.ResponseData;
            return response;
        }
        
        /// <summary>
        /// Read File-CRC (MD5) from Device
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="filePath">File path inside device</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseReadFileCrc> ReadFileCrcAsync(RenlanixService service, string filePath, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol, creating or replacing it when null.
            service.UpdateProtocol<AppResponseReadFileCrc, RenlanixProtocol>(ref protocol, out var response);
            filePath = AlignPath(filePath);
            response.Path = filePath;
            // With the old protocol or no checksum support on the device, the response returns
            // without IsSupported being set and without any error.
            if (protocol.IsOldProtocol || !service.IsFileCrcReadSupported) return response;

            bool isNoneStream = service.IsTunnelingEnabled;
            response.IsSupported = true;

            var proto = new FTP_Message {
                StatusCode = E_FTP_STATUSCODE.FtpStatuscodeOk,
                FilePath = filePath,
                NonStream = (uint) (isNoneStream ? 1 : 0), 
            };
            // The request names the file; the reply is read only if sending succeeded.
            await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.ReadFileCrc);
            if (!protocol.HasError) {
                await service.ReadProtocolInternAsync(protocol);
            }
            
            // In non-stream mode the final reply is polled with ReadPending messages on new
            // protocols.
            if (!protocol.HasError & isNoneStream) {
                service.DebugWriteLine($"Warten auf das finale Response vom Geraet (max. {service.CommInterface.SettingReadTimeout.Value} ms) ...");
                // Allows at most nine one-second waits. The tenth pending reply ends polling and
                // is treated as the final one.
                int timeoutCnt = 10;
                RenlanixProtocol pendingProtocol = protocol;
                while (!pendingProtocol.HasErrorOrWarning) {
                    service.DebugWriteLine("Write Pending ...");
                    pendingProtocol = service.CreateProtocol(new AppResponse());
                    pendingProtocol.ResponseData = null;
                    pendingProtocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                    await service.WriteProtocolInternAsync(pendingProtocol, null, null, RenlanixProtocol.ServiceIdent.ReadPending);
                    service.DebugWriteLine("Read final Response ...");
                    await service.ReadProtocolInternAsync(pendingProtocol);
                    if (pendingProtocol.CheckIfPendingProtocol()) { // pending-packets are still pending, check otherwise break 
                        if (--timeoutCnt > 0) {
                            service.DebugWriteLine($"Pending ... (Timeout in {timeoutCnt} seconds)");
                            service.InvokePendingProtocolReceived();
                            await Task.Delay(1000); // Wait a second
                            continue;
                        }
                        service.DebugWriteLine("Too much Pendings");
                    }
                    // The last polled reply, pending or not, replaces the caller's reply data and
                    // error state.
                    protocol.ResponseData = pendingProtocol.ResponseData;
                    protocol.ResponseTime = pendingProtocol.ResponseTime;
                    protocol.Error = pendingProtocol.Error;
                    protocol.ErrorMessage = pendingProtocol.ErrorMessage;
                    service.DebugWriteLine("Is Final");
                    break;
                }
            }
            // The checksum is stored only when the reply parses as an FTP message with OK status.
            FTP_Message resp = null;
            if (!protocol.HasError) {
                if (!protocol.GetProtobufFtpMessage(out resp, out _, out _)) {
                    protocol.SetError(ServiceError.WrongProtobufData, "Can't read checksum of file correctly");
                } else if (!CheckStatusAndSetError(resp, protocol, false)) {
                    response.Checksum = resp.Crc;
                }
            }
            // Any failure is replaced by a Warning with a fixed message, so a missing checksum
            // never fails the call as an error.
            if (protocol.HasError) {
                protocol.ClearError();
                protocol.SetError(ServiceError.Warning, "Can't read checksum of file correctly");
            }

            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Delete a file in directory
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="filePath">File path inside device</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with received file data</returns>
        internal static async Task<AppResponseDeleteFile> WriteDeleteFileAsync(RenlanixService service, string filePath, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol, creating or replacing it when null; the
            // path is then normalised.
            service.UpdateProtocol<AppResponseDeleteFile, RenlanixProtocol>(ref protocol, out var response);
            filePath = AlignPath(filePath);
            response.Path = filePath;
            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to delete file
                return await FtpFileService.WriteDeleteFileAsync(service, filePath);
            }

            // The delete request carries only the file path.
            var proto = new FTP_Message {FilePath = filePath};
            await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteDeleteFile);
            await service.ReadProtocolInternAsync(protocol);

            // Status is checked only when both send and read succeeded.
            if (!protocol.HasError) {
                if (!protocol.GetProtobufFtpMessage(out var resp, out _, out _))
                    protocol.SetError("Wrong Protobuf-Ftp-Message");
                else {
                    // A not-found status is recorded as WrongStatusWarning rather than
                    // WrongStatus.
                    CheckStatusAndSetError(resp, protocol, false, true); // do not return error if file not exist!
                }
            }

            response.UpdateProtocol();
            // ErrorDetails repeats the protocol's message, which may be a warning text.
            response.ErrorDetails = response.ServiceProtocol.ErrorMessage;
            return response;
        }
        
        /// <summary>
        /// Abort reading or writing file
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response</returns>
        internal static async Task<AppResponse> WriteFileAbortAsync(RenlanixService service, RenlanixProtocol protocol = null) {
            service.UpdateProtocol<AppResponse, RenlanixProtocol>(ref protocol, out var response);
            // Sends a single WriteFileAbort through ServiceExecute; the reply's result is copied
            // into the response.
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.WriteFileAbort);
            response.UpdateProtocol();
            return response;
        }
        #endregion

        #region Reading/Writing Directory

        /// <summary>
        /// Do a path-exist request (needed for new RenlanixNet)
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="dirPath">Directory path inside device</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with exist info</returns>
        internal static async Task<AppResponseGetFolderListining> DirOrFileExistAsync(RenlanixService service, string dirPath, RenlanixProtocol protocol = null) {
            // Only Exist and DirectoryInfo are taken from PathExistAsync. DirectoryInfo is the
            // listing of the parent directory, not of dirPath.
            service.UpdateProtocol<AppResponseGetFolderListining, RenlanixProtocol>(ref protocol, out var response);
            dirPath = AlignPath(dirPath);
            var resp = await PathExistAsync(service, dirPath);
            response.Exist = resp.Exist;
            response.DirectoryInfo = resp.DirectoryInfo;
            response.Path = dirPath;
            return response;
        }

        /// <summary>
        /// Read Directory-Info
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="dirPath">Directory path inside device</param>
        /// <param name="recursiveInfo">read recursove from given directroy for informations</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response with used information</returns>
        internal static async Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(RenlanixService service, string dirPath, bool recursiveInfo, RenlanixProtocol protocol = null) {
            service.UpdateProtocol<AppResponseGetFolderListining, RenlanixProtocol>(ref protocol, out var response);
            
            dirPath = AlignPath(dirPath);
            try {
                // Depth 0 asks the recursive reader to descend into subdirectories; depth -1 reads
                // only this one directory.
                await ReadDirInfoRecursive(service, response, dirPath, recursiveInfo ? 0 : -1);
            }
            catch (Exception ex) {
                // An exception anywhere in the walk is added as UnknownError, and counts gathered
                // before it stay in the response.
                response.ServiceProtocol.AddError(ServiceError.UnknownError, "Error while reading directory recursive: " + dirPath + " --> " + ex.Message);
            }
            response.UpdateProtocol();
            return response;
        }
        /// <summary>
        /// Reads one directory level on a new protocol and fills DirectoryInfo, counts and Exist.
        /// The path is used as given, without AlignPath.
        /// </summary>
        internal static async Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(RenlanixService service, string dirPath) {
            var response = new AppResponseGetFolderListining();
            var protocol = service.CreateProtocol(response);
            response.Path = dirPath;
            service.LogVerbose("Read directory: " + dirPath, nameof(ReadDirectoryInfoAsync));

            // For the old protocol, FtpFileService fills the response; the directory path set on
            // the response above is its only input.
            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to read directory
                response = await FtpFileService.ReadDirectoryInfoAsync(response);
            }
            
            else {
                bool isNoneStream = service.IsTunnelingEnabled;

                var dInfo = new DirectoryInfo();
                var dirObjects = new List<DirectoryObjectInfo>();
                // Maps each name to its first reported size. Later entries with the same name are
                // not listed; they are gathered into sameFiles as "name (size1/size2)".
                var allFilenames = new Dictionary<string, uint>(); // sum filesizes for the same filename
                string sameFiles = "";
                dInfo.DirectoryObjects = dirObjects;
                dInfo.AbsolutePath = dirPath;
                // An empty path has an empty parent folder; otherwise the parent comes from
                // Path.GetDirectoryName.
                dInfo.ParentFolder = string.IsNullOrEmpty(dirPath) ? string.Empty : Path.GetDirectoryName(dirPath);
                response.DirectoryInfo = dInfo;

                service.DebugWriteLine(
                    $"Protocolversion = {service.ProtocolVersionNumber}, Connectiontype = {service.ConnectionType}, isNoneStream = {isNoneStream}");
                var proto = new FTP_Message();
                try {
                    proto.FilePath = dirPath;
                    proto.NonStream = (uint) (isNoneStream ? 1 : 0);
                    // The request asks for a directory listing with packet size 0.
                    proto.PacketSize = 0;
                    var msg = new PB_Message() {
                        FtpMsg = proto
                    };

                    byte[] ftpMessageData = proto.ToByteArray();
                    // A failure to send is recorded, but the method still tries to read a reply
                    // below.
                    await service.WriteProtocolInternAsync(protocol, null, ftpMessageData, RenlanixProtocol.ServiceIdent.ReadDirInfo);
                }
                catch (Exception ex) {
                    response.ServiceProtocol.AddError(ServiceError.UnknownError, "Error while start reading directory: " + dirPath + " --> " + ex.Message);
                }
                
                // Response 2: Directory contents
                try {
                    // The first reply is a header with the entry count, or a bare OK status while
                    // the device is still preparing the list.
                    await service.ReadProtocolInternAsync(protocol);
                    if (!protocol.HasError) {
                        if (!protocol.GetProtobufFtpMessage(out var respHeader, out _, out _)) {
                            protocol.SetError("Wrong Protobuf-Ftp-Message");
                            goto onError;
                        }

                        service.DebugWriteLine($"SelectCase = {respHeader.SelectCase}");
                        // A bare OK status means the listing is not ready yet, so the header is
                        // polled with ReadPending messages on new protocols.
                        if (respHeader.SelectCase == FTP_Message.SelectOneofCase.StatusCode && respHeader.StatusCode == E_FTP_STATUSCODE.FtpStatuscodeOk) {
                            // for new RenlanixNet-Version: Pending
                            int timeoutCnt = 10;
                            RenlanixProtocol pendingProtocol = protocol;
                            // Allows at most nine one-second waits on pending replies; the last
                            // polled reply is then taken as the header.
                            while (!pendingProtocol.HasErrorOrWarning) {
                                service.DebugWriteLine("Write Pending ...");
                                pendingProtocol = service.CreateProtocol(new AppResponse());
                                pendingProtocol.ResponseData = null;
                                pendingProtocol.ServiceIdContext.ResultIndex = 1; // Wait for response not on first but second result
                                await service.WriteProtocolInternAsync(pendingProtocol, null, null, RenlanixProtocol.ServiceIdent.ReadPending);
                                await service.ReadProtocolInternAsync(pendingProtocol);
                                if (pendingProtocol.CheckIfPendingProtocol()) { // pending-packets are still pending, check otherwise break 
                                    if (--timeoutCnt > 0) {
                                        service.DebugWriteLine($"Pending ... (Timeout in {timeoutCnt} seconds)");
                                        service.InvokePendingProtocolReceived();
                                        await Task.Delay(1000); // Wait a second
                                        continue;
                                    }
                                    protocol.SetError(ServiceError.TimeoutOccured, "Too much Pendings");
                                }
                                // The polled reply's data, time and error replace those of the
                                // caller's protocol, and the header is parsed again from it.
                                protocol.ResponseData = pendingProtocol.ResponseData;
                                protocol.ResponseTime = pendingProtocol.ResponseTime;
                                protocol.Error = pendingProtocol.Error;
                                protocol.ErrorMessage = pendingProtocol.ErrorMessage;
                                if (!protocol.GetProtobufFtpMessage(out respHeader, out _, out _)) {
                                    protocol.SetError("Wrong Protobuf-Ftp-Message");
                                }
                                service.DebugWriteLine("Pending finished");
                                break;
                            }
                        }

                        if (!protocol.HasError) {
                            service.DebugWriteLine($"PacketCount = {respHeader.PacketCount}, PacketSize = {respHeader.PacketSize}, PacketSizeLast = {respHeader.PacketSizeLast}");

                            // Each packet carries one entry, numbered from 1 to PacketCount; in
                            // non-stream mode each entry is requested by its index.
                            for (uint i = 1; i <= respHeader.PacketCount; i++) {
                                if (isNoneStream) {
                                    proto.PacketIdx = i;
                                    await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(),
                                        RenlanixProtocol.ServiceIdent.ReadDirInfo);
                                }

                                // A read error ends the listing; entries read before it remain in
                                // the list.
                                protocol.ResponseData = null;
                                await service.ReadProtocolInternAsync(protocol);
                                service.DebugWriteLine($"Response-Protocol: [{protocol.ResponseDataLength}] {protocol.ResponseDataString}");
                                if (protocol.HasError) break;

                                bool ok = protocol.GetProtobufFtpMessage(out var respBody, out _, out _);
                                // A reply that is not an FTP message, or has a non-OK status,
                                // jumps to the duplicate check with the entries gathered so far.
                                if (!ok || respBody.StatusCode > 0) {
                                    CheckStatusAndSetError(respBody, protocol, false);
                                    goto onError;
                                }

                                var info = respBody.FileInfo;
                                // Entries without file info or name are skipped and only logged.
                                if (info != null && !string.IsNullOrEmpty(info.Name)) {
                                    var fileInfo = new DeviceFileInfo(dirPath + @"\" + info?.Name)
                                        { LastModified = info.Date, Size = info.Size, Attributes = info.Attributes };
                                    service.DebugWriteLine(
                                        $"[{i}] - PacketIdx = {respBody.PacketIdx}, Name = '{info.Name}', Size = {info.Size}, Date = {fileInfo.WinLastModified} ({info.Date}), Attr = 0x{info.Attributes:X2} ");

                                    // A repeated name is kept only in the duplicate report, so the
                                    // list holds the first entry of each name.
                                    if (allFilenames.ContainsKey(info.Name)) { // same file equal size is OK
                                        if (!string.IsNullOrEmpty(sameFiles)) sameFiles += ", ";
                                        sameFiles += string.Format("{0} ({1}/{2})", info.Name, allFilenames[info.Name], info.Size);
                                    }
                                    else {
                                        allFilenames.Add(info.Name, info.Size);

                                        // Attribute bit 0x10 makes the entry a Directory;
                                        // otherwise it is a File. The date shown is converted
                                        // through DeviceFileInfo.
                                        dirObjects.Add(new DirectoryObjectInfo {
                                            Name = info.Name,
                                            Size = info.Size,
                                            Atrributes = info.Attributes,
                                            Modified = fileInfo.WinLastModified,
                                            Type = (((info.Attributes & 0x10) == 0) ? DirectoryObjectInfoType.File : DirectoryObjectInfoType.Directory)
                                        }); 
                                    }
                                }
                                else {
                                    service.DebugWriteLine($"[{i}] - PacketIdx = {respBody.PacketIdx}: Directory item not readable (info = {info}), Response = {protocol.ResponseDataString}");
                                } // some command has different File-info :(
                            }
                        }
                    }

                }
                catch (Exception ex) {
                    response.ServiceProtocol.AddError(ServiceError.UnknownError, "Error while reading directory: " + dirPath + " --> " + ex.Message);
                }

                // Duplicate names are reported as SameFilenameInFolder, which replaces any earlier
                // error on the protocol.
                onError:
                if (!string.IsNullOrEmpty(sameFiles)) response.ServiceProtocol.SetError(ServiceError.SameFilenameInFolder, "Fileobjects in '" + dirPath + "' with same name (size1/size2): " + sameFiles);
            }

            if (!response.Error) {
                if (response.DirectoryInfo?.DirectoryObjects != null) {
                    var objects = response.DirectoryInfo.DirectoryObjects;
                    // A listing with entries proves the directory exists.
                    response.Exist = objects.Count > 0;
                    if (!response.Exist) { // in RenlanixNet root directory isn't readable
                        // An empty listing falls back to PathExistAsync, which looks for the name
                        // in the parent's listing.
                        response.Exist = (await PathExistAsync(service, dirPath)).Exist;
                    }
                    if (response.Exist && objects.Count > 0) {
                        // Counts and total size are computed only for a non-empty listing. The
                        // total is the sum of file sizes cast to int; directory entry sizes are
                        // left out.
                        response.NumberOfDirectories = objects.Count(x => x.Type == DirectoryObjectInfoType.Directory);
                        response.NumberOfFiles = objects.Count(x => x.Type == DirectoryObjectInfoType.File);
                        var files = objects.Where(x => x.Type == DirectoryObjectInfoType.File).ToArray();
                        response.NumberOfFiles = files.Length;
                        response.TotalSize = (int)files.Sum(x => x.Size);
                    }
                }
            }
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Create Directory-Path
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="dirPath">Directory path inside device</param>
        /// <param name="winAttributes">Windows Attributes</param>
        /// <param name="winLastModified">Change-Date os file</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response</returns>
        internal static async Task<AppResponseCreateDirectory> WriteCreateDirectoryAsync(RenlanixService service, string dirPath, FileAttributes winAttributes, DateTime winLastModified, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol, creating or replacing it when null.
            service.UpdateProtocol<AppResponseCreateDirectory, RenlanixProtocol>(ref protocol, out var response);

            dirPath = AlignPath(dirPath);
            // The Hidden flag is always added to the requested attributes.
            winAttributes |= FileAttributes.Hidden; // allways as hidden
            response.Path = dirPath;
            // Only the low byte of the attribute value is kept.
            response.Attributes = (uint) (int)winAttributes & 0xFF;
            response.LastModified = winLastModified;

            // Create sub pathes
            var subPath = dirPath.Split(new []{@"\"}, StringSplitOptions.None);
            string newpath = "";
            foreach (var path in subPath) {
                try {
                    newpath += path;
                    // All prefix creations share the caller's protocol; exceptions are swallowed,
                    // and the existence check below decides the result.
                    await CreateDirectoryAsync(service, newpath, winAttributes, winLastModified, protocol);
                } catch (Exception) {}
                newpath += @"\";
            }
            // Errors from prefixes that already existed are cleared if the full path exists at the
            // end; otherwise OperationNotAllowed is added.
            var responsePathExist = await PathExistAsync(service, dirPath);
            if (responsePathExist.Exist) {
                protocol.ClearError();
            }
            else {
                protocol.AddError(ServiceError.OperationNotAllowed, "Directory not created");
            }
            
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Delete Directory
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="dirPath">Directory path inside device</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Response</returns>
        internal static async Task<AppResponseDeleteDirectory> WriteDeleteDirectoryAsync(RenlanixService service, string dirPath, RenlanixProtocol protocol = null) {
            // Pairs the typed response with the protocol, creating or replacing it when null; the
            // path is then normalised.
            service.UpdateProtocol<AppResponseDeleteDirectory, RenlanixProtocol>(ref protocol, out var response);
            dirPath = AlignPath(dirPath);
            response.Path = dirPath;
            // A directory that does not exist counts as already deleted and returns with no error,
            // even for the old protocol.
            var exist = await PathExistAsync(service, dirPath);
            if (!exist.Exist) {
                return response; // don't return error
            }

            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to delete directory
                return await FtpFileService.WriteDeleteDirectoryAsync(service, dirPath);
            }
            
            var proto = new FTP_Message {FilePath = dirPath};
            await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteDeleteDir);
            // Over Profinet a failed send is retried once after one second.
            if (protocol.HasError && service.ConnectionType == ConnectionType.Profinet) {
                await Task.Delay(1000);
                service.DebugWriteLine("Profinet-Error, so do second try ...");
                protocol.ClearError();
                await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteDeleteDir);
            }
            if (!protocol.HasError) {
                await service.ReadProtocolInternAsync(protocol);
            }

            if (!protocol.HasError) {
                if (!protocol.GetProtobufFtpMessage(out var resp, out _, out _))
                    protocol.SetError("Wrong Protobuf-Ftp-Message");
                else {
                    // A not-found status becomes WrongStatusWarning rather than WrongStatus.
                    CheckStatusAndSetError(resp, protocol, false, true); // do not return error if dir not exist!
                }

                // A WrongStatus with a not-found code is also cleared, so a missing directory
                // never fails the delete.
                if (protocol.HasWarning && protocol.Error == ServiceError.WrongStatus && resp?.StatusCode == E_FTP_STATUSCODE.FtpStatuscodeEnotfound) {
                    protocol.ClearError(); // delete directory - path isn't existing - no errors
                }
            }

            response.UpdateProtocol();
            response.ErrorDetails = response.ServiceProtocol.ErrorMessage;
            return response;
        }

        /// <summary>
        /// Read directory informations
        /// </summary>
        /// <param name="service">Service class</param>
        /// <param name="dirPath">Directory path inside device</param>
        /// <returns>Response</returns>
        internal static async Task<AppResponseGetFolderListining> PathExistAsync(RenlanixService service, string dirPath) {
            // The response is bound to its own new protocol; the caller has no protocol to pass.
            var response = new AppResponseGetFolderListining();
            service.CreateProtocol(response);
            
            // An empty path stands for the root; it always exists and gets an empty listing.
            if (string.IsNullOrEmpty(dirPath)) { // Workaround for really read "Root"
                response.DirectoryInfo = new DirectoryInfo();
                response.Exist = true;
                return response; // Workaround - cause not readable in RenlanixNet :(
            }

            // workaround for test only type: DIR (possible otherway for different RenlanixNet-versions)
            string parenDir = Path.GetDirectoryName(dirPath);
            // Existence is decided by listing the parent and matching this name
            // case-insensitively, so files and directories both count.
            string name = Path.GetFileName(dirPath).ToUpper();
            // Old protocol versions list through FtpFileService, which receives only the fresh
            // response.
            if (service.IsOldProtocolVersion) {
                response = await FtpFileService.ReadDirectoryInfoAsync(response);
            }
            else {
                // The parent listing may itself fall back to PathExistAsync on its parent; that
                // chain ends at an empty parent, which always exists.
                response = await ReadDirectoryInfoAsync(service, parenDir);
            }
            if (!response.Error && response.Exist) {
                // When the parent listing failed or reported the parent missing, the result stays
                // as reported; otherwise Exist becomes true only if the name was found.
                response.Exist = response.DirectoryInfo.DirectoryObjects.Any(x => x.Name.ToUpper().Equals(name));
            }
            return response;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Walks directories depth-first. The top level (depth 0 or -1) copies its whole listing
        /// into response; deeper levels only add counts and raise DirDepth. For a tree root→A→B, B
        /// is scanned at depth 2 and DirDepth ends at 2.
        /// </summary>
        private static async Task ReadDirInfoRecursive(RenlanixService service, AppResponseGetFolderListining response, string path, int depth) {
            service.DebugWriteLine("Scan: '" + path + "'");

            var resp = await ReadDirectoryInfoAsync(service, path);
            // Only the first level's DirectoryInfo and error state reach the response; a failure
            // further down only stops that branch.
            if (depth <= 0) {
                response.UpdateFrom(resp);
            }
            else {
                response.NumberOfDirectories += resp.NumberOfDirectories;
                response.NumberOfFiles += resp.NumberOfFiles;
                response.TotalSize += resp.TotalSize;
                if (depth > response.DirDepth) response.DirDepth = depth;
            }
            
            // After each scanned directory, a copy of the running totals with the scanned path is
            // raised as a progress event, so listeners see every step.
            AppResponseGetFolderListining respAct = new AppResponseGetFolderListining();
            respAct.UpdateFrom(response);
            respAct.Path = path;
            service.InvokeReadDirectoryInfo(respAct);

            // Depth -1 stops after one level, and a missing or failed directory ends its branch.
            if (depth < 0 || !resp.Exist || resp.Error) return;

            depth++;
            foreach (var dirInfo in resp.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.Directory).ToList()) {
                // Child paths are built from the path stored by the listing call, which is the
                // path passed in, without AlignPath.
                string newPath = Path.Combine(resp.Path, dirInfo.Name);
                await ReadDirInfoRecursive(service, response, newPath, depth);
            }
        }

        /// <summary>
        /// Sends one create request for one path level. It checks only that the reply is an FTP
        /// message; the status code is not examined here.
        /// </summary>
        private static async Task CreateDirectoryAsync(RenlanixService service, string dirPath, FileAttributes winAttributes, DateTime winLastModified, RenlanixProtocol protocol) {
            if (protocol.IsOldProtocol) { // for old protocol use the legacy FTP-Transfer to create directory
                await FtpFileService.CreateDirectoryAsync(service, dirPath, protocol);
                return;
            }

            // Write createDirPacket
            var proto = new FTP_Message();
            proto.FilePath = dirPath;
            // Attributes keep only the low byte, and the date is converted to the device's integer
            // format.
            proto.FileInfo = new FileHeader() {
                Attributes = (uint) (int)winAttributes & 0xFF,
                Date = DeviceFileInfo.ConvertToUint(winLastModified),
            };
            await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteCreateDir);
            // Over Profinet, and only when the workaround is enabled, a failed send is retried
            // once after one second.
            if (protocol.HasError && service.ConnectionType == ConnectionType.Profinet && service.EnableWorkaroundProfinetDirectoryAccess) {
                await Task.Delay(1000);
                service.DebugWriteLine("Profinet-Error, so do second try ...");
                protocol.ClearError();
                await service.WriteProtocolInternAsync(protocol, null, proto.ToByteArray(), RenlanixProtocol.ServiceIdent.WriteCreateDir);
            }
            if (!protocol.HasError) {
                await service.ReadProtocolInternAsync(protocol);
            }

            // Reply parsing only sets an error for a malformed reply; the parsed message itself is
            // not used.
            if (!protocol.HasError) {
                if (!protocol.GetProtobufFtpMessage(out var resp, out _, out _))
                    protocol.SetError("Wrong Protobuf-Ftp-Message");
            }
        }
        /// <summary>
        /// Check Status-Code of Ftp-Response-Message and set error
        /// </summary>
        /// <param name="ftpMessage">FTP-Response-Message</param>
        /// <param name="protocol">Renlanix Protokoll</param>
        /// <param name="onlyWarning">Error is interpreted as Warning</param>
        /// <param name="ignoreNotFound">Do not set error / warning, if <see cref="E_FTP_STATUSCODE.FtpStatuscodeEnotfound"/></param>
        /// <returns><c>False</c> - No errors, <c>True</c> - error or warning set</returns>
        private static bool CheckStatusAndSetError(FTP_Message ftpMessage, IRenlanixProtocol protocol, bool onlyWarning, bool ignoreNotFound = false) {
            // Returns false and leaves the protocol untouched for a null message or an OK status;
            // every other status overwrites the protocol's error and message and returns true.
            var status = ftpMessage?.StatusCode ?? E_FTP_STATUSCODE.FtpStatuscodeOk;
            if (ftpMessage == null || status == E_FTP_STATUSCODE.FtpStatuscodeOk) return false;
            // With ignoreNotFound, a not-found status is downgraded to a warning instead of being
            // skipped.
            if (ignoreNotFound && ftpMessage.StatusCode == E_FTP_STATUSCODE.FtpStatuscodeEnotfound) onlyWarning = true;

            string statusText;
            switch (ftpMessage.StatusCode) {
                case E_FTP_STATUSCODE.FtpStatuscodeEmalloc:
                    statusText = "Allocation error";
                    break;
                case E_FTP_STATUSCODE.FtpStatuscodeEfilesys:
                    statusText = "Filesystem error";
                    break;
                case E_FTP_STATUSCODE.FtpStatuscodeEnotfound:
                    statusText = "Path not found";
                    break;
                case E_FTP_STATUSCODE.FtpStatuscodeDeclined:
                    statusText = "Access Declined";
                    break;
                case E_FTP_STATUSCODE.FtpStatuscodeDatalost:
                    statusText = "Data Lost";
                    break;
                default:
                    statusText = "Unknown filesystem error";
                    break;
            }            

            // Warnings use WrongStatusWarning and errors use WrongStatus; the message includes the
            // raw status code and its text.
            protocol.Error = onlyWarning ? ServiceError.WrongStatusWarning : ServiceError.WrongStatus;
            protocol.ErrorMessage = string.Format("Filesystem status code ({0}): ({1})", ftpMessage.StatusCode, statusText);
            return true;
        }

        /// <summary>
        /// Normalises a device path and pulls out an optional one-character option written as "#x"
        /// at the start. A '#' must be followed by at least one character for the substrings to
        /// succeed.
        /// </summary>
        internal static string AlignPath(string path, out string prefix) {
            prefix = string.Empty;
            // An empty or null path stands for the root and yields "\" with no option.
            if (string.IsNullOrEmpty(path)) {
                return "\\";
            }
            
            // The '#' and the option character are both removed, e.g. "#A/LOG/x.bin" gives option
            // "A" and "/LOG/x.bin".
            if (path.StartsWith("#")) { // option used for selection of read-method
                prefix = path.Substring(1, 1);
                path =  path.Substring(2);
            }
            
            // Forward slashes become backslashes, and spaces, dots, backslashes and tabs are
            // trimmed from both ends: "/LOG/x.bin " becomes "LOG\x.bin".
            path = path.Replace('/', '\\');
            path = path.Trim(new[] {' ', '.', '\\', '\t'});
            if (!string.IsNullOrEmpty(path)) {
                return path;
            }

            // A path that trims to nothing, such as "./", is treated as the root "\".
            return "\\";
        }

        /// <summary>
        /// Same normalisation as above with the option character discarded.
        /// </summary>
        internal static string AlignPath(string path) {
            return AlignPath(path, out _);
        }
        #endregion
    }
}
