namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request carrying one OBEX-FTP telegram to the device.
    /// </summary>
    public class RequestObexFtp : Request
    {
        /// <summary>
        /// The OBEX telegram.
        /// </summary>
        public byte[] Data { get; set; }

        public RequestObexFtp()
        {
        }

        public RequestObexFtp(byte[] data)
        {
            Data = data;
        }
    }
}
