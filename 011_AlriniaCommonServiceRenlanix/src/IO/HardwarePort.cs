/*
 * The name and description of one hardware port.
 */
namespace Alrinia.Common.Service.Renlanix.IO
{
    public class HardwarePort
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
