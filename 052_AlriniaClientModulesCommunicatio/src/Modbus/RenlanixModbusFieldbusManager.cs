/*
 * Bridges a byte-stream fieldbus onto Modbus registers: each outgoing request is written as a
 * block of holding registers starting at 1500, and every successful write response triggers a
 * one-register read of holding register 1501 from the same slave. Read responses are then matched
 * to an open fieldbus connection by the slave id's decimal string, and their bytes are written
 * into that connection's input stream. Both subscriptions are set up once in the constructor, and
 * responses flagged as errors are only logged.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Modbus
{
    public abstract class RenlanixModbusFieldbusManager : ModbusFieldbusManager
    {
        private readonly ModbusCommunicationManager _communicationManager;

        /// <summary>
        /// The discovery range defaults to slave addresses 1 through 247 and is handed to the base
        /// class unchanged.
        /// </summary>
        public RenlanixModbusFieldbusManager(ModbusCommunicationManager communicationManager, byte discoveryStartAdr = 1, byte discoveryEndAdr = 247) :
            base(communicationManager, discoveryStartAdr, discoveryEndAdr)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));

            _communicationManager.ResponseReceived.Where(x => x is WriteResponse)
                                                  .Select(x => (WriteResponse)x)
                                                  .Subscribe(x =>
                                                  {
                                                      if (x.Error == true)
                                                      {
                                                          System.Diagnostics.Debug.WriteLine("Received Error on RenlanixModbusFieldbusManager (Write)");
                                                          return;
                                                      }

                                                      // Polls the slave that acknowledged the write; the
                                                      // answer arrives through the ReadResponse
                                                      // subscription below, not here.
                                                      _communicationManager.Send(new ReadRequest(x.SlaveId, FunctionCode.ReadHoldingRegisters, 1501, 1));
                                                  });

            _communicationManager.ResponseReceived.Where(x => x is ReadResponse)
                                                  .Select(x => (ReadResponse)x)
                                                  .Subscribe(x =>
                                                  {
                                                      if (x.Error == true)
                                                      {
                                                          System.Diagnostics.Debug.WriteLine("Received Error on RenlanixModbusFieldbusManager (Read)");
                                                          return;
                                                      }

                                                      // Connections are keyed by the slave id as text, so
                                                      // slave 5 must be registered under "5"; responses
                                                      // from unknown slaves are dropped without notice.
                                                      if (FieldbusConnections.TryGetValue(x.SlaveId.ToString(), out var connection) == false)
                                                          return;

                                                      connection.InputStream.Write(x.Value, 0, x.Value.Length);
                                                  });
        }

        protected override void SendRequest(byte[] request, string address)
        {
            // The address string must fit in a byte: "17" sends to slave 17, while "300" or "abc"
            // throws before anything is sent.
            if (byte.TryParse(address, out byte slaveAddress) == false)
            {
                throw new ArgumentException("addr couldn't be parsed as byte");
            }

            _communicationManager.Send(new WriteRequest(slaveAddress, FunctionCode.WriteMultipleRegisters, 1500, request));
        }
    }
}
