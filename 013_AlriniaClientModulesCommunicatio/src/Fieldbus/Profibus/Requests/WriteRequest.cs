/*
 * A Profibus write request. SendFrame passes its Value bytes, with the slave id, slot and index,
 * to MSAC2WriteRequest.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Requests
{
   public class WriteRequest : Request
   {
      public byte[] Value { get; }
      public WriteRequest(byte slaveId, byte slot, byte index, byte[] value) : base(slaveId, slot,index)
      {
         Value = value;
      }
   }
}
