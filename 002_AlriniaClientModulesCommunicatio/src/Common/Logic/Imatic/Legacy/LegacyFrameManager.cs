using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    /// <summary>
    /// The legacy link has no transport frame: requests go out as encoded and every received chunk
    /// is handed on whole; the protocol interpreter decides when a reply is complete.
    /// </summary>
    internal class LegacyFrameManager : IFrameManager
    {
        public byte[] Pack(byte[] data)
        {
            return data;
        }

        public List<byte[]> Unpack(byte[] data)
        {
            return new List<byte[]> { data };
        }
    }
}
