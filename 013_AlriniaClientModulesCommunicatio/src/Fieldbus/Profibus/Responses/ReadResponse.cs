/*
 * A Profibus read reply that carries Value bytes together with the matching slave id, slot and
 * index.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses
{
   public class ReadResponse : Response
   {
      public byte[] Value { get; }

      public ReadResponse(byte slaveId, byte slot, byte index, byte[] value) : base(slaveId, slot,index)
      {
         Value = value;
      }
   }
}
