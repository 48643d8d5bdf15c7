/*
 * Plain holder that pairs a target address with raw request bytes.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus
{
    public class FieldbusRequest
    {
        public string Address { get; set; }

        public byte[] Data { get; set; }
    }
}
