using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus
{
    /// <summary>
    /// Finds Modbus slaves by asking each address of the discovery range for one holding register;
    /// every slave that answers (also with an exception reply) is reported as a device whose
    /// address is its slave id in decimal text. Subclasses send the queued connection bytes.
    /// </summary>
    public abstract class ModbusFieldbusManager : FieldbusManager<Device>
    {
        private readonly ModbusCommunicationManager _commManager;
        private readonly byte _discoveryStartAdr;
        private readonly byte _discoveryEndAdr;

        protected ModbusFieldbusManager(ModbusCommunicationManager commManager, byte discoveryStartAdr = 1, byte discoveryEndAdr = 247)
        {
            _commManager = commManager ?? throw new ArgumentNullException(nameof(commManager));
            _discoveryStartAdr = discoveryStartAdr;
            _discoveryEndAdr = discoveryEndAdr;
        }

        protected override ConnectionType ConnectionType => ConnectionType.ModbusCom;

        protected override async Task DoDiscovery()
        {
            _progress.GetSubject(nameof(DoDiscovery)).OnNext(0);
            int total = Math.Max(1, _discoveryEndAdr - _discoveryStartAdr + 1);
            for (int adr = _discoveryStartAdr; adr <= _discoveryEndAdr; adr++)
            {
                if (_cancelationTokenSrc?.IsCancellationRequested == true)
                {
                    break;
                }

                var response = await _commManager.SendAsync(new ReadRequest((byte)adr, FunctionCode.ReadHoldingRegisters, 0, 1));
                if (response != null)
                {
                    _deviceFound.OnNext(new Device($"Modbus slave {adr}", $"{adr}"));
                }

                _progress.GetSubject(nameof(DoDiscovery)).OnNext((double)(adr - _discoveryStartAdr + 1) / total);
            }

            _progress.GetSubject(nameof(DoDiscovery)).OnNext(1);
            _isDiscovering.GetSubject(nameof(DoDiscovery)).OnNext(false);
        }
    }
}
