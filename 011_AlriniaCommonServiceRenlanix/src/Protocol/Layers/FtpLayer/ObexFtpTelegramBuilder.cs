/*
 * Builds OBEX FTP request telegrams for folder and file operations and wraps each one in a
 * ProtocolMessage of type Data and subtype Ftp. Each public builder puts the optional headers its
 * operation needs into a request object: usually a connection id first, then a type or name.
 * CreateFtpRequest places a fixed three-byte prefix before that object's RawData, and
 * CreateFtpProtocolMessage packs the resulting bytes. No state is kept between calls, so the
 * builders can be called in any order, and the caller supplies the connection id.
 */
using System;
using System.Collections.Generic;

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class ObexFtpTelegramBuilder
    {
        /// <summary>
        /// Only the create-directory and set-path builders write to this logger.
        /// </summary>
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(ObexFtpTelegramBuilder));

        public static ProtocolMessage CreateCreateDirectoryCommando(string directoryName, uint connectionId)
        {
            Logger.LogDebug("Create directory command => " + directoryName);
            // Headers are sent in the order they are added: the connection id first, then the name
            // of the folder to create.
            var optionalHeaders = new List<ObexHeader>();
            optionalHeaders.Add(new ObexHeaderConnectionId { Data = connectionId });
            optionalHeaders.Add(new ObexHeaderName { Data = directoryName });
            var setPath = new ObxReqFtpSetPath { OptionalHeaders = optionalHeaders };
            // Clearing NoCreate lets the server create the named folder instead of only changing
            // into an existing one.
            setPath.Flags &= ~ObxReqFtpSetPath.SetPathFlag.NoCreate;
            return CreateFtpProtocolMessage(CreateFtpRequest(setPath));
        }

        public static ProtocolMessage CreateDeleteFileOrDirCommando(string filename, uint connectionId)
        {
            var optionalHeaders = new List<ObexHeader>();
            optionalHeaders.Add(new ObexHeaderConnectionId { Data = connectionId });
            optionalHeaders.Add(new ObexHeaderName { Data = filename });

            // A delete is sent as a final PUT carrying only the connection id and the name; no
            // body header is added here.
            var cmd = new ObxReqFtpPutFinal { OptionalHeaders = optionalHeaders };
            return CreateFtpProtocolMessage(CreateFtpRequest(cmd));
        }

        public static ProtocolMessage CreateSetPathCommando(string folderName)
        {
            Logger.LogDebug("Create setpath command => " + folderName);
            var setPathHeader = new ObexHeaderName { Data = folderName };
            // Unlike the other builders, this request has no connection id header, and its flags
            // are left as the request object sets them.
            var optionalheaders = new List<ObexHeader> { setPathHeader };
            return CreateFtpProtocolMessage(CreateFtpRequest(new ObxReqFtpSetPath { OptionalHeaders = optionalheaders }));
        }

        public static ProtocolMessage CreateSetRootCommando()
        {
            // An empty Name header without the Backup flag is the SETPATH to the root folder.
            var setPathCmd = new ObxReqFtpSetPath { OptionalHeaders = new List<ObexHeader> { new ObexHeaderName { Data = "" } } };
            setPathCmd.Flags &= ~ObxReqFtpSetPath.SetPathFlag.NoCreate;

            return CreateFtpProtocolMessage(CreateFtpRequest(setPathCmd));
        }

        public static ProtocolMessage CreateReadFileCommando(string filename, uint connectionId)
        {
            var optionalHeaders = new List<ObexHeader>();
            optionalHeaders.Add(new ObexHeaderConnectionId { Data = connectionId });
            // The type header marks the object requested by the final GET as a file.
            optionalHeaders.Add(new ObexHeaderType { Data = "x-obex/file" });
            optionalHeaders.Add(new ObexHeaderName { Data = filename });

            var readFile = new ObxReqFtpGetFinal { OptionalHeaders = optionalHeaders };
            return CreateFtpProtocolMessage(CreateFtpRequest(readFile));
        }

        public static ProtocolMessage CreateDisconnectTelegram()
        {
            return CreateFtpProtocolMessage(CreateFtpRequest(new ObxReqFtpDisconnect()));
        }

        public static ProtocolMessage CreateGetFolderListingCommando(uint connectionId)
        {
            var optionalHeaders = new List<ObexHeader>();
            optionalHeaders.Add(new ObexHeaderConnectionId { Data = connectionId });
            // With no Name header, the folder-listing GET refers to the current folder.
            optionalHeaders.Add(new ObexHeaderType { Data = "x-obex/folder-listing" });

            var readFile = new ObxReqFtpGetFinal { OptionalHeaders = optionalHeaders };
            return CreateFtpProtocolMessage(CreateFtpRequest(readFile));
        }

        public static ProtocolMessage CreateConnectRequest(uint bluetoothLongPaketLen)
        {
            return CreateFtpProtocolMessage(CreateFtpConnectRequestTelegram(bluetoothLongPaketLen));
        }

        private static byte[] CreateFtpConnectRequestTelegram(uint packetLength)
        {
            // The cast keeps only the low 16 bits in an unchecked context, so a length of 70000
            // becomes 4464.
            return CreateFtpRequest(new ObxReqFtpConnect((ushort)packetLength));
        }

        internal static ProtocolMessage CreateFtpProtocolMessage(byte[] telegram)
        {
            // A null telegram fails here, before any message object is built.
            if (telegram == null)
            {
                throw new ArgumentNullException(nameof(telegram));
            }

            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.Ftp,
                Data = telegram
            };
        }

        internal static byte[] CreateFtpRequest(ObxTelegram obxTelegram)
        {
            if (obxTelegram == null)
            {
                throw new ArgumentNullException(nameof(obxTelegram));
            }

            // A new prefix list is built on each call, so appending RawData never alters the
            // prefix of another telegram.
            var header = GetFtpRequestTelegrammHeader();
            header.AddRange(obxTelegram.RawData);
            return header.ToArray();
        }
        /// <summary>
        /// Returns a fresh mutable list so the caller can append the request body to it directly.
        /// </summary>
        private static List<byte> GetFtpRequestTelegrammHeader()
        {
            return new List<byte>
            {
                17,
                6,
                1
            };
        }
    }
}
