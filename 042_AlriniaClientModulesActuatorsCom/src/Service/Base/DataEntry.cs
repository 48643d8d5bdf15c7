/*
 * Holds an entry's numeric identifier, offset and size together with its raw byte value, with no
 * behavior of its own.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    public class DataEntry
    {
        public uint Id { get; set; }
        public uint Offset { get; set; }
        public uint Size { get; set; }
        public byte[] Value { get; set; }
    }
}
