/*
 * Builds one OBEX set-path request and applies the directory change to the state machine's
 * working-directory list. The constructor picks the request form from the argument: an empty name,
 * ".." with the Backup flag, or a Name header. The three-argument form then sets or clears
 * NoCreate. RegisterEvents hooks the machine's connected and aborted events. The connected handler
 * updates CurrentWorkingDirectory and completes the command, and the aborted handler completes it
 * with an error.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    /// <summary>
    /// Class defines an Obex-command "CD" to be performed by the Obex state machine.
    /// By creating the instance the command is prepared but will not be performed;
    /// use ExecuteAsync() for this.
    /// </summary>
    internal class FtpCmdCD : FtpCommand
    {
        /// <summary>
        /// Kept so the connected handler knows how to edit the directory list.
        /// </summary>
        private readonly string _directory;

        internal FtpCmdCD(FsmObex obexfsm, string directory)
            : base(obexfsm)
        {
            Command = new ObexCommand(FtpCmdCode.CD, ObexTelegramBuilder(directory));
            _directory = directory;
        }

        internal FtpCmdCD(FsmObex obexfsm, string directory, bool createIfNotExist)
            : this(obexfsm, directory)
        {
            // Guards the casts below. ObexTelegramBuilder always returns ObxReqFtpSetPath, so this
            // passes for requests built here.
            if (!(Command.DataObj is ObxReqFtpSetPath))
            {
                throw new InvalidOperationException("Wrong DataObj type.");
            }

            // Clearing NoCreate lets the server create a missing directory; setting it makes a
            // missing directory a failure instead.
            if (createIfNotExist)
            {
                DEBUG.WriteLine("##> FtpCmdCD: Verzeichnis erstellen");
                ((ObxReqFtpSetPath)Command.DataObj).Flags &= ~ObxReqFtpSetPath.SetPathFlag.NoCreate;
            }
            else
            {
                ((ObxReqFtpSetPath)Command.DataObj).Flags |=ObxReqFtpSetPath.SetPathFlag.NoCreate;
            }
        }

        private static ObxReqTelegram ObexTelegramBuilder(string directory)
        {
            if (directory == null)
            {
                throw new ArgumentNullException("directory");
            }

            //change to root directory
            ObxReqFtpSetPath obxFtpSetPath;
            // The root case sends a Name header with empty data.
            if (directory.Length == 0)
            {
                ObexHeader_Name nameHeader = new ObexHeader_Name() { Data = directory };
                List<ObexHeader> obexHeaderList = new List<ObexHeader>() { nameHeader };
                obxFtpSetPath = new ObxReqFtpSetPath() { OptionalHeaders = obexHeaderList };
            }
            //go one directory up
            else if (directory.CompareTo("..") == 0)
            {
                // Sends no Name header, only the Backup flag, which asks the server for the parent
                // directory.
                obxFtpSetPath = new ObxReqFtpSetPath();
                obxFtpSetPath.Flags |= ObxReqFtpSetPath.SetPathFlag.Backup;
            }
            //change to desired directory
            else
            {
                var nameHeader = new ObexHeader_Name() { Data = directory };
                List<ObexHeader> obexHeaderList = new List<ObexHeader>() { nameHeader };
                obxFtpSetPath = new ObxReqFtpSetPath() { OptionalHeaders = obexHeaderList };
            }
            return obxFtpSetPath;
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

        private void ObexStateConnectedReached(object source, ObjectEventArgs args)
        {
            DEBUG.WriteLine("CD - StateReached");
            // Example: starting from ["a","b"], ".." gives ["a"], "" gives [], and "c" gives
            // ["a","b","c"]. With an empty list, ".." changes nothing.
            if (_directory.CompareTo("..") == 0)
            {
                if (ObexFsm.CurrentWorkingDirectory.Count > 0)
                    ObexFsm.CurrentWorkingDirectory.RemoveAt(ObexFsm.CurrentWorkingDirectory.Count - 1);
            }
            else if (_directory.Length == 0)
            {
                ObexFsm.CurrentWorkingDirectory.Clear();
            }
            else
            {
                ObexFsm.CurrentWorkingDirectory.Add(_directory);
            }
            // The list is edited on every connected event, but completion fires only when the
            // sender is a StateObexConnected.
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
            }
        }

        private void ObexStateAbortedReached(object sender, EventArgs e)
        {
            // Unsubscribes before completing so later state changes no longer reach this command.
            UnregisterEvents();
            OnExecuteCompleted(new ObjectEventArgs(new Exception("Obex CD aborted!"), false, null));
        }
    }
}
