/*
 * Builds a SETPATH request whose payload is a flags byte, a constants byte and then the
 * concatenated raw headers; a new instance starts with NoCreate set and constants 0.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation SETPATH command
    /// </summary>
    internal class ObxReqFtpSetPath : ObxReqTelegram
    {
        /// <summary>
        /// Initializes a new instance of the ObxReqFtpSetPath class.
        /// </summary>
        public ObxReqFtpSetPath()
        {
            Opcode = 0x85;
            Flags = SetPathFlag.NoCreate;
            Constants = 0x00;
        }

        /// <summary>
        /// 3 header bytes plus the flags and constants bytes, so the base constructor sizes the
        /// payload at 2 bytes.
        /// </summary>
        internal override int MinLength
        {
            get { return HeaderLength + 2; }
        }

        public SetPathFlag Flags
        {
            get { return (SetPathFlag)GetObxDataByteAt(0); }
            internal set { SetObxDataAt(0, (byte)value); }
        }

        public byte Constants
        {
            get { return GetObxDataByteAt(1); }
            private set { SetObxDataAt(1, value); }
        }

        /// <summary>
        /// Not marked override, so it hides the base property: only code holding an
        /// ObxReqFtpSetPath reference reads and writes headers at offset 2.
        /// </summary>
        public List<ObexHeader> OptionalHeaders
        {
            get
            {
                return ObexHeader.ParseToList(GetObxDataByteArrayAt(2));
            }
            set
            {
                var index = 0;
                var length = 0;
                foreach (var header in value)
                {
                    length += header.Raw.Length; 
                }

                var headers = new byte[length];
                foreach (var header in value)
                {
                    var h = header.Raw;
                    Array.Copy(h, 0, headers, index, h.Length);
                    index += h.Length;
                }

                SetObxDataAt(2, headers);
            }
        }

        /// <summary>
        /// Bit values, so both can be combined, e.g. Backup | NoCreate gives 0x03 in the flags
        /// byte.
        /// </summary>
        [Flags]
        internal enum SetPathFlag
        {
            Backup = 0x01,
            NoCreate = 0x02,
        }
    }
}
