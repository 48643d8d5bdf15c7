/*
 * Builds the connect request telegram. After the 3-byte frame header, the payload holds a version
 * byte, a flags byte, a big-endian maximum packet length, and then the concatenated optional
 * headers. Here those headers are a single target header carrying the fixed 16-byte
 * _folderBrowsingUuid value. Each property reads or writes its bytes at a fixed payload offset
 * through the ObxTelegram accessors.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxReqFtpConnect : ObxReqTelegram
    {
        private readonly byte[] _folderBrowsingUuid = {0xF9, 0xEC, 0x7B, 0xC4, 0x95, 0x3C, 0x11, 0xD2, 0x98, 0x4E, 0x52, 0x54, 0x00, 0xDC, 0x9E, 0x09};


        public ObxReqFtpConnect(ushort maxPaketLen)
        {
            Opcode = ObxOpcodeEnum.Connect;
            // Version Number of 1.0
            SetObxDataAt(0, (1 << 4) & 0xF0);
            // No Flags
            Flags = 0;
            //// use the max of the device as connect packet length
            MaxObexPacketLength = maxPaketLen;

            var hdrs = new List<ObexHeader>();
            var tar = new ObexHeader_Target {Data = _folderBrowsingUuid};
            hdrs.Add(tar);
            OptionalHeaders = hdrs;
        }

        /// <summary>
        /// Three header bytes plus four fixed payload bytes give 7, so the base constructor
        /// pre-sizes a 4-byte payload before any field is written.
        /// </summary>
        internal override int MinLength => HeaderLength + 4;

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

        public ushort MaxObexPacketLength
        {
            get { return GetObxDataUInt16At(2); }
            private set { SetObxDataAt(2, value); }
        }

        public List<ObexHeader> OptionalHeaders
        {
            // Parsed fresh from offset 4 on each read, so editing the returned list does not
            // change the telegram; a new list has to be assigned.
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(4)); }
            set
            {
                // The first pass sums header lengths to size the buffer once; the second copies
                // each header's Raw bytes back to back in list order.
                var index = 0;
                var arrdatalength = 0;
                foreach (var hdr in value)
                {
                    arrdatalength += hdr.Raw.Length;
                }
                var arrdata = new byte[arrdatalength];
                foreach (var hdr in value)
                {
                    var hdrdat = hdr.Raw;
                    System.Array.Copy(hdrdat, 0, arrdata, index, hdrdat.Length);
                    index += hdrdat.Length;
                }
                SetObxDataAt(4, arrdata);
            }
        }
    }
}
