/*
 * Builds an OBEX SetPath request: data byte 0 holds the flags, byte 1 the constants byte, and from
 * byte 2 the header block. A new request starts with NoCreate and constants 0.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpSetPath : ObxReqTelegram
    {
        /// <summary>
        /// Values match the OBEX SETPATH flag bits; the Flags property casts the raw byte, so a
        /// combined value such as 0x03 is also possible.
        /// </summary>
        internal enum SetPathFlag
        {
            Backup = 0x01,
            NoCreate = 0x02
        }

        public ObxReqFtpSetPath()
            : base()
        {
            Opcode = ObxOpcodeEnum.SetPath;
            Flags = SetPathFlag.NoCreate;
            Constants = 0x00;
        }

        /// <summary>
        /// Two fixed bytes, flags and constants, precede the headers.
        /// </summary>
        internal override int MinLength => HeaderLength + 2;
        public SetPathFlag Flags
        {
            get { return (SetPathFlag)GetObxDataByteAt(0); }
            internal set { this.SetObxDataAt(0, (byte)value); }
        }
        public byte Constants
        {
            get { return GetObxDataByteAt(1); }
            private set { this.SetObxDataAt(1, value); }
        }
        /// <summary>
        /// Hides the base property at offset 0; through an ObxReqTelegram reference, headers land
        /// at offset 0 instead of 2.
        /// </summary>
        public List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(2)); }
            set
            {
                var pos = 0;
                var total = 0;
                foreach (var hdr in value)
                {
                    total += hdr.Raw.Length;
                }

                var tmp = new byte[total];

                foreach (var hdr in value)
                {
                    var rawHdr = hdr.Raw;
                    Array.Copy(rawHdr, 0, tmp, pos, rawHdr.Length);
                    pos += rawHdr.Length;
                }

                SetObxDataAt(2, tmp);
            }
        }
    }
}
