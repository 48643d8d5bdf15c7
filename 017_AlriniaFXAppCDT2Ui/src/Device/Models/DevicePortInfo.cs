/*
 * Describes one device I/O port: its number, port type and direction, and the ids of the
 * parameters that hold the port's value and its inverted value.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public class DevicePortInfo
    {
        public ushort Number { get; set; }
        public ParameterId ValueParameterId { get; set; }
        public ParameterId ValueParameterInvertedId { get; set; }

        public DevicePortType DevicePortType { get; set; }
        public DeviceIOType DeviceIoType { get; set; }
    }
}
