/*
 * Builds a connect request telegram whose data area holds a version byte, a flags byte, a two-byte
 * maximum packet length and then a run of encoded headers. The constructor fills these fields in
 * offset order, and the properties read and write them through the base class's positional data
 * accessors.
 */
using ObxOpcodeEnum = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.ObxOpcodeEnum;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;

namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxReqFtpConnect : ObxReqTelegram
    {
        public ObxReqFtpConnect(ushort maxPaketLen)
            : base()
        {
            this.Opcode = ObxOpcodeEnum.Connect;
            // Offset 0 is the version byte that ObexVersionNumber reads back.
            this.SetObxDataAt(0, 16);
            this.Flags = 0x00;
            this.MaxObexPacketLength = maxPaketLen;
            this.OptionalHeaders = new List<ObexHeader> { new ObexHeader_Target { Data = _folderBrowsingUuid } };
        }

        /// <summary>
        /// The fixed fields after the header take four bytes: version at 0, flags at 1 and the
        /// length at 2 to 3. Optional headers are not counted.
        /// </summary>
        internal override int MinLength
        {
            get
            {
                return HeaderLength + 4;
            }
        }

        public byte ObexVersionNumber
        {
            get { return this.GetObxDataByteAt(0); }
            private set { this.SetObxDataAt(0, value); }
        }

        public byte Flags
        {
            get { return this.GetObxDataByteAt(1); }
            private set { this.SetObxDataAt(1, value); }
        }

        public ushort MaxObexPacketLength
        {
            get { return this.GetObxDataUInt16At(2); }
            private set { this.SetObxDataAt(2, value); }
        }

        public List<ObexHeader> OptionalHeaders
        {
            get { return ObexHeader.ParseToList(this.GetObxDataByteArrayAt(4)); }
            set
            {
                // The first pass sums the raw sizes so one array can be allocated; for example,
                // headers of 19 and 5 bytes give 24. The second pass copies each header at the
                // running position, so they lie back to back from offset 4.
                int pos = 0;
                int total = 0;
                foreach (ObexHeader hdr in value)
                {
                    total += hdr.Raw.Length;
                }

                var tmp = new byte[total];

                foreach (ObexHeader hdr in value)
                {
                    byte[] rawHdr = hdr.Raw;
                    Array.Copy(rawHdr, 0, tmp, pos, rawHdr.Length);
                    pos += rawHdr.Length;
                }

                this.SetObxDataAt(4, tmp);
            }
        }

        private readonly byte[] _folderBrowsingUuid = new byte[] { 0xF9, 0xEC, 0x7B, 0xC4, 0x95, 0x3C, 0x11, 0xD2, 0x98, 0x4E, 0x52, 0x54, 0x00, 0xDC, 0x9E, 0x09 };
    }
}
