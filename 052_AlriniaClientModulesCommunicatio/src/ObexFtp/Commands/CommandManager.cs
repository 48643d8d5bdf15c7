/*
 * Runs file operations over an OBEX state machine shared with every command built here. Each
 * operation builds a command object for that machine, starts it with ExecuteAsync, awaits
 * WaitForCompleted, and turns the completion args into a result. The current directory is kept in
 * the machine's CurrentWorkingDirectory list; commands change it and GetWorkingDirectory renders
 * it. Get and put transfers store their command in _canceleableCmd while they run so
 * CancelAsyncOperation can reach it, and a finally block clears it. An error caught while waiting
 * is held until cleanup is done and is then rethrown.
 */
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    internal class CommandManager : ICommandManager
    {
        private readonly FsmObex _fsmObex;
        /// <summary>
        /// Holds the running get or put command, and null at all other times, so a cancel request
        /// with no transfer running does nothing.
        /// </summary>
        private FtpCommand _canceleableCmd;
        private FtpCommand _currCmd;

        public bool IsConnected
        {
            get
            {
                return _fsmObex.IsConnected;
            }
        }

        public string LastError { get; set; }

        public CommandManager(FsmObex fsmObex)
        {
            _fsmObex = fsmObex;
            _canceleableCmd = null;
        }

        public async Task ConnectAsync()
        {
            FtpCmdConnect cmdConnect = new FtpCmdConnect(_fsmObex);
            // The command is started first, and its completion is awaited separately through
            // WaitForCompleted.
            cmdConnect.ExecuteAsync();
            await cmdConnect.WaitForCompleted();
        }

        public async Task DisconnectAsync()
        {
            FtpCmdDisconnect cmdDisconnect = new FtpCmdDisconnect(_fsmObex);
            cmdDisconnect.ExecuteAsync();
            await cmdDisconnect.WaitForCompleted();
        }

        private async Task<bool> ChangeToRootDirectoryAsync()
        {
            // With no connection there is no directory to reset, so true is returned without
            // reconnecting.
            if (IsConnected == false)
            {
                return true;
            }
            //otherwise disconnect and connect again to change to root directory
            await DisconnectAsync();
            await ConnectAsync();
            // Reports whether the reconnect succeeded; ChangeDirectoryAsync awaits this but
            // ignores the value.
            return IsConnected;
        }

        /// <summary>
        /// Get the name of the current directory. Returns '\' for the root directory.
        /// </summary>
        /// <returns>The name of the current directory.</returns>
        public string GetWorkingDirectory()
        {
            // Example: a list of ["a","b"] gives "\a\b\", and an empty list gives "\". Because of
            // the trailing separator, the result equals "\" only at the root.
            StringBuilder dirName = new StringBuilder();
            dirName.Append("\\");
            foreach (string dir in _fsmObex.CurrentWorkingDirectory)
            {
                dirName.Append(dir);
                dirName.Append("\\");
            }
            return dirName.ToString();
        }

        /// <summary>
        /// Change the current directory. Use '\' for the root directory.
        /// </summary>
        /// <param name="directory">The name of the directory to change to.</param>
        /// <param name="createIfNotExists">Create the directory if it is not existent.</param>
        public async Task ChangeDirectoryAsync(string directory, bool createIfNotExists = false)
        {
            // A request for the root, or ".." while already at the root, reconnects the session
            // instead of sending a set-path. For example, at "\a\", ".." goes on to FtpCmdCD.
            if ((directory == "\\") || ((directory == "..") && GetWorkingDirectory() == "\\"))
            {
                await ChangeToRootDirectoryAsync();
                return;
            }
            // Every other name, including "" and "..", is sent as a set-path request. The
            // working-directory list changes only when FtpCmdCD sees the connected state.
            FtpCmdCD cmdCD = new FtpCmdCD(_fsmObex, directory, createIfNotExists);
            cmdCD.ExecuteAsync();
            await cmdCD.WaitForCompleted();
        }

        /// <summary>
        /// Get a listing of the current directory of the FTP server.
        /// </summary>
        /// <returns>Returns the directory listing.</returns>
        public async Task<ObxFolderListing> DirectoryListingAsync()
        {
            FtpCmdDIR cmdDIR = new FtpCmdDIR(_fsmObex);
            // Created before the command runs, so an empty listing comes back when no data
            // arrives.
            ObxFolderListing listing = new ObxFolderListing();
            cmdDIR.ExecuteAsync();
            var result = await cmdDIR.WaitForCompleted();
            // Completion args of another type, or with no Data, leave the listing empty rather
            // than null.
            ObjectEventArgs objArgs = result as ObjectEventArgs;
            if (objArgs != null && objArgs.Data != null)
            {
                listing.Convert((byte[])objArgs.Data);
            }
            return listing;
        }

        public async Task<long> GetFileLength(string filename)
        {
            ObxFolderListing dirListing = await DirectoryListingAsync();
            if (dirListing == null)
            {
                return -1;
            }
            // -1 means no entry in the current directory matched. The match is ordinal and ignores
            // case, and the first match wins, so "LOG.TXT" matches "log.txt".
            long length = -1;
            foreach (Objects.FileInfo info in dirListing.FileInfos)
            {
                if (String.Compare(info.Name, filename, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    length = info.Size;
                    break; //for
                }
            }
            return length;
        }

        /// <summary>
        /// Delete a file on the Renlanix device.
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        public async Task DeleteFileAsync(string filename)
        {
            FtpCmdDel cmdDel = new FtpCmdDel(_fsmObex, filename);
            cmdDel.ExecuteAsync();
            await cmdDel.WaitForCompleted();
        }

        /// <summary>
        /// Download a file from the FTP server.
        /// </summary>
        /// <param name="filename">The name of the file.</param>
        /// <param name="progressHandler">The optional handler for the info about the progress of the download.</param>
        /// <returns>The downloaded file data.</returns>
        public async Task<byte[]> GetFileAsync(string filename, ProgressChangedEventHandler progressHandler = null)
        {
            FtpCmdGet currCmd = new FtpCmdGet(_fsmObex, filename);
            // Published before the start so that CancelAsyncOperation can reach the transfer at
            // once.
            _canceleableCmd = currCmd;
            byte[] ret = null;
            Exception exception = null;

            // Subscribed before execution so that early progress events reach the handler. Adding
            // or removing a null handler changes nothing.
            currCmd.ProgressChanged += progressHandler;
            currCmd.ExecuteAsync();
            try
            {
                var result = await currCmd.WaitForCompleted();
                GetEventArgs objArgs = result as GetEventArgs;
                // Stays null when the completion args are not GetEventArgs.
                ret = objArgs?.FileData;
            }
            catch (Exception ex)
            {
                // Held rather than thrown so the handler is removed and the cancel slot is cleared
                // first.
                exception = ex;
            }
            finally
            {
                currCmd.ProgressChanged -= progressHandler;
                _canceleableCmd = null;
            }
            if (exception != null)
            {
                throw exception;
            }
            return ret;
        }

        public async Task<bool> PutFileAsync(Stream sourceStream, string destinationFilename, ProgressChangedEventHandler progressHandler = null)
        {
            // Bad input returns false, while every failure after this point is thrown.
            if (sourceStream == null || String.IsNullOrEmpty(destinationFilename))
            {
                return false;
            }
            FtpCmdPut currCmd = new FtpCmdPut(_fsmObex, sourceStream, destinationFilename);
            _canceleableCmd = currCmd;
            Exception exception = null;

            currCmd.ProgressChanged += progressHandler;
            currCmd.ExecuteAsync();
            try
            {
                var result = await currCmd.WaitForCompleted();
                ObjectEventArgs objArgs = result as ObjectEventArgs;
                // The completion's Error becomes the thrown exception. A cancelled put with no
                // error still returns true.
                exception = result.Error;
                if (result.Cancelled == false && result.Error == null)
                {
                    // Data is expected to hold the byte count as a boxed int.
                    int bytesTransferred = (int)objArgs.Data;
                    // The final report passes the byte count in the ProgressPercentage position,
                    // not a percentage.
                    progressHandler?.Invoke(this, new ProgressChangedEventArgs(bytesTransferred, null));
                    //Check whether whole file is transferred
                    if (currCmd.PutStream.Length != bytesTransferred)
                    {
                        // Example: a 1000-byte stream with 800 bytes transferred ends up here.
                        DEBUG.WriteLine(string.Format("### PutFileAsync Error: File not completely transferred! (source={0}, transferred={1} ###",
                            currCmd.PutStream.Length, bytesTransferred));
                        // A short transfer is thrown as an error even when the command itself
                        // reported none.
                        exception = new Exception("File not completely transferred!");
                    }
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                currCmd.ProgressChanged -= progressHandler;
                _canceleableCmd = null;
            }
            if (exception != null)
            {
                throw exception;
            }
            return true;
        }

        /// <summary>
        /// Cancel a currently running Get- or PutFile command.
        /// </summary>
        public void CancelAsyncOperation()
        {
            // Only get and put commands are stored here, so connect, CD, listing and delete cannot
            // be cancelled through this method.
            if (_canceleableCmd != null)
                _canceleableCmd.CancelAsync();
        }
    }
}
