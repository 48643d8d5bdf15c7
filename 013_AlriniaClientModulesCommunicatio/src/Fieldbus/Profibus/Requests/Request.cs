/*
 * Base for Profibus read and write requests. ProfibusCommunicationManager compares the slave id,
 * slot and index set here with a response's fields to pair the response with this request.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Requests;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Requests
{
   public abstract class Request : RequestBase, ICommunicationRequest
   {
      public byte SlaveId { get; }
      public byte Slot { get; }
      public byte Index { get; }
      public int Retry { get; set; }

      protected Request(byte slaveId, byte slot, byte index)
      {
         SlaveId = slaveId;
         Slot = slot;
         Index = index;
      }
   }
}
