/*
 * Pass-through request like the other firmware line requests, tagged
 * WriteFirmwareDownloadLastLine1Ack. Encode returns the caller's array as is.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestWriteFirmwareDownloadLastLine1Ack : Request
    {
        private readonly byte[] _data;

        public RequestWriteFirmwareDownloadLastLine1Ack(byte[] data) : base(RequestType.WriteFirmwareDownloadLastLine1Ack)
        {
            _data = data;
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return _data;
        }
    }

}
