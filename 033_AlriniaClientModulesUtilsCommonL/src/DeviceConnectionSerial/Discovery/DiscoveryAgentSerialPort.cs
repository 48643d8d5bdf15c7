using System;
using System.IO.Ports;
using System.Linq;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery
{
    /// <summary>
    /// Lists the serial ports of this computer. A search is one pass over the port names, so it
    /// ends by itself; each port is reported once per search.
    /// </summary>
    public class DiscoveryAgentSerialPort : IDiscoveryAgent<DeviceSerialPort>
    {
        private readonly BehaviorSubject<bool> _isDiscovering = new(false);
        private readonly Subject<double> _progress = new();
        private readonly Subject<DeviceSerialPort> _itemFound = new();
        private readonly Func<string[]> _getPortNames;
        private volatile bool _stopRequested;

        public DiscoveryAgentSerialPort()
            : this(SerialPort.GetPortNames)
        {
        }

        /// <param name="getPortNames">Source of the port names; the system's list by default.</param>
        public DiscoveryAgentSerialPort(Func<string[]> getPortNames)
        {
            _getPortNames = getPortNames ?? throw new ArgumentNullException(nameof(getPortNames));
        }

        public IObservable<bool> IsDiscoveringObs => _isDiscovering;

        public IObservable<double> ProgressObs => _progress;

        public IObservable<DeviceSerialPort> ItemFoundObs => _itemFound;

        public void StartDiscovery()
        {
            if (_isDiscovering.Value)
            {
                return;
            }

            _stopRequested = false;
            _isDiscovering.OnNext(true);
            try
            {
                var portNames = _getPortNames().Distinct().OrderBy(x => x).ToArray();
                for (var i = 0; i < portNames.Length && !_stopRequested; i++)
                {
                    _itemFound.OnNext(new DeviceSerialPort(portNames[i]) { DiscoveringStatus = EDiscoveringStatus.Found });
                    _progress.OnNext((i + 1) / (double)portNames.Length);
                }
            }
            finally
            {
                _isDiscovering.OnNext(false);
            }
        }

        public void StopDiscovery()
        {
            _stopRequested = true;
        }

        public void Dispose()
        {
            _stopRequested = true;
            _isDiscovering.Dispose();
            _progress.Dispose();
            _itemFound.Dispose();
        }
    }
}
