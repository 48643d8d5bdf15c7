/*
 * Shared behaviour for the FTP-layer states: it recognises FTP requests and responses, builds
 * OBEX-FTP telegrams with ObexFtpTelegramBuilder and puts them down, and sends status responses
 * up. ProcessFtpWaitingCommand peeks the next command on the writer queue and takes its directory
 * from the command path. It then either moves to FtpLayerChangeDirectory and sends SetPath for the
 * first directory level below root, or hands the command to the state the factory picks and runs
 * its FtpCommand. The FtpLayerContext is passed to every new state, so the target, current and
 * next-level directories carry over from one state to the next. The path helpers turn '/' into '\'
 * and cut paths at the last backslash.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    internal class FtpLayerBase : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger("FtpLayerBase");
        private const char DirSeparatorSign = '\\';
        private const string DirSeparator = "\\";

        /// <summary>
        /// Packet length used for long transfers: 1024 from the initializer, lowered to 128 in the
        /// constructor unless the interface is Bluetooth.
        /// </summary>
        protected ushort BluetoothLongPaketLen { get; } = 1024;

        protected FtpLayerBase(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
            : base(protocolContext)
        {
            // A null context is replaced by a fresh one, so derived states can use Context without
            // null checks. Passing an existing context shares the directory state with the
            // previous state.
            Context = context ?? new FtpLayerContext();

            if (!Helper.IsBluetoothInterface)
            {
                BluetoothLongPaketLen = 128;
            }
        }

        public FtpLayerContext Context { get; set; }

        /// <summary>
        /// The base handlers only log and do not read from either queue, so derived states must
        /// override them to consume messages.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug($"{Name}: OnReaderQueue");
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug($"{Name}: OnWriterQueue");
        }

        /// <summary>
        /// Returns true only for Data messages of subtype Ftp. Null returns false.
        /// </summary>
        public static bool IsFtpRequest(ProtocolMessage message)
        {
            if (message == null)
            {
                return false;
            }
            return message.MessageType == ProtocolMessageType.Data && message.MessageSubType == ProtocolMessageSubType.Ftp;
        }

        /// <summary>
        /// Checks that the data starts with a fixed three-byte header. Messages with no data or
        /// fewer than three bytes are not responses. The message itself is dereferenced, so callers
        /// must pass a non-null message.
        /// </summary>
        protected bool IsFtpResponseMessage(ProtocolMessage message)
        {
            const int obxHeaderLength = 3;
            if (message.MessageType == ProtocolMessageType.Data
                && message.Data != null
                && message.Data.Length >= obxHeaderLength
                && message.Data[0] == 0x22
                && message.Data[1] == 0x06
                && message.Data[2] == 0x01)
            {
                return true;
            }
            return false;
        }

        protected void CreateAndSendSetRoot()
        {
            var setRootCommando = ObexFtpTelegramBuilder.CreateSetRootCommando();
            PutDown(setRootCommando);
        }

        /// <summary>
        /// The factory gets both the protocol context and the shared FTP context, so the chosen
        /// state continues with the same directory state.
        /// </summary>
        protected NextStateAndCommand GetCorrespondingStateAndFtpCommand(IAppFtpCommand commando)
        {
            Logger.LogDebug("Continue with waiting command..");
            return CorrespondingStateAndFtpCommandFactory.Create(commando,ProtocolContext,Context);
        }

        public static FtpCommandChain CreateWriteFileCommando(uint connectionId, AppCommandWriteFile commandWrFile, int maxPacketLength)
        {
            return new FtpWriteFileCommandChain(commandWrFile, connectionId, maxPacketLength);
        }

        /// <summary>
        /// Peeks the head of the writer queue without removing it and returns its directory part.
        /// If the peek yields null, GetPathFromCommando throws ArgumentNullException.
        /// </summary>
        private string GetTargetDir()
        {
            var readerQueue = ProtocolContext.PeekWriterQueue();
            return GetPathFromCommando(readerQueue);
        }

        /// <summary>
        /// Takes the first directory level of TargetDirectory that lies below CurrentDirectory.
        /// Example: target "\a\b\" and current "\" leave "a\b\", the first '\' is at index 1, and
        /// the result is "a". If the target does not start with the current directory, the result
        /// is "".
        /// </summary>
        private string GetNextLevelDirectory()
        {
            string nextGereayDir = "";

            var targetDir = Context.TargetDirectory;
            var currentDir = Context.CurrentDirectory;
            if (targetDir.StartsWith(currentDir))
            {
                nextGereayDir = targetDir.Remove(0,currentDir.Length);
            }
            const char directorySeparatorSign = '\\';
            var nameEnd = nextGereayDir.IndexOf(directorySeparatorSign);
            if (nameEnd > 0)
            {
                nextGereayDir = nextGereayDir.Substring(0, nameEnd);
            }
            return nextGereayDir;
        }

        /// <summary>
        /// Turns '/' into '\' and returns the text after the last backslash. For example,
        /// "dir/file.txt" gives "file.txt".
        /// </summary>
        public static string GetFileName(string path)
        {
            path = AdjustSeparatorInPath(path);
            return GetTargetFileName(path);
        }

        /// <summary>
        /// Splits on '\' only, with no '/' normalisation, and returns the last part. A path ending
        /// in '\', such as "a\b\", returns "".
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            const char directorySeparatorSign = '\\';
            var pathParts = path.Split(directorySeparatorSign);
            var pathPartsNumber = pathParts.Length;
            if (pathPartsNumber > 0)
            {
                return pathParts[pathPartsNumber - 1];
            }
            return "";
        }

        /// <summary>
        /// TargetDirectory and CurrentDirectory must be set before GetNextLevelDirectory, which
        /// reads both. Navigation always restarts from root "\".
        /// </summary>
        public void ProcessFtpWaitingCommand()
        {
            Context.TargetDirectory = GetTargetDir();
            Context.CurrentDirectory = "\\";
            Context.NextLevel = GetNextLevelDirectory();
            ProtocolMessage message;
            // A non-empty next level means a directory change is needed first. The state is
            // switched before SetPath is sent so that the reply reaches FtpLayerChangeDirectory.
            if (!string.IsNullOrEmpty(Context.NextLevel))
            {
                ChangeState(new FtpLayerChangeDirectory(ProtocolContext, Context));
                message = ObexFtpTelegramBuilder.CreateSetPathCommando(Context.NextLevel);
                PutDown(message);
                return;
            }
            {
                // The Tag cast gives null when the tag is not an IAppFtpCommand. The result is
                // passed to the factory as is.
                var commando = PeekWriterQueue().Tag as IAppFtpCommand;
                var nextStateAndCommand = GetCorrespondingStateAndFtpCommand(commando);
                ChangeState(nextStateAndCommand.State);
                nextStateAndCommand.FtpCommand();
            }
        }

        /// <summary>
        /// Example: a ReadFile path "docs\sub\file.txt" becomes "docs\sub\" after RemoveFilename.
        /// GetTargetDirectoryName keeps it, because the last '\' is at 8. It is then prefixed to
        /// "\docs\sub\". Commands that are not AppFtpPathCommand give "".
        /// </summary>
        protected string GetPathFromCommando(ProtocolMessage commandoToExecute)
        {
            Logger.LogDebug("GetPathFromCommando...");
            if (commandoToExecute == null)
            {
                throw new ArgumentNullException("commandoToExecute");
            }

            var targetDir = "";
            var ftpCommand = (commandoToExecute.Tag as AppFtpPathCommand);
            if (ftpCommand != null)
            {
                var pathFromCommand = ftpCommand.Path;
                Logger.LogDebug("current path: " + pathFromCommand);
                if (IsFileCommand(ftpCommand))
                {
                    pathFromCommand = RemoveFilename(pathFromCommand);
                    Logger.LogDebug("dir name after remove filename: " + pathFromCommand);
                }
                pathFromCommand = AdjustSeparatorInPath(pathFromCommand);
                targetDir = GetTargetDirectoryName(pathFromCommand);
                Logger.LogDebug("dir name: " + targetDir);
                const string targetRootDirSign = "\\";
                if (!string.IsNullOrEmpty(targetDir) && ! targetDir.StartsWith(targetRootDirSign))
                {
                    targetDir = targetRootDirSign + targetDir;
                }
                if (!string.IsNullOrEmpty(targetDir) && ! targetDir.EndsWith(targetRootDirSign))
                {
                    targetDir = targetDir + targetRootDirSign;
                }
            }
            return targetDir ?? "";
        }

        /// <summary>
        /// Keeps the text up to and including the last '\', so "a\f.bin" becomes "a\". A path with
        /// no backslash maps to root "\".
        /// </summary>
        private static string RemoveFilename(string pathFromCommand)
        {
            const char slash = '\\';
            var lastIndexOf = pathFromCommand.LastIndexOf(slash);
            if (lastIndexOf == -1)
            {
                return "\\";
            }
            if (lastIndexOf >= 0 && pathFromCommand.Length > lastIndexOf)
            {
                var firstToDelPos = lastIndexOf + 1;
                pathFromCommand = pathFromCommand.Remove(firstToDelPos, pathFromCommand.Length - firstToDelPos);
            }
            return pathFromCommand;
        }

        /// <summary>
        /// Only read, write and delete commands have a file name at the end of the path, which
        /// GetPathFromCommando must strip.
        /// </summary>
        private static bool IsFileCommand(AppFtpPathCommand ftpCommand)
        {
            return ftpCommand is AppCommandReadFile || ftpCommand is AppCommandWriteFile || ftpCommand is AppCommandDeleteFile;
        }

        private static string AdjustSeparatorInPath(string pathFromCommand)
        {
            return pathFromCommand.Replace("/", "\\");
        }

        /// <summary>
        /// Keeps everything up to and including the last '\'. When that backslash is at index 0 or
        /// absent, the path is returned unchanged, so "\file" stays "\file".
        /// </summary>
        private static string GetTargetDirectoryName(string ftpCommandPath)
        {
            const char directorySeparatorSign = '\\';

            var directoryEnd = ftpCommandPath.LastIndexOf(directorySeparatorSign); // -> this will search for the LAST '\' sign
            if (directoryEnd > 0)
            {
                var pathWithoutFilename = ftpCommandPath.Substring(0, directoryEnd + 1);
                return pathWithoutFilename;

            }
            return ftpCommandPath;
        }

        /// <summary>
        /// nameStart is the last backslash index plus one, so a path with no backslash gives 0 and
        /// is returned whole. "a\b.txt" gives 2 and returns "b.txt".
        /// </summary>
        private static string GetTargetFileName(string ftpCommandPath)
        {
            const char directorySeparatorSign = '\\';
            var nameStart = ftpCommandPath.LastIndexOf(directorySeparatorSign) + 1; //-> will search for the LAST '\' sign, + 1 for the filename, without the '\' sign

            if (nameStart >= 0)
            {
                return ftpCommandPath.Substring(nameStart, ftpCommandPath.Length - nameStart);// we already are on the last path name
            }
            return ftpCommandPath;
        }

        /// <summary>
        /// Peeks without consuming, so a later ProcessFtpWaitingCommand still finds the command on
        /// the writer queue.
        /// </summary>
        protected virtual bool IsNextFtpCommandWaiting()
        {
            Logger.LogDebug("IsNextFtpCommandWaiting...");
            return IsFtpRequest(ProtocolContext.PeekWriterQueue());
        }

        /// <summary>
        /// The response is built from the command's Tag with the given error flag and sent upward.
        /// </summary>
        protected void SendCompletedToClient(ProtocolMessage command, bool error)
        {
            var statusMessage = RenlanixFtpCommandResponseBuilder.CreateResponse(command.Tag as IAppFtpCommand, error, false, null);
            PutUp(statusMessage);
        }

        /// <summary>
        /// Copies the buffered bytes to an array and parses them into a folder listing. A null
        /// buffer throws.
        /// </summary>
        protected static ObxFolderListing CreateFolderListing(List<byte> inputBuffer)
        {
            if (inputBuffer == null)
            {
                throw new ArgumentNullException("inputBuffer");
            }
            return ObxFolderListingFactory.Convert(inputBuffer.ToArray());
        }

        public IFtpCommandChain FtpCommandChain { get; set; }

        protected void GoToDisconnect()
        {
            Disconnect();
        }

        /// <summary>
        /// The state is switched to Disconnecting before the telegram goes down, so the reply is
        /// handled there.
        /// </summary>
        protected void Disconnect()
        {
            var disconnect = ObexFtpTelegramBuilder.CreateDisconnectTelegram();
            ProtocolContext.ChangeState(new FtpLayerDisconnecting(ProtocolContext, Context));
            PutDown(disconnect);
        }

        /// <summary>
        /// Same as SendCompletedToClient with the error flag always set.
        /// </summary>
        protected void ReportError(ProtocolMessage message)
        {
            var statusMessage = RenlanixFtpCommandResponseBuilder.CreateResponse(message.Tag as IAppFtpCommand, true, false, null);
            PutUp(statusMessage);
        }

        protected static bool IsCancelCommand(ProtocolMessage message)
        {
            if (message.MessageType != ProtocolMessageType.Data && message.MessageSubType == ProtocolMessageSubType.Ftp)
            {
                return false;
            }
            return message.Tag is AppFtpCommandCancel;
        }

        /// <summary>
        /// Wraps an abort request in an FTP protocol message and sends it down.
        /// </summary>
        protected void CreateAndSendCancelCommand()
        {
            var abortCommand = ObexFtpTelegramBuilder.CreateFtpProtocolMessage(ObexFtpTelegramBuilder.CreateFtpRequest(new ObxReqFtpAbort()));
            PutDown(abortCommand);
        }
    }
}
