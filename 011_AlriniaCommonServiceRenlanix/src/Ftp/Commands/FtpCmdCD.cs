/*
 * Changes the remote working directory with an OBEX SetPath request and mirrors the change in the
 * FSM's CurrentWorkingDirectory list. The constructor builds the telegram from the directory
 * argument, and the overload can set or clear the NoCreate flag on it. Once registered, the
 * command waits for the FSM's connected state. It then updates the tracked path and reports
 * completion, while an aborted state reports completion with an exception instead.
 */
using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    internal class FtpCmdCD : FtpCommand
    {
        /// <summary>
        /// Kept after construction so the connected handler can apply to the tracked path the same
        /// change the request asked for.
        /// </summary>
        private readonly String _directory;

        /// <summary>
        /// A null directory throws ArgumentNullException from ObexTelegramBuilder before the field
        /// is set.
        /// </summary>
        internal FtpCmdCD(FsmObex obexfsm, String directory)
            : base(obexfsm)
        {
            Command = new ObexCommand(FtpCmdCode.CD, ObexTelegramBuilder(directory));
            _directory = directory;
        }

        /// <summary>
        /// Runs the other constructor first, then adjusts the flags of the telegram it built. True
        /// clears NoCreate so the peer may create the folder, and false sets it.
        /// </summary>
        internal FtpCmdCD(FsmObex obexfsm, String directory, Boolean createIfNotExist)
            : this(obexfsm, directory)
        {
            // The flag change below needs the SetPath telegram type, so any other data object
            // throws InvalidOperationException.
            if (!(Command.DataObj is ObxReqFtpSetPath))
            {
                throw new InvalidOperationException("Wrong DataObj type.");
            }
            if (createIfNotExist)
            {
                DEBUG.WriteLine("##> FtpCmdCD: Verzeichnis erstellen");
                (Command.DataObj as ObxReqFtpSetPath).Flags &= ~ObxReqFtpSetPath.SetPathFlag.NoCreate;
            }
            else
            {
                (Command.DataObj as ObxReqFtpSetPath).Flags |= ObxReqFtpSetPath.SetPathFlag.NoCreate;
            }
        }

        private static ObxReqTelegram ObexTelegramBuilder(String directory)
        {
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }
            ObxReqFtpSetPath tel;

                // There are three cases. "..", compared ordinally, sends only the Backup flag with
                // no Name header, an empty string sends an empty Name header, and any other text
                // is sent as the Name header.
                if (directory.Length > 0)
                {
                    if (directory.CompareTo("..") == 0)
                    {
                        tel = new ObxReqFtpSetPath();
                        tel.Flags |= ObxReqFtpSetPath.SetPathFlag.Backup;
                    }
                    else
                    {
                        var directoryName = new ObexHeader_Name {Data = directory};
                        var optionalHeaders = new List<ObexHeader> {directoryName};

                        tel = new ObxReqFtpSetPath {OptionalHeaders = optionalHeaders};
                    }
                }
                else
                {
                    var directoryName = new ObexHeader_Name {Data = ""};

                    var optionalHeaders = new List<ObexHeader> {directoryName};
                    tel = new ObxReqFtpSetPath {OptionalHeaders = optionalHeaders};
                }
            return tel;
        }

        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += ObexStateConnectedReached;
            ObexFsm.EvtAbortedStateReached += ObexStateAbortedReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtAbortedStateReached -= ObexStateAbortedReached;
            ObexFsm.EvtConnectedStateReached -= ObexStateConnectedReached;
        }

        private void ObexStateConnectedReached(Object source, ObjectEventArgs args)
        {
            DEBUG.WriteLine("CD - StateReached");
            // The tracked path is updated only for the connected event from StateObexConnected.
            if (!(source is StateObexConnected))
            {
                return;
            }
            // Mirrors the request on the tracked path. For example, [a, b] becomes [a] for "..",
            // [] for "" and [a, b, c] for "c", while ".." on an empty list leaves it empty.
            if (_directory.CompareTo("..") == 0)
            {
                if (ObexFsm.CurrentWorkingDirectory.Count > 0)
                {
                    ObexFsm.CurrentWorkingDirectory.RemoveAt(ObexFsm.CurrentWorkingDirectory.Count - 1);
                }
            }
            else if (_directory.Length == 0)
            {
                ObexFsm.CurrentWorkingDirectory.Clear();
            }
            else
            {
                ObexFsm.CurrentWorkingDirectory.Add(_directory);
            }
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
            }
        }

        /// <summary>
        /// Unregisters before reporting so no later state event reaches this command, then
        /// completes with an exception and leaves the tracked path unchanged.
        /// </summary>
        private void ObexStateAbortedReached(object sender, EventArgs e)
        {
            UnregisterEvents();
            OnExecuteCompleted(new ObjectEventArgs(new Exception("Obex CD aborted!"), false, null));
        }
    }
}
