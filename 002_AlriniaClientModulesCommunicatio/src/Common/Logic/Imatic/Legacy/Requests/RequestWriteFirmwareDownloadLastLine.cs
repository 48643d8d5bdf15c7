/*
 * Request that sends caller-built bytes unchanged as the last line of a firmware download. Encode
 * returns the stored array itself and ignores mode.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestWriteFirmwareDownloadLastLine : Request
    {
        private readonly byte[] _data;

        public RequestWriteFirmwareDownloadLastLine(byte[] data) : base(RequestType.WriteFirmwareDownloadLastLine)
        {
            _data = data;
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return _data;
        }
    }

}
