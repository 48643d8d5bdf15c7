using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects.Renlanix
{
    /// <summary>
    /// Adds a command-parameter write on top of plain read/write.
    /// </summary>
    public interface IDataObjectReadWriteServiceRenlanix : IDataObjectReadWriteService
    {
        /// <summary>
        /// Send request to module to send command parameter for the data object ID.
        /// </summary>
        /// <param name="ID">Data object on what last command will be send as parameter</param>
        /// <returns>Enums.CommunicationError</returns>
        Task<CommunicationError> WriteCommandParameterAsync(string ID);
    }
}
