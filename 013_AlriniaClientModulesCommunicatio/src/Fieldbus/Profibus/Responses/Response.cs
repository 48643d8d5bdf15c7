/*
 * Base for Profibus replies. ProfibusCommunicationManager compares SlaveId, Slot and Index with a
 * request's fields to decide which request a reply completes or resets.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses
{
   public abstract class Response : ResponseBase
   {
      protected Response(byte slaveId, byte slot, byte index)
      {
         SlaveId = slaveId;
         Slot = slot;
         Index = index;
      }

      public byte SlaveId { get; }
      public byte Slot { get; }
      public byte Index { get; }
      public bool Error { get; }
   }
}
