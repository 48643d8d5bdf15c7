/*
 * One data object entry from a list read: text identifier, numeric id, status and result bytes,
 * and value bytes.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    public class DataObjectItemRaw
    {
        public string Identifier { get; set; }
        public int Id { get; set; }
        public byte Status { get; set; }
        public byte Result { get; set; }
        public byte[] ValueArray { get; set; }
    }
}
