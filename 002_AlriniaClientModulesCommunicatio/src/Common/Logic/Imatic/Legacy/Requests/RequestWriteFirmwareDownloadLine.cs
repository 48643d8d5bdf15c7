/*
 * Request that sends one caller-built firmware line as given. Encode returns the same array it was
 * constructed with.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestWriteFirmwareDownloadLine : Request
    {
        private readonly byte[] _data;

        public RequestWriteFirmwareDownloadLine(byte[] data) : base(RequestType.WriteFirmwareDownloadLine)
        {
            _data = data;
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return _data;
        }
    }

}
