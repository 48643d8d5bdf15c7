using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    #region Command manager

    internal class CommandManager : ICommandManager
    {
        // the FSM subsystem
        private readonly FsmObex _fsmObex;
        // avoid block when canceling non-cancellable operations
        private bool _isCanceleableCmd;

        public bool IsConnected
        {
            get { return _fsmObex.IsConnected; }
        }

        public string LastError { get; set; }
        //  callback
        public Action<FtpCommand> UpdateInstance { get; set; }
        // current command being executed
        public FtpCommand CurrentCommand { get; set; }
        public CommandManager(FsmObex fsmObex)
        {
            _fsmObex = fsmObex;
            _isCanceleableCmd = false;
        }
        //  Operations implemented

        #region Connect and Disconnect
        /// <summary>
        /// Connect to the I/O Server, supported by the FSM with pre-configured values.
        /// </summary>
        public async Task ConnectAsync()
        {
            var connCommand = new FtpCmdConnect(_fsmObex);
            await StartAndWaitForCompleted(connCommand);
        }

        /// <summary>
        /// Disconnect to the I/O Server, supported by the FSM with pre-configured values.
        /// </summary>
        public async Task DisconnectAsync()
        {
            var disCommand = new FtpCmdDisconnect(_fsmObex);
            await StartAndWaitForCompleted(disCommand);
        }
        #endregion

        #region CD async
        /// <summary>
        /// Returns to the root directory by disconnecting and connecting again.
        /// </summary>
        private async Task<bool> ChangeToRootDirectoryAsync()
        {
            // Not being connected counts as already at root and is reported as success.
            if (!IsConnected)
                return true;

            // A new connection starts at the root directory. The result is IsConnected after
            // reconnecting.
            await DisconnectAsync();
            await ConnectAsync();
            return IsConnected;
        }

        /// <summary>
        /// Gets the working directory.
        /// </summary>
        /// <returns></returns>
        public string GetWorkingDirectory()
        {
            // Segments a and b give \a\b\, and an empty list gives \.
            var sb = new System.Text.StringBuilder(@"\");
            foreach (var item in _fsmObex.CurrentWorkingDirectory)
            {
                sb.Append(item);
                sb.Append(@"\");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Changes to directory.
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="createIfNotExists">If true, a path will be created, if it not exists on renlanix device.</param>
        /// <returns></returns>
        public async Task ChangeDirectoryAsync(string directory, bool createIfNotExists = false)
        {
            // "\" and ".." while the working directory reads as root take the reconnect path.
            // Every other name, ".." included, is sent to the device as CD.
            if (directory == @"\" || (directory == ".." && GetWorkingDirectory() == @"\"))
            {
                //Renlanix doesn't support navigate one level back.
                //Change back by disconnect + connect.
                await ChangeToRootDirectoryAsync();
                return;
            }

            var cdCmd = new FtpCmdCD(_fsmObex, directory, createIfNotExists);
            await StartAndWaitForCompleted(cdCmd);
        }
        #endregion

        #region Directory Listing async

        public async Task<ObxFolderListing> DirectoryListingAsync()
        {
            var cmd = new FtpCmdDIR(_fsmObex);
            var result = new ObxFolderListing();

            var retArgs = await StartAndWaitForCompleted(cmd);
            var objRetArgs = retArgs as ObjectEventArgs;
            // No data yields an empty listing rather than null. Failures arrive as exceptions from
            // StartAndWaitForCompleted.
            if (objRetArgs != null && objRetArgs.Data != null)
            {
                result.Convert((byte[])objRetArgs.Data);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// This operation will query the exact file length from current working directory of file system.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>Length of file, -1 for error</returns>
        public async Task<long> GetFileLength(string filename)
        {
            var folderListing = await DirectoryListingAsync();
            if (folderListing == null)
                return -1;

            if (folderListing.FileInfos == null)
                return -1;

            var result = (long)-1;
            foreach (var item in folderListing.FileInfos)
            {
                // Names match ordinally and case-insensitively. The first match wins, and -1 stays
                // when none matches.
                if (string.Compare(item.Name, filename, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    result = (Int32)item.Size;
                    break;
                }
            }
            return result;
        }

        #region Delete file
        /// <summary>
        /// This operation will delete file on current working directory of file system.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public async Task DeleteFileAsync(string filename)
        {

            var cmd = new FtpCmdDel(_fsmObex, filename);
            await StartAndWaitForCompleted(cmd);
        }
        #endregion

        #region Get file

        /// <summary>
        /// An operation which will receive a file from the server. 
        /// </summary>
        /// <param name="sourceFilename">The name of the file to retrieve.</param>
        /// <param name="progressHandler">Receives the transfer progress.</param>
        /// <returns>The received file data, or null if none was received.</returns>
        public async Task<byte[]> GetFileAsync(string sourceFilename, ProgressChangedEventHandler progressHandler = null)
        {
            var cmd = new FtpCmdGet(_fsmObex, sourceFilename);
            var retArgs = await StartAndWaitForCompleted(cmd, progressHandler);
            // Returns null when the completion args are not GetEventArgs.
            return (retArgs as GetEventArgs)?.FileData;
        }
        #endregion

        #region Put async

        /// <summary>
        /// An operation which will put a file on the server. 
        /// </summary>
        /// <param name="sourceStream">The stream holding the file data to put.</param>
        /// <param name="destinationFilename">The name of the file to create on the server.</param>
        /// <param name="progressHandler">Receives the transfer progress.</param>
        public async Task<bool> PutFileAsync(Stream sourceStream, string destinationFilename, ProgressChangedEventHandler progressHandler = null)
        {
            // Only these inputs return false. A cancelled transfer also returns true.
            if (sourceStream == null || string.IsNullOrEmpty(destinationFilename))
                return false;

            var cmd = new FtpCmdPut(_fsmObex, sourceStream, destinationFilename);
            var completedArgs = await StartAndWaitForCompleted(cmd, progressHandler);
            var retArgs = completedArgs as ObjectEventArgs;
            if (!completedArgs.Cancelled && completedArgs.Error == null)
            {
                // The final count goes to the handler once more so the last report shows the full
                // total. A 2200-byte stream needs a count of 2200, and any other count throws.
                var totTransf = retArgs != null && retArgs.Data != null ? (int)retArgs.Data : 0;
                progressHandler?.Invoke(this, new ProgressChangedEventArgs(totTransf, null));
                if (cmd.PutStream.Length != totTransf)
                {
                    DEBUG.WriteLine($"### PutFileAsync Error: File not completely transferred! (source={cmd.PutStream.Length}, transferred={totTransf} ###");
                    throw new Exception("File not completely transferred!");
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Cancels the currently running command, if it is cancelable.
        /// </summary>
        public void CancelAsyncOperation()
        {
            // Cancellation reaches only commands started with a progress handler. Other calls are
            // ignored.
            if (_isCanceleableCmd)
            {
                CurrentCommand.CancelAsync();
            }
        }

        private async Task<AsyncCompletedEventArgs> StartAndWaitForCompleted(FtpCommand cmd, ProgressChangedEventHandler progressHandler = null)
        {
            AsyncCompletedEventArgs retArgs = null;
            Exception retEx = null;
            try
            {
                // CurrentCommand and the handler are set before ExecuteAsync so that cancellation
                // and the first progress report can reach this command.
                CurrentCommand = cmd;
                // A progress handler is what makes a command cancelable, so connect, disconnect,
                // CD, DIR and DEL cannot be cancelled.
                _isCanceleableCmd = progressHandler != null;
                if(_isCanceleableCmd)
                {
                    cmd.ProgressChanged += progressHandler;
                }
                cmd.ExecuteAsync();
                // ExecuteAsync is not awaited. Completion is awaited separately.
                retArgs = await CurrentCommand.WaitForCompleted();
                retEx = retArgs?.Error;
            }
            catch(Exception e)
            {
                retEx = e;
            }
            finally
            {
                // Cleanup runs before any error is rethrown, so the handler is detached and
                // cancellation is off even when the command fails.
                if (progressHandler != null && CurrentCommand != null)
                {
                    CurrentCommand.ProgressChanged -= progressHandler;
                }
                CurrentCommand = null;
                _isCanceleableCmd = false;
            }
            if(retEx != null)
            {
                // An Error in the completion args is thrown like an exception from the command
                // itself.
                throw retEx;
            }
            return retArgs;
        }
    }
    #endregion
}
