/*
 * Runs folder listing, folder change, creation and deletion, file deletion, download and upload
 * against a device through an OBEX communication layer. Each operation returns an FtpProtocol that
 * carries the result or the error text. The constructor builds an ObexCom and hands its FsmObex to
 * the command manager, which carries out the actual commands. Every public operation follows the
 * same order: AutoConnect opens a connection only if none exists, the commands run in a try block
 * whose exceptions go to UpdateError, and ReturnAutoDisconnect closes a connection that
 * AutoConnect opened and copies LastError into the result. Downloads and uploads share
 * _progressInfo and _progressStarted with ProgressHandler, which turns byte counts into
 * FileInProgress events and handles cancellation.
 */
#region Usings

using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using ConnectionType = Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType;
using FileInfo = Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects.FileInfo;
using ObxFtpCmdMgr = Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands.CommandManager;

#endregion Usings

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// FTP service for ALRINIA AC and SGM devices
    /// </summary>
    internal class FtpService
    {
        #region Private Fields

        private IObexCom _obxCom;
        private ProductType _product;
        private ObxFtpCmdMgr _cmdMan;
        private string _getFilePath;
        private AcFileReader _fileReader;

        private FtpProtocol _progressProtocol = null;
        /// <summary>
        /// Shared between the transfer methods and ProgressHandler. For downloads this is the
        /// caller's own FileTransferInfo, so the size, speed and progress written to it are visible
        /// to the caller.
        /// </summary>
        private FileTransferInfo _progressInfo = null;
        private CancellationToken _cancellationToken;
        /// <summary>
        /// Start of the current transfer in AccurateTimer ticks; ProgressHandler measures speed
        /// from here.
        /// </summary>
        private long _progressStarted;

        /// <summary>
        /// True only when AutoConnect opened the connection itself. AutoDisconnect then closes that
        /// connection and leaves one that already existed open.
        /// </summary>
        private bool _isTempConnected = false;
        private bool _isBusy;

        private readonly AutoResetEvent _getFileCompletedEvent = new AutoResetEvent(false);
        private object _lockBusy = new object();
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Creates the FTP-Service and the appropriate ObexClient object
        /// </summary>
        /// <param name="function"></param>
        /// <param name="addr"></param>
        /// <param name="conType"></param>
        /// <param name="product"></param>
        public FtpService(Func<byte[], Task<byte[]>> function, long addr = 82736274014L, ConnectionType conType = ConnectionType.Bluetooth, ProductType product = ProductType.AC2)
        {
            // Must come first, because the command manager below is built on the FsmObex of the
            // ObexCom this call creates.
            CreateObexCom(function, addr, conType, product);

            _cmdMan = new ObxFtpCmdMgr(_obxCom.FsmObex);
        }

        #endregion Public Constructors

        #region Public Properties

        public FsmObex FsmObex { get; private set; }
        public bool IsBusy { get; private set; }
        public bool IsConnected => _cmdMan.IsConnected;
        /// <summary>
        /// AutoConnect clears it at the start of each operation, and UpdateError or the connect and
        /// disconnect methods set it. ReturnError copies it into the result.
        /// </summary>
        public string LastError { get; set; } = null;

        #endregion Public Properties

        #region Public Events

        public event EventHandler<ProgressChangedEventArgs> FileInProgress;

        #endregion Public Events

        #region Public Methods

        public void CancelAsyncOperation()
        {
            // ProgressHandler also calls this when the transfer's cancellation token has been
            // triggered.
            _cmdMan?.CancelAsyncOperation();
        }

        public async Task DisposeAsync()
        {
            // Disconnects first so the device session is ended before the communication layer is
            // closed and FsmObex is dropped.
            await DisconnectAsync();

            if (_obxCom != null)
            {
                _obxCom.Close();
            }

            FsmObex = null;
        }

        public void Dispose()
        {
            // Workaround: zu .Wait()
            // Bei 'async void' geraet das Aufrufende folgende Anweisung in konkurrierende
            // zum Abarbeiten von DisposeAsync().
            // Am besten alle Dispose-Methoden von FtpService als async Task definieren.

            Task.Run(() => DisposeAsync()).Wait();
        }
        public async Task<bool> ConnectAsync()
        {
            // A connection that already exists, for example one opened by another request, counts
            // as success without sending anything.
            if (IsConnected)
            {
                return true;
            }

            // REMARK: wir bekommen hier hin, wenn z.B. SwVersionRequest bereits connected hat
            DEBUG.WriteLine("FTP-Service: Connecting");

            try
            {
                await _cmdMan.ConnectAsync();
            }
            catch (Exception e)
            {
                // REMARK: kommt, falls die Outbox besetzt ist.
                this.LastError = e.Message;
                return false;
            }

            // Checked again because the connect command can finish without throwing and still
            // leave the manager disconnected.
            if (!IsConnected)
            {
                this.LastError = "FTP-Communication not opened";

                return false;
            }

            return true;
        }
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
            catch (Exception e)
            {
                this.LastError = e.Message;
                return false;
            }

            // The same check the other way round: the disconnect can return normally while the
            // manager still reports a connection.
            if (IsConnected)
            {
                LastError = "FTP-Communication not realy closed";
                return false;
            }

            return true;
        }
        async Task<bool> AutoConnect()
        {
            _isBusy = true;
            _isTempConnected = false;
            // Each operation starts with an empty LastError, so ReturnError later reports only
            // errors from this operation.
            LastError = string.Empty;

            // REMARK: temp. connect falls noch nicht verbunden
            if (this.IsConnected)
            {
                return true;
            }

            // Marked before connecting, so AutoDisconnect closes this connection once the
            // operation is done.
            _isTempConnected = true;
            var result = await ConnectAsync();

            if (!result)
            {
                // One retry. The first failure's message is cleared so that a successful second
                // attempt reports no stale error; if the second attempt also fails, its own
                // message stays.
                LastError = string.Empty;
                result = await ConnectAsync();
            }

            return result;
        }
        async Task<bool> AutoDisconnect()
        {
            _isBusy = false;

            // A connection that existed before AutoConnect ran is left open.
            if (!_isTempConnected)
            {
                return true;
            }

            _isTempConnected = false;
            // False if the disconnect failed or if LastError holds any error, including one from
            // the operation itself. ReturnAutoDisconnect ignores this value, but disconnect errors
            // still reach the result through LastError.
            return await DisconnectAsync() && string.IsNullOrEmpty(LastError);
        }
        /// <summary>
        /// Disconnects first, so any error raised by the disconnect is already in LastError when
        /// ReturnError builds the result.
        /// </summary>
        async Task<FtpProtocol> ReturnAutoDisconnect(FtpProtocol prot = null)
        {
            await AutoDisconnect();
            return ReturnError(prot);
        }
        FtpProtocol ReturnError(FtpProtocol prot = null)
        {
            // Uses the caller's protocol when one is given, so data already stored in it, such as
            // directory items or response data, is kept. With an empty LastError the protocol is
            // returned unchanged.
            var result = prot ?? new FtpProtocol();

            if (!string.IsNullOrEmpty(LastError))
            {
                result.Error = true;
                result.ErrorMsg = LastError;
            }

            return result;
        }
        void ExceptionIfCmdError()
        {
            // Only an FtpProtocol on the communication layer that is marked as an error raises;
            // null or any other object is ignored. Throwing sends the message through the
            // operation's catch block into UpdateError.
            var prot = _obxCom.ServiceProtocol as FtpProtocol;

            if ((prot == null) || !prot.Error)
            {
                return;
            }

            throw new Exception(prot.ErrorMsg);
        }
        public async Task<FtpProtocol> GetDirectoryListingAsync(string dirPath = null, FtpProtocol protocol = null)
        {
            // When connecting fails, the listing is not attempted, and the connect error in
            // LastError goes into the result.
            if (!await AutoConnect())
            {
                return ReturnError(protocol);
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            Objects.ObxFolderListing dirobj = null;

            try
            {
                if (dirPath == null)
                {
                    dirPath = "";
                }

                // Trailing slashes and backslashes are stripped so the paths built below have a
                // single separator. For example, logs\ becomes logs, and an entry a.txt then gets
                // the path logs\a.txt.
                dirPath = dirPath.TrimEnd(new char[] { '\\', '/' });

                // An empty path lists the folder the session is currently in, without changing
                // folder.
                if (!string.IsNullOrEmpty(dirPath))
                {
                    await _cmdMan.ChangeDirectoryAsync(dirPath, false);
                }

                dirobj = await _cmdMan.DirectoryListingAsync();

                ExceptionIfCmdError();

                var items = new List<DirectoryItemInfo>();

                // Files are added before folders. A missing FileInfos or Folders collection adds
                // nothing.
                if (dirobj?.FileInfos != null)
                {
                    foreach (var i in dirobj.FileInfos)
                    {
                        var itm = new DirectoryItemInfo
                        {
                            Name = i.Name,
                            Attributes = 0x00,
                            Size = i.Size,
                            Path = string.IsNullOrEmpty(dirPath) ? i.Name : dirPath + "\\" + i.Name
                        };
                        items.Add(itm);
                    }
                }

                if (dirobj?.Folders != null)
                {
                    foreach (var i in dirobj.Folders)
                    {
                        // Folders get attribute 0x10 and files 0x00; Attributes is the only field
                        // that differs between the two kinds of entry.
                        var itm = new DirectoryItemInfo
                        {
                            Name = i.Name,
                            Attributes = 0x10,
                            Size = i.Size,
                            Path = string.IsNullOrEmpty(dirPath) ? i.Name : dirPath + "\\" + i.Name
                        };
                        items.Add(itm);
                    }
                }

                // Set only when the listing got this far. After an exception, DirectoryItems keeps
                // whatever the passed protocol already held.
                protocol.DirectoryItems = items;
            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> ChangeDirectoryAsync(string destinationPath)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            var protocol = new FtpProtocol();

            try
            {
                await _cmdMan.ChangeDirectoryAsync(destinationPath, false);
            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> CreateDirectoryAsync(string dirPath, FtpProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            try
            {
                DEBUG.WriteLine($"#> CreateDirectoryAsync: path={dirPath}");
                await _cmdMan.ChangeDirectoryAsync(dirPath, true); // true= create

            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> DeleteDirectoryAsync(string filePath, FtpProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            try
            {
                // REMARK: Pfad in Verzeichnis und Dateiname splitten
                SplitDirAndName(filePath, out var dir, out var filename);

                DEBUG.WriteLine($"#> DeleteFileAsync: path={filePath}, dir={dir}, name={filename}");

                // SplitDirAndName returns an empty string, not null, for a path without a
                // backslash. In that case ChangeDirectoryAsync is still called, with an empty
                // string.
                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir, false);
                }

                // The last path segment is removed with the same delete command that is used for
                // files.
                await _cmdMan.DeleteFileAsync(filename);
            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> DeleteFileAsync(string filePath, FtpProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            // A null filePath makes the split throw inside this try, so it is reported through
            // UpdateError like any command failure.
            try
            {
                // REMARK: Pfad in Verzeichnis und Dateiname splitten
                SplitDirAndName(filePath, out var dir, out var filename);

                DEBUG.WriteLine($"#> DeleteFileAsync: path={filePath}, dir={dir}, name={filename}");

                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir, false);
                }

                await _cmdMan.DeleteFileAsync(filename);
            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> GetFileAsync(FileTransferInfo fileInfo, FtpProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            try
            {
                // Checked inside the try, so a missing name ends up in the result instead of being
                // thrown to the caller. A null fileInfo also throws here and is reported the same
                // way.
                if (string.IsNullOrEmpty(fileInfo.FileName))
                {
                    throw new ArgumentNullException("FileName");
                }

                DEBUG.WriteLine($"#> GetFileAsync: path={fileInfo.FilePath}, dir={fileInfo.FileFolder}, name={fileInfo.FileName}");

                // Unlike the paths produced by SplitDirAndName, FileFolder can be null here, and
                // then no folder change is made.
                if (fileInfo.FileFolder != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(fileInfo.FileFolder, false);
                }

                _progressProtocol = new FtpProtocol();
                _progressInfo = fileInfo;
                // The length is fetched before the transfer so ProgressHandler can turn byte
                // counts into per-mille values.
                _progressInfo.FileSize = await _cmdMan.GetFileLength(fileInfo.FileName);
                fileInfo.FileSize = _progressInfo.FileSize;

                // Taken right before the transfer starts, so the measured speed leaves out the
                // folder change and the length query.
                _progressStarted = AccurateTimer.GetTime().Ticks;
                var buffer = await _cmdMan.GetFileAsync(fileInfo.FileName, ProgressHandler);

                // A null buffer for a file whose reported size is 0 becomes an empty array. A null
                // buffer for a larger file stays null.
                if ((buffer == null) && (fileInfo.FileSize == 0))
                {
                    buffer = new byte[0];
                }

                protocol.ResponseData = buffer;

                // On success a final event at 100 is raised, whatever the last progress callback
                // reported.
                FileInProgress?.Invoke(this, new ProgressChangedEventArgs(100, _progressInfo));
            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        public async Task<FtpProtocol> PutFileAsync(Stream sourceStream, string destinationFilePath, FtpProtocol protocol = null)
        {
            if (!await AutoConnect())
            {
                return ReturnError();
            }

            if (protocol == null)
            {
                protocol = new FtpProtocol();
            }

            try
            {
                // Checked before SplitDirAndName, which would throw on null; an empty path is
                // refused as well.
                if (string.IsNullOrEmpty(destinationFilePath))
                {
                    throw new ArgumentNullException("destinationFilePath");
                }

                // REMARK: Pfad in Verzeichnis und Dateiname splitten
                SplitDirAndName(destinationFilePath, out var dir, out var filename);

                DEBUG.WriteLine($"#> PutFileAsync: path={destinationFilePath}, dir={dir}, name={filename}");

                if (dir != null)
                {
                    await _cmdMan.ChangeDirectoryAsync(dir, false);
                }

                // A new FileTransferInfo that the caller never sees. Reading sourceStream.Length
                // needs a stream that supports seeking; otherwise the exception lands in the catch
                // below.
                _progressInfo = new FileTransferInfo
                {
                    FileSize = sourceStream.Length,
                    FileName = filename,
                    FileFolder = dir,
                    IsWriting = true
                };

                _progressStarted = AccurateTimer.GetTime().Ticks;
                await _cmdMan.PutFileAsync(sourceStream, filename, ProgressHandler);

                FileInProgress?.Invoke(this, new ProgressChangedEventArgs(100, _progressInfo));

            }
            catch (Exception e)
            {
                UpdateError(e, protocol);
            }

            return await ReturnAutoDisconnect(protocol);
        }
        #endregion Public Methods

        #region Private Methods

        // Verarbeitet die Progress-Events vom ObexClient

        private void ProgressHandler(object sender, ProgressChangedEventArgs args)
        {
            // Once a cancellation has been handled, later callbacks from the running transfer are
            // ignored, and no further progress events are raised.
            if (_progressInfo.IsCanceling)
            {
                return;
            }

            // ProgressPercentage carries the number of bytes transferred so far, not a percentage.
            // Ticks divided by 10000 give elapsedMs; for example, 20,000,000 ticks and 512,000
            // bytes give 2000 ms and 256,000 bytes per second. When no millisecond has passed, the
            // speed is 0 instead of a division by zero.
            var elapsedMs = (int)((AccurateTimer.GetTime().Ticks - _progressStarted) / 10000);
            _progressInfo.BytesPerSecond = elapsedMs > 0 ? (int)(1000L * args.ProgressPercentage / elapsedMs) : 0;
            _progressInfo.CurrentData = args.UserState as byte[];
            _progressInfo.BytesTransferred = args.ProgressPercentage;

            if (_progressInfo.FileSize > 0)
            {
                // Calculated as long, because 1000 times a byte count above about 2.1 million
                // would overflow int. For example, 512,000 of 1,024,000 bytes gives 500, which is
                // reported below as 50 percent.
                _progressInfo.PerMilleTransfered = (int)(1000L * args.ProgressPercentage / _progressInfo.FileSize);
            }
            else
            {
                // When the size is zero or unknown, the transfer is reported as complete.
                _progressInfo.PerMilleTransfered = 1000;
            }

            ProgressChangedEventArgs earg = new
                ProgressChangedEventArgs(_progressInfo.PerMilleTransfered / 10, _progressInfo);
            FileInProgress?.Invoke(this, earg);

            // Checked after the event, so listeners still get the latest progress. The token
            // belongs to the FileTransferInfo, which for downloads is the caller's.
            if (_progressInfo.CancellationToken.IsCancellationRequested)
            {
                DEBUG.WriteLine("####### Abbruch bei FTP-Service");
                _progressInfo.IsCanceling = true;
                CancelAsyncOperation();
            }
        }

        /// <summary>
        /// Creates the Ftp-Communication object
        /// </summary>
        /// <param name="function"></param>
        private void CreateObexCom(Func<byte[], Task<byte[]>> function, long addr, ConnectionType conType, ProductType product = ProductType.AC2)
        {
            // Any previous communication object is closed before the single field is replaced.
            if (_obxCom != null)
            {
                _obxCom.Close();
            }

            _product = product;
            _obxCom = new ObexCom(function, conType, product, addr);
            // The command manager is built on this same FsmObex, so the service and the manager
            // share one state machine.
            FsmObex = _obxCom.FsmObex;
        }

        private bool CheckAndSetBusy()
        {
            lock (_lockBusy)
            {
                if (IsBusy)
                {
                    return false; // already busy
                }

                IsBusy = true;
            }

            return true;
        }

        private void UpdateError(Exception e, FtpProtocol prot)
        {
            // The message goes both to LastError and to the protocol, so ReturnError later writes
            // the same message again and the result stays marked as an error.
            LastError = e.Message;
            prot.Error = true;
            prot.ErrorMsg = e.Message;
        }

        /// <summary>
        /// Splits on backslash only; forward slashes stay part of a segment. For a\b\c.txt, dir is
        /// a\b and name is c.txt. For c.txt, dir stays an empty string, never null. For a trailing
        /// a\, the name is empty. A null path throws when Split is called.
        /// </summary>
        private void SplitDirAndName(string path, out string dir, out string name)
        {
            dir = name = string.Empty;
            string[] tmp = path.Split('\\');
            StringBuilder dirpath = new StringBuilder();

            for (int i = 0; i < tmp.Length - 1; i++) // ohne letztes Element = Dateiname
            {
                if (dirpath.Length > 0)
                {
                    dirpath.Append('\\');
                }

                dirpath.Append(tmp[i]);
            }

            if (dirpath.Length > 0)
            {
                dir = dirpath.ToString();
            }

            name = tmp[tmp.Length - 1];
        }

        #endregion Private Methods
    }
}
