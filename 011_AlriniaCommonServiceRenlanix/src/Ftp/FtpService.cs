/*
 * Runs file operations on a device over an OBEX link: listing, changing, creating and deleting
 * directories, deleting files, and reading or writing whole files. Every public operation follows
 * the same pattern. AutoConnect opens the link if it is closed, and the work runs through the
 * command manager inside a try block that records any exception in LastError and the protocol
 * object. ReturnAutoDisconnect then closes the link only if AutoConnect opened it, and attaches
 * LastError to the result. GetFileAsync and PutFileAsync put the current transfer's state into
 * shared fields, which ProgressHandler reads to compute rate and per-mille progress and to raise
 * FileInProgress.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.Ftp.Commands;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.Service.Renlanix.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using DirectoryInfo = Alrinia.Client.Modules.Utils.Common.Logic.Directories.DirectoryInfo;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    class FtpService
    {
        /// <summary>
        /// Created by CreateObexCom from the device address. Its state machine feeds both the
        /// command manager and the FsmObex property, and the channel is closed on dispose.
        /// </summary>
        private IObexCom _obxCom = null;
        private ProductType _product;
        /// <summary>
        /// Executes every device command, and IsConnected reports its connection state.
        /// </summary>
        private CommandManager _cmdMan = null;
        private string _getFilePath = null;
        private AcFileReader _fileReader = null;
        private RenlanixProtocol _progressProtocol = null;
        private AutoResetEvent _getFileCompletedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Transfer state read by ProgressHandler. For GetFileAsync this is the caller's own
        /// FileTransferInfo, so progress values land on that object. PutFileAsync uses a new object
        /// that the caller sees only through FileInProgress.
        /// </summary>
        private FileTransferInfo _progressInfo = null;
        private CancellationToken _cancellationToken;
        /// <summary>
        /// Makes the IsCanceled check-and-set in ProgressHandler one atomic step, so
        /// CancelAsyncOperation runs once per transfer even if progress callbacks overlap.
        /// </summary>
        private object _lockCancel = new object();
        /// <summary>
        /// Start time of the current transfer in ticks of 100 ns, used as the base for the
        /// bytes-per-second figure.
        /// </summary>
        private long _progressStarted = 0L;
        /// <summary>
        /// True only when AutoConnect opened the link itself. AutoDisconnect closes the link only
        /// in that case, so a link the caller opened through ConnectAsync stays open across
        /// operations.
        /// </summary>
        private bool _isTempConnected;
        /// <summary>
        /// Guards the test-and-set of IsBusy in CheckAndSetBusy.
        /// </summary>
        private object _lockBusy = new object();
        private bool _isBusy;

        public RenlanixService RenlanixService { get; private set; }
        public FsmObex FsmObex { get; private set; }
        public bool IsBusy { get; private set; }
        public bool IsConnected { get { return _cmdMan.IsConnected; } }
        /// <summary>
        /// Cleared at the start of each operation by AutoConnect. ReturnError turns any non-empty
        /// value into an FtpError on the returned protocol.
        /// </summary>
        public string LastError { get; set; }

        public event EventHandler<ServiceEventArgs> GetFileCompleted;
        public event EventHandler<ProgressChangedEventArgs> FileInProgress;

        public FtpService(RenlanixService renlanixService, Device device, ProductType product = ProductType.AC2)
        {
            RenlanixService = renlanixService;
            // CreateObexCom must run before the command manager is built, because the manager
            // takes the channel's state machine.
            CreateObexCom(renlanixService, device, product);
            _cmdMan = new CommandManager(_obxCom.FsmObex);
        }

        public void CancelAsyncOperation()
        {
            // Forwards the cancel to the command manager, and does nothing if the manager is null.
            _cmdMan?.CancelAsyncOperation();
        }

        /// <summary>
        /// Async Dispose
        /// </summary>
        /// <returns></returns>
        public async Task DisposeAsync()
        {
            // The link is disconnected before the channel itself is closed. DisconnectAsync
            // returns at once when nothing is connected.
            await DisconnectAsync();
            if (_obxCom != null)
            {
                _obxCom.Close();
            }
            FsmObex = null;
        }

        public void Dispose()
        {
            // Runs the async dispose on the thread pool and blocks until it ends, so its
            // continuations do not need the caller's synchronization context while Wait holds that
            // thread.
            Task.Run(() => DisposeAsync()).Wait();
        }

        /// <summary>
        /// Async Connect - prepaires the device
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ConnectAsync()
        {
            // Being already connected counts as success, and no command is sent.
            if (IsConnected)
            {
                return true;
            }
            DEBUG.WriteLine("FTP-Service: Connecting");
            try
            {
                await _cmdMan.ConnectAsync();
            }
            catch (Exception exc)
            {
                LastError = exc.Message;
                return false;
            }

            // A connect that throws nothing can still leave the link closed, so the state is
            // checked again and a closed link is reported as a failure.
            if (!IsConnected)
            {
                LastError = "FTP-Communication not opened";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors ConnectAsync: not being connected counts as success. An exception, or a link
        /// still open afterwards, gives false with LastError set.
        /// </summary>
        public async Task<bool> DisconnectAsync()
        {
            if (!IsConnected)
            {
                return true;
            }
            try
            {
                await _cmdMan.DisconnectAsync();
            }
            catch (Exception exc)
            {
                LastError = exc.Message;
                return false;
            }
            if (IsConnected)
            {
                LastError = "FTP-Communication not realy closed";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bool-return because of the fault-tolerances
        /// </summary>
        /// <returns></returns>
        private async Task<bool> AutoConnect()
        {
            _isBusy = true;
            _isTempConnected = false;
            LastError = string.Empty;
            // An existing connection belongs to the caller, so _isTempConnected stays false and
            // the link is left open afterwards.
            if (IsConnected)
            {
                return true;
            }
            // Set before connecting, so the later AutoDisconnect closes the link opened here.
            _isTempConnected = true;
            bool result = await ConnectAsync();
            if (!result)
            {
                // Retries once. The first attempt's error is cleared, so LastError holds only the
                // second attempt's failure, and the operation fails only if both attempts fail.
                LastError = string.Empty;
                result = await ConnectAsync();
            }

            return result;
        }

        private async Task<bool> AutoDisconnect()
        {
            _isBusy = false;
            // A link that AutoConnect did not open is left open.
            if (!_isTempConnected)
            {
                return true;
            }
            _isTempConnected = false;
            // Returns false if disconnecting fails, or if LastError already holds an error from
            // the operation itself. ReturnAutoDisconnect ignores this value and relies on
            // LastError instead.
            return await DisconnectAsync() && string.IsNullOrEmpty(LastError);
        }

        private async Task<IRenlanixProtocol> ReturnAutoDisconnect(IRenlanixProtocol prot = null)
        {
            // A disconnect failure also writes LastError, so it too ends up on the returned
            // protocol.
            await AutoDisconnect();
            return ReturnError(prot);
        }

        private IRenlanixProtocol ReturnError(IRenlanixProtocol prot = null)
        {
            // With no protocol given, a new one is created. With LastError empty, the protocol is
            // returned unchanged.
            var result = prot ?? new RenlanixProtocol();

            if (!string.IsNullOrEmpty(LastError))
            {
                result.AddError(ServiceError.FtpError, LastError);
            }

            return result;
        }

        private void ExceptionIfCmdError()
        {
            // Turns an error recorded on the channel's service protocol into an exception, so the
            // calling operation's catch block records it. A missing protocol, or one that is not
            // an IServiceProtocol, counts as no error.
            var prot = _obxCom.ServiceProtocol as IServiceProtocol;
            if ((prot == null) || (!prot.HasError))
            {
                return;
            }

            throw new Exception(prot.ErrorMessage);
        }

        /// <summary>
        /// Fills protocol.ResponseObject with an AppResponseGetFolderListining holding the files
        /// and folders of dirPath. A response already on the passed protocol is reused, and its
        /// DirectoryInfo is replaced.
        /// </summary>
        public async Task<IRenlanixProtocol> GetDirectoryListingAsync(string dirPath = null, RenlanixProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError(protocol);
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            ObxFolderListing dirInfo = null;
            try
            {
                if (string.IsNullOrEmpty(dirPath))
                {
                    // A null or empty path lists the root.
                    dirPath = @"\";
                }

                await _cmdMan.ChangeDirectoryAsync(dirPath);

                dirInfo = await _cmdMan.DirectoryListingAsync();
                // Applies System.IO path rules to the requested path; for example, "\data\logs"
                // gives "\data" on Windows.
                dirInfo.ParentFolder = System.IO.Path.GetDirectoryName(dirPath);
                ExceptionIfCmdError();

                var contents = new List<DirectoryObjectInfo>();
                var response = protocol.ResponseObject as AppResponseGetFolderListining;
                if (response == null)
                {
                    response = new AppResponseGetFolderListining();
                    protocol.ResponseObject = response;
                }

                if (dirInfo?.FileInfos != null)
                {
                    foreach (var fileInfo in dirInfo.FileInfos)
                    {
                        // Names are compared case-insensitively and the first entry wins, so a
                        // repeated file name is dropped. Because files are added before folders, a
                        // folder whose name matches a file, such as "Logs" beside "logs", is left
                        // out.
                        if (contents.Exists((DirectoryObjectInfo x) => x.Name.ToLower().Equals(fileInfo.Name.ToLower())))
                        {
                            continue;
                        }

                        var fInfo = new DirectoryObjectInfo
                        {
                            Name = fileInfo.Name,
                            Accessed = fileInfo.Accessed,
                            Modified = fileInfo.Created,
                            Group = fileInfo.Group,
                            GroupPerm = fileInfo.GroupPerm,
                            OtherPerm = fileInfo.OtherPerm,
                            Owner = fileInfo.Owner,
                            Size = fileInfo.Size,
                            UserPerm = fileInfo.UserPerm,
                            Type = DirectoryObjectInfoType.File
                        };
                        contents.Add(fInfo);
                    }
                }

                if (dirInfo?.Folders != null)
                {
                    foreach (var fileInfo in dirInfo.Folders)
                    {
                        // Folders follow the same rule: a folder is dropped if any file or earlier
                        // folder has the same name, ignoring case.
                        if (contents.Exists((DirectoryObjectInfo x) => x.Name.ToLower().Equals(fileInfo.Name.ToLower())))
                        {
                            continue;
                        }

                        var fInfo = new DirectoryObjectInfo
                        {
                            Name = fileInfo.Name,
                            Accessed = fileInfo.Accessed,
                            Modified = fileInfo.Created,
                            Group = fileInfo.Group,
                            GroupPerm = fileInfo.GroupPerm,
                            OtherPerm = fileInfo.OtherPerm,
                            Owner = fileInfo.Owner,
                            Size = fileInfo.Size,
                            UserPerm = fileInfo.UserPerm,
                            Type = DirectoryObjectInfoType.Directory
                        };
                        contents.Add(fInfo);
                    }
                }

                response.DirectoryInfo = new DirectoryInfo
                {
                    AbsolutePath = dirInfo?.AbsolutePath?.Folder,
                    ParentFolder = dirInfo?.ParentFolder,
                    Version = dirInfo?.Version,
                    DirectoryObjects = contents
                };

                protocol.ResponseObject = response;
            }
            catch (Exception exc)
            {
                // Exceptions, including one raised by ExceptionIfCmdError, set LastError and the
                // protocol's error fields. The method still disconnects and returns the protocol.
                UpdateError(exc, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }

        /// <summary>
        /// Returns a new protocol whose only content is an FtpError when the change fails; no
        /// caller protocol is involved.
        /// </summary>
        public async Task<IRenlanixProtocol> ChangeDirectoryAsync(string destinationPath)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            var protocol = new RenlanixProtocol();
            try
            {
                await _cmdMan.ChangeDirectoryAsync(destinationPath);
            }
            catch (Exception exc)
            {
                this.LastError = exc.Message;
            }

            return await ReturnAutoDisconnect(protocol);
        }

        public async Task<IRenlanixProtocol> CreateDirectoryAsync(string dirPath, RenlanixProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                // When connecting fails, the result is a new protocol carrying LastError, not the
                // protocol that was passed in.
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            try
            {
                DEBUG.WriteLine("#> CreateDirectoryAsync: path=" + dirPath);
                // Differs from ChangeDirectoryAsync only in passing true as the second argument.
                await _cmdMan.ChangeDirectoryAsync(dirPath, true);
            }
            catch (Exception exc)
            {
                UpdateError(exc, protocol);
                this.LastError = exc.Message;
            }

            return await ReturnAutoDisconnect(protocol);
        }

        /// <summary>
        /// Follows the same steps as DeleteFileAsync: the path is split, the command manager moves
        /// to the parent directory, and the last segment is removed with the same delete-file
        /// command.
        /// </summary>
        public async Task<IRenlanixProtocol> DeleteDirectoryAsync(string filePath, RenlanixProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            try
            {
                string dir, filename;
                SplitDirAndName(filePath, out dir, out filename);

                DEBUG.WriteLine("#> DeleteFileAsync: path=" + filePath + ", dir=" + dir + ", name=" + filename);
                // SplitDirAndName returns an empty string, not null, for a bare name, so this
                // branch runs for every path; for a bare name it changes directory with an empty
                // path.
                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir);
                };
                await _cmdMan.DeleteFileAsync(filename);
            }
            catch (Exception exc)
            {
                UpdateError(exc, protocol);
                this.LastError = exc.Message;
            }

            return await ReturnAutoDisconnect(protocol);
        }

        public async Task<IRenlanixProtocol> DeleteFileAsync(string filePath, RenlanixProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            try
            {
                string dir, filename;
                SplitDirAndName(filePath, out dir, out filename);

                DEBUG.WriteLine("#> DeleteFileAsync: path=" + filePath + ", dir=" + dir + ", name=" + filename);
                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir);
                }
                await _cmdMan.DeleteFileAsync(filename);
            }
            catch (Exception exc)
            {
                UpdateError(exc, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }

        /// <summary>
        /// Reads the file named by fileInfo, relative to fileInfo.FileFolder, into
        /// protocol.ResponseData. A fileSize of 0 or more is used as the length; the default of -1
        /// makes the method ask the device for the length first.
        /// </summary>
        public async Task<IRenlanixProtocol> GetFileAsync(FileTransferInfo fileInfo, RenlanixProtocol protocol = null, int fileSize = -1)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            try
            {
                if (string.IsNullOrEmpty(fileInfo.FileName))
                {
                    // A missing name is thrown as an exception here, so it ends up as an FtpError
                    // on the protocol rather than reaching the caller as an exception.
                    throw new ArgumentNullException("FileName");
                }

                DEBUG.WriteLine("#> GetFileAsync: path=" + fileInfo.FilePath + ", dir=" + fileInfo.FileFolder + ", name=" + fileInfo.FileName);
                // FileFolder is null only if it was never assigned. A folder set through FilePath
                // is at least an empty string, and an empty string still triggers a directory
                // change.
                if (fileInfo.FileFolder != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(fileInfo.FileFolder);
                };

                _progressProtocol = new RenlanixProtocol();
                // The caller's object becomes the shared progress state, so its byte count, rate
                // and per-mille are updated while the transfer runs.
                _progressInfo = fileInfo;
                if (fileSize >= 0)
                {
                    _progressInfo.FileSize = fileSize;
                }
                else
                {
                    _progressInfo.FileSize = await _cmdMan.GetFileLength(fileInfo.FileName);
                }
                fileInfo.FileSize = _progressInfo.FileSize;
                // The clock starts after any length query, so the rate covers only the transfer
                // itself.
                _progressStarted = AccurateTimer.GetTime().Ticks;

                byte[] data = await _cmdMan.GetFileAsync(fileInfo.FileName, ProgressHandler);

                // An empty file may come back as null, so it is returned as a zero-length array
                // and callers get data rather than null.
                if ((data == null) && (fileInfo.FileSize == 0))
                {
                    data = new byte[0];
                }

                protocol.ResponseData = data;

                // A final event reports 100 percent after the command returns, whatever the last
                // progress callback reported.
                FileInProgress?.Invoke(this, new ProgressChangedEventArgs(100, _progressInfo));
            }
            catch (Exception exc)
            {
                UpdateError(exc, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }

        /// <summary>
        /// Writes the whole sourceStream to destinationFilePath, a backslash path whose last
        /// segment is the file name.
        /// </summary>
        public async Task<IRenlanixProtocol> PutFileAsync(Stream sourceStream, string destinationFilePath, RenlanixProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new RenlanixProtocol();
            }

            try
            {
                if (string.IsNullOrEmpty(destinationFilePath))
                {
                    throw new ArgumentNullException("destinationFilePath");
                }

                String dir, filename;
                SplitDirAndName(destinationFilePath, out dir, out filename);

                DEBUG.WriteLine("#> PutFileAsync: path=" + destinationFilePath + ", dir=" + dir + ", name=" + filename);
                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir);
                }

                _progressProtocol = new RenlanixProtocol();
                // A new progress object is marked as writing; the caller sees it only as the
                // UserState of FileInProgress events.
                _progressInfo = new FileTransferInfo();
                // Stream.Length requires a seekable stream. For a stream that is not seekable, the
                // exception is recorded on the protocol like any other.
                _progressInfo.FileSize = sourceStream.Length;
                _progressInfo.FileName = filename;
                _progressInfo.FileFolder = dir;
                _progressInfo.IsWriting = true;
                _progressStarted = AccurateTimer.GetTime().Ticks;

                await _cmdMan.PutFileAsync(sourceStream, filename, ProgressHandler);

                FileInProgress?.Invoke(this, new ProgressChangedEventArgs(100, _progressInfo));
            }
            catch (Exception exc)
            {
                UpdateError(exc, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }

        /// <summary>
        /// Increments the pending counter of the command now running, if there is one; with no
        /// command running it does nothing.
        /// </summary>
        public void ServiceIsPending()
        {
            if (_cmdMan.CurrentCommand != null)
            {
                _cmdMan.CurrentCommand.PendingCounter++;
            }
        }

        /// <summary>
        /// Called by the command manager during a transfer. args.ProgressPercentage carries the
        /// cumulative byte count, not a percentage. The handler converts it to a rate and a
        /// per-mille value, then re-raises it as FileInProgress with a real percentage.
        /// </summary>
        private void ProgressHandler(object sender, ProgressChangedEventArgs args)
        {
            // Once cancelling has begun, no further progress events are raised.
            if (_progressInfo.IsCanceling)
            {
                return;
            }

            // Ticks are 100 ns, so dividing by 10,000 gives milliseconds. Example: 50,000 bytes
            // after 2,000 ms give 1000 × 50,000 / 2,000 = 25,000 bytes per second. Before 1 ms has
            // passed, the rate is 0.
            int elapsed = (int)((AccurateTimer.GetTime().Ticks - _progressStarted) / 10000);
            int bytes = args.ProgressPercentage;
            _progressInfo.BytesPerSecond = elapsed > 0 ? (int)(1000L * bytes / elapsed) : 0;
            _progressInfo.CurrentData = args.UserState as byte[];
            _progressInfo.BytesTransferred = args.ProgressPercentage;
            if (_progressInfo.FileSize > 0)
            {
                // Long arithmetic keeps 1000 × bytes from overflowing an int. Example: 50,000 of
                // 200,000 bytes gives 250 per mille, which is reported as 25 percent.
                _progressInfo.PerMilleTransfered = (int)((1000L * bytes) / _progressInfo.FileSize);
            }
            else
            {
                // A file of zero size reports as complete.
                _progressInfo.PerMilleTransfered = 1000;
            }

            var progr = new ProgressChangedEventArgs(_progressInfo.PerMilleTransfered / 10, _progressInfo);
            FileInProgress?.Invoke(this, progr);

            // A FileInProgress subscriber cancels by setting IsCanceling during the event just
            // raised. A callback that finds IsCanceling already set returns at the top and never
            // reaches this block.
            if (_progressInfo.IsCanceling)
            {
                lock (_lockCancel)
                {
                    // IsCanceled ensures the cancel request reaches the command manager only once,
                    // even if several callbacks see IsCanceling.
                    if (!_progressInfo.IsCanceled)
                    {
                        _progressInfo.IsCanceled = true;
                        DEBUG.WriteLine("FTP-Service: Canceling Process");
                        CancelAsyncOperation();
                    }
                }
            }
        }

        private void CreateObexCom(RenlanixService renlanixService, Device device, ProductType product = ProductType.AC2)
        {
            // Rebuilding the channel closes any previous one first.
            if (_obxCom != null)
            {
                _obxCom.Close();
            }

            _product = product;
            long mac;
            // The device address is read as hex after its colons are removed, so
            // "00:1A:2B:3C:4D:5E" becomes 0x001A2B3C4D5E. The TryParse result is ignored, so an
            // address that cannot be parsed leaves mac at 0.
            long.TryParse(device.Address.Replace(":", ""),
                          System.Globalization.NumberStyles.AllowHexSpecifier,
                          new System.Globalization.NumberFormatInfo(), out mac);
            _obxCom = new ObexCom(renlanixService, product, mac);
            FsmObex = _obxCom.FsmObex;
        }

        /// <summary>
        /// Returns false if IsBusy was already set; otherwise it sets IsBusy and returns true. The
        /// lock makes the test and the set one step for concurrent callers.
        /// </summary>
        private bool CheckAndSetBusy()
        {
            lock (_lockBusy)
            {
                if (this.IsBusy)
                {
                    return false;
                };
                this.IsBusy = true;
            }

            return true;
        }

        private void UpdateError(Exception e, RenlanixProtocol protocol)
        {
            // Records the message in LastError as well as on the protocol, so ReturnError later
            // sees it too.
            LastError = e.Message;
            protocol.ErrorMessage = e.Message;
            protocol.Error = ServiceError.FtpError;
        }

        /// <summary>
        /// Splits paths the same way as FileTransferInfo.FilePath. "data\logs\a.txt" gives the dir
        /// "data\logs" and the name "a.txt", and a bare "a.txt" gives an empty dir. A leading
        /// backslash is dropped, so "\data\a.txt" gives the dir "data", and a path ending in a
        /// backslash gives an empty name.
        /// </summary>
        private void SplitDirAndName(string path, out string dir, out string name)
        {
            dir = name = string.Empty;
            var parts = path.Split(new char[] { '\\' });
            var sb = new StringBuilder();
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(@"\");
                };
                sb.Append(parts[i]);
            }
            if (sb.Length > 0)
            {
                dir = sb.ToString();
            }

            name = parts[parts.Length - 1];
        }
    }
}
