/*
 * Wraps one discovered serial port for the selection grid and keeps the row's chosen baud rate in
 * sync with that port's connection agent, so the next connect uses the rate picked in the row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial
{
    public class SerialPortViewModel : DeviceViewModelBase<DeviceSerialPort>
    {
        /// <summary>
        /// Static choice list shown to the user; every value appears once, so SingleOrDefault below
        /// cannot find two matches.
        /// </summary>
        public static List<int> BaudRates { get; } = new() {
            9600, 
            19200, 
            28800, 
            38400, 
            57600, 
            76800, 
            115200
        };
        
        private readonly ConnectionAgentSerialPort _connectionAgent;
        
        [Reactive]
        public int SelectedBaudRate { get; set; }

        public SerialPortViewModel(
            DeviceSerialPort device,
            ConnectionAgentSerialPort connectionAgent)
            : base(device, connectionAgent)
        {
            _connectionAgent = connectionAgent;
            // An agent rate outside the list, such as 4800, gives 0; 57600 gives 57600.
            SelectedBaudRate = BaudRates.SingleOrDefault(x => x == _connectionAgent.BaudRate);
            // Attached after the initial assignment, so that first value is not written back to
            // the agent.
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedBaudRate))
            {
                // The [Reactive] setter raises PropertyChanged, so each new selection reaches the
                // agent here.
                _connectionAgent.BaudRate = SelectedBaudRate;
            }
        }
    }
}
