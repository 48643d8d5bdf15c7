using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    /// <summary>
    /// SetPath request: one flags byte, one constants byte, then headers.
    /// </summary>
    internal class ObxReqFtpSetPath : ObxReqTelegram
    {
        internal enum SetPathFlag
        {
            //  bit 0: “0” reserved, “1” Backup one level
            // (i.e. ignore name). After setting the path,
            // the Name header may optionally specify the
            // name of the folder to navigate to from the new
            // path.
            Backup = 1,

            //  bit 1: “0” reserved, “1” don’t create folder
            // if it does not exist (returns an error of
            // “the system cannot find the path specified”)
            NoCreate = 2
        }

        /// <summary>
        /// By default a missing folder is not created, and the request navigates down rather than
        /// up.
        /// </summary>
        public ObxReqFtpSetPath()
        {
            Opcode = ObxOpcodeEnum.SetPath;
            Flags = SetPathFlag.NoCreate;
            Constants = 0x00;// This must be set to binary 00000000
        }

        /// <summary>
        /// Three header bytes plus the flags and constants bytes.
        /// </summary>
        internal override int MinLength => HeaderLength + 2;

        public SetPathFlag Flags
        {
            get { return (SetPathFlag) GetObxDataByteAt(0); }
            internal set { SetObxDataAt(0, (byte) value); }
        }

        public byte Constants
        {
            get { return GetObxDataByteAt(1); }
            private set { SetObxDataAt(1, value); }
        }

        public List<ObexHeader> OptionalHeaders
        {
            // Headers start at offset 2, after flags and constants.
            get { return ObexHeader.ParseToList(GetObxDataByteArrayAt(2)); }
            set
            {
                var index = 0;
                var arrdatalength =0;
                foreach (var hdr in value)
                {
                    arrdatalength += hdr.Raw.Length;
                }
                var arrdata = new byte[arrdatalength];
                foreach (var hdr in value)
                {
                    var hdrdat = hdr.Raw;
                    System.Array.Copy(hdrdat,0,arrdata,index,hdrdat.Length);
                    index+= hdrdat.Length;
                }
                SetObxDataAt(2, arrdata);
            }
        }
    }
}
