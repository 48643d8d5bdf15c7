using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    /// <summary>
    /// Wraps protocol data into transport frames and takes complete frames out of received bytes.
    /// Unpack keeps incomplete bytes between calls.
    /// </summary>
    public interface IFrameManager
    {
        byte[] Pack(byte[] data);

        List<byte[]> Unpack(byte[] data);
    }
}
