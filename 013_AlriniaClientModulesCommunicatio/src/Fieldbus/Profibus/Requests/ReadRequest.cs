/*
 * A Profibus read request. SendFrame passes its Quantity, with the slave id, slot and index, to
 * MSAC2ReadRequest.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Requests
{
   public class ReadRequest : Request
   {
      public byte Quantity { get; }
      public ushort SubFunction { get; }
      public byte[] Data { get; }
      public ReadRequest(byte slaveId, byte slot,byte index, byte quantity) : base(slaveId,slot,index)
      {
         Quantity = quantity;
      }
   }
}
