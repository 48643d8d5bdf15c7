using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus
{
    /// <summary>
    /// Profibus DP master driver: live list, acyclic class 2 (MSAC2) connections and their read
    /// and write services. Replies are fetched with GetConInd.
    /// </summary>
    public interface IProfibusWrapper
    {
        bool Initialize();

        /// <summary>
        /// Ident number per slave address; 0 where no slave answers.
        /// </summary>
        Task<ushort[]> GetLiveListAsync();

        /// <summary>
        /// Opens the acyclic connection; returns 0 on success, else the reason code.
        /// </summary>
        Task<byte> MSAC2Initiate(byte slaveId);

        /// <summary>
        /// Aborts the acyclic connection; returns 0 on success, else the reason code.
        /// </summary>
        Task<byte> MSAC2Abort(byte slaveId);

        void MSAC2ReadRequest(byte slaveId, byte slot, byte index, byte quantity);

        void MSAC2WriteRequest(byte slaveId, byte slot, byte index, byte[] value);

        /// <summary>
        /// Next confirmation or indication from the driver, null if none.
        /// </summary>
        Response GetConInd();

        Task DisposeAsync();
    }
}
