/*
 * A Profibus write reply that holds only the slave id, slot and index it inherits from Response.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses
{
   public class WriteResponse : Response
   {
      public WriteResponse(byte slaveId, byte slot, byte index) : base(slaveId,slot,index)
      {

      }
   }
}
