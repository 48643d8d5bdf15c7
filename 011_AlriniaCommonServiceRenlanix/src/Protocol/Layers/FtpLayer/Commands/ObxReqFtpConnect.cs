/*
 * Builds the connect request: a four-byte fixed part (version 0x10, flags 0, maximum packet
 * length) followed by a Target header holding a 16-byte identifier, with every field read and
 * written through the base telegram's byte helpers.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Implementation of CONNECT command
    /// </summary>
    internal class ObxReqFtpConnect : ObxReqTelegram
    {
        /// <summary>
        /// Field initializers run before any constructor body, so this array is ready when the
        /// Target header is built.
        /// </summary>
        private readonly byte[] _folderBrowsingUuid = {
            0xf9, 0xec, 0x7b, 0xc4, 
			0x95, 0x3c, 0x11, 0xd2,
			0x98, 0x4e, 0x52, 0x54,
			0x00, 0xdc, 0x9e, 0x09
        };

        public ObxReqFtpConnect(UInt16 maxPaketLen)
        {
            Opcode = 0x80;
            SetObxDataAt(0, 0x10); //{ObexVersionNumber}
            Flags = 0x00;               //{Flags}
            // Stored big-endian at offsets 2 and 3, e.g. 0x0400 becomes 04 00.
            MaxObexPacketLength = maxPaketLen;

            var hTarget = new ObexHeaderTarget
            {
                Data = _folderBrowsingUuid
            };

            OptionalHeaders = new List<ObexHeader> { hTarget };
        }

        /// <summary>
        /// 3 header bytes plus the 4-byte fixed part; the base constructor reads this override to
        /// size the payload at 4 bytes.
        /// </summary>
        internal override int MinLength
        {
            get { return HeaderLength + 4; }
        }

        public byte ObexVersionNumber
        {
            get { return GetObxDataByteAt(0); }
            private set { SetObxDataAt(0, value); }
        }

        public byte Flags
        {
            get { return GetObxDataByteAt(1); }
            private set { SetObxDataAt(1, value); }
        }

        public UInt16 MaxObexPacketLength
        {
            get { return GetObxDataUInt16At(2); }
            private set { SetObxDataAt(2, value); }
        }

        /// <summary>
        /// Headers start at offset 4, after the fixed part; the setter joins each header's Raw
        /// bytes there in list order.
        /// </summary>
        public sealed override List<ObexHeader> OptionalHeaders
        {
            get
            {
                return ObexHeader.ParseToList(GetObxDataByteArrayAt(4));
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

                SetObxDataAt(4, headers);
            }
        }
    }
}
