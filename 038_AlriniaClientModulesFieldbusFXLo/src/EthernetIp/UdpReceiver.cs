/*
 * Listens for cyclic EtherNet/IP data on a local UDP port in a background task, between Start and
 * Stop. Only datagrams longer than the 20-byte header and carrying the expected connection id are
 * kept, each replacing the previous one while a counter goes up. The count is pushed through an
 * observable, with -1 when the listener ends. It can also be polled together with the raw datagram
 * or with the payload cut to a fixed length. Errors other than those caused by Stop end the loop
 * and are kept in Exception.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    public class UdpReceiver
    {
        #region Felder
        /// <summary>
        /// Guards _receiveBuffer and _receiveCounter, which the listener task writes and the Get
        /// methods read.
        /// </summary>
        private readonly object _lockBuffer = new object();
        private Task _task;
        private UdpClient _client;
        private IPEndPoint _remoteEndPoint;
        /// <summary>
        /// Holds only the latest matching datagram; older ones are replaced, not queued.
        /// </summary>
        private byte[] _receiveBuffer;
        private Subject<int> _receiveCounterSubject = new Subject<int>();
        private Action<int> _receiveCounterObserver;
        private IDisposable _receiveCounterDisposable;
        private int _receiveCounter;
        private readonly uint _targetConnectionId;
        private readonly int _maxPayloadLength;
        private readonly int _headerOffset;
        /// <summary>
        /// Matches the 0x14 data offset UdpSender uses when no 32-bit header is present.
        /// </summary>
        private const int CIP_HEADER_COUNT = 20;
        #endregion Felder
        #region Eigenschaften
        public int Port { get; set; }
        public IPAddress IpAddress { get; set; }
        public string Address { get; set; }
        public IObservable<int> ReceiveCounterObservable { get; }
        public Exception Exception { get; private set; }
        public bool HasError => Exception != null;
        public bool IsRunning { get; private set; }
        public bool IsStopped { get; private set; }
        #endregion Eigenschaften
        #region Konstruktor
        public UdpReceiver(int port, string address = null, uint targetConnectionId = 0, int headerOffset = 0, int maxPayloadLength = 0, Action<int> observer = null)
        {
            Address = address;
            IpAddress = string.IsNullOrEmpty(address) ? IPAddress.Any : IPAddress.Parse(address);
            Port = port;
            // Receive overwrites this with each sender's endpoint; the socket in Start binds to
            // Port on all local addresses, so this address does not limit what is received.
            _remoteEndPoint = new IPEndPoint(IpAddress, port);
            _targetConnectionId = targetConnectionId;
            _headerOffset = headerOffset;
            // With 0, GetPayloadBytes returns an empty array.
            _maxPayloadLength = maxPayloadLength;
            ReceiveCounterObservable = _receiveCounterSubject.AsObservable();
            _receiveCounterObserver = observer;
        }
        #endregion Konstruktor
        #region Methoden
        public bool Start(int timeout = 500)
        {
            // A stop was requested but the old task has not finished; waiting for it lets a fresh
            // task start instead of returning early below.
            if (IsRunning && IsStopped)
                _task?.Wait();
            if (IsRunning)
                return true;
            IsRunning = true;
            IsStopped = false;
            Exception = null;

            lock (_lockBuffer)
            {
                _receiveCounter = 0;
                _receiveBuffer = null;
            }

            _task = Task.Run(() =>
            {
                try
                {
                    Helper.DebugLine("UDP-Listener startet ...");
                    // Created inside the task, so a failure such as the port being in use is
                    // caught and stored in Exception, while Start has already returned true.
                    _client = new UdpClient(Port);
                    // Receive throws once timeout ms pass with no datagram, which ends the loop;
                    // since the listener was not stopped, this is stored as an error and Reset
                    // runs. Example: with the default 500, half a second of silence stops the
                    // listener.
                    _client.Client.ReceiveTimeout = timeout;
                    // observer erzwingt ununterbrochen ReveiveCounter-Events
                    if(_receiveCounterObserver != null)
                        _receiveCounterDisposable = ReceiveCounterObservable.Subscribe(_receiveCounterObserver);
                    // A datagram is kept only if it is over 20 bytes and the value Helper.GetUint
                    // reads at offset 6 equals _targetConnectionId; offset 6 is where UdpSender
                    // writes its connection id.
                    while (!IsStopped)
                    {
                        // Daten empfangen (IP und Port des Clients)
                        var buffer = _client.Receive(ref _remoteEndPoint);
                        // ggfs. prüfen, ob für diesen Reveiver
                        if (buffer.Length > CIP_HEADER_COUNT && Helper.GetUint(buffer, 6) == _targetConnectionId)
                        {
                            lock (_lockBuffer)
                            {
                                _receiveBuffer = buffer;
                                _receiveCounter++;
                            }
                            // Subscribers get the new count on the listener task, outside the
                            // lock.
                            _receiveCounterSubject.OnNext(_receiveCounter);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Stop closes the socket, which makes a blocked Receive throw; with IsStopped
                    // set, that exception is expected and not stored.
                    if (!IsStopped)
                    {
                        Exception = e;
                    }
                }
                finally
                {
                    // Stop has already called Reset, so it runs here only when the loop ended by
                    // an exception.
                    if (!IsStopped)
                    {
                        Reset();
                    }
                    Helper.DebugLine("UDP-Listener finished: " + (IsStopped ? "is stopped" : "") + (HasError ? "error: " + Exception?.Message : ""));
                    // Cleared last, so a Start waiting on this task then finds IsRunning false and
                    // starts a new one.
                    IsRunning = false;
                }
            });
            return true;
        }

        public void Stop()
        {
            if (!IsRunning)
                return;
            // Set before Reset so the exception raised by closing the socket counts as a normal
            // stop.
            IsStopped = true;
            Reset();
        }

        public byte[] GetReceivedData(out int counter)
        {
            // Returns the stored array itself, or null before the first match; comparing counter
            // with the previous call tells whether new data arrived.
            lock (_lockBuffer)
            {
                counter = _receiveCounter;
                return _receiveBuffer;
            }
        }

        public byte[] GetPayloadBytes(out int counter)
        {
            // Rahmendaten abnehmen
            lock (_lockBuffer)
            {
                // The result always has _maxPayloadLength bytes, and any part not filled from the
                // datagram stays zero.
                var payload = new byte[_maxPayloadLength];
                if (_receiveBuffer != null)
                {
                    // Example: a 60-byte datagram with header offset 4 and maximum 32 gives 36,
                    // cut to 32 and copied from byte 24.
                    var count = _receiveBuffer.Length - CIP_HEADER_COUNT - _headerOffset;
                    if (count > 0 && _maxPayloadLength > 0)
                    {
                        if (count > _maxPayloadLength)
                            count = _maxPayloadLength;
                        Buffer.BlockCopy(_receiveBuffer, CIP_HEADER_COUNT + _headerOffset, payload, 0, count);
                    }
                }

                counter = _receiveCounter;
                return payload;
            }
        }

        private void Reset()
        {
            // -1 tells subscribers the listener is ending; it is sent before the subscription made
            // in Start is disposed.
            _receiveCounterSubject.OnNext(-1);
            _receiveCounterDisposable?.Dispose();
            _receiveCounterDisposable = null;
            // Closing the socket releases a Receive blocked on the listener task.
            _client?.Client?.Close();
        }
        #endregion Methoden
    }
}
