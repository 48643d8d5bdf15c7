/*
 * Forwards per-id simulation switches and simulated values to the communication manager. It also
 * tracks global simulation state for three id types, which only successful
 * WriteGlobalSimulationAsync replies update.
 */
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects
{
    public class DataObjectSimulationServiceRenlanix : IDataObjectSimulationService
    {
        private readonly RenlanixCommunicationManager _communicationManager;

        /// <summary>
        /// True when any of the three flags set by WriteGlobalSimulationAsync is on.
        /// </summary>
        public bool IsAnyGlobalSimulationActive => IsGlobalParameterSimulationActive || IsGlobalProcDataSimulationActive || IsGlobalChannelSimulationActive;

        public bool IsGlobalParameterSimulationActive { get; private set; }
        public bool IsGlobalProcDataSimulationActive { get; private set; }
        public bool IsGlobalChannelSimulationActive { get; private set; }
  
        public DataObjectSimulationServiceRenlanix(RenlanixCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager;
        }

        public async Task<bool> EnableSimulationAsync(string id)
        {
            // A null reply makes the comparison false, so both a missing reply and an error reply
            // yield false.
            var res = await _communicationManager.WriteLocalSimulationAsync(new RequestLocalSimulation(id, true));
            return res?.HasError == false;
        }

        public async Task<bool> DisableSimulationAsync(string id)
        {
            var res = await _communicationManager.WriteLocalSimulationAsync(new RequestLocalSimulation(id, false));
            return res?.HasError == false;
        }

        public async Task<bool> SimulateValueAsync(string id, byte[] valueBytes, byte? status)
        {
            ResponseLocalSimulation response;

            // Without an explicit status, the request carries 0x80 as its status byte.
            if (status != null)
            {
                response = await _communicationManager.WriteLocalSimulationAsync(new RequestLocalSimulation(id, valueBytes, status.Value));
                
            }
            else
            {
                response = await _communicationManager.WriteLocalSimulationAsync(new RequestLocalSimulation(id, valueBytes, 0x80));
            }

            // This applies the same success rule as the enable and disable calls, with the null
            // check written out.
            return response != null && response.HasError == false;
        }

        public async Task<ResponseGlobalSimulation> WriteGlobalSimulationAsync(RequestGlobalSimulation request)
        {
            var response = await _communicationManager.WriteGlobalSimulationAsync(request);

            // Flags change only on a non-null, error-free reply, so they mirror state the device
            // accepted. An IdType other than "PRM", "PZD" or "CHN" leaves every flag as it was.
            if (response != null && response.HasError == false)
            {
                switch (request.IdType)
                {
                    case "PRM":
                        IsGlobalParameterSimulationActive = request.Enable;
                        break;
                    
                    case "PZD":
                        IsGlobalProcDataSimulationActive = request.Enable;
                        break;
                    
                    case "CHN":
                        IsGlobalChannelSimulationActive = request.Enable;
                        break;
                }

            }

            // The reply is returned as it is, null included, so callers can inspect errors
            // themselves.
            return response;
        }
    }
}
