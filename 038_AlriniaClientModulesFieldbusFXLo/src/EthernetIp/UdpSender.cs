/*
 * Sends cyclic EtherNet/IP output frames to a fixed endpoint in a background task, one frame per
 * send delay, between Start and Stop. InitSend builds the frame once in the constructor: a
 * sequenced address item with the originator connection id, a connected data item whose length
 * depends on the real-time format, and an optional 32-bit header. Each loop pass stamps a new
 * sequence number and, except in Heartbeat format, a 16-bit sequence count. It then copies the
 * payload set through SetPayloadData, sends the frame and publishes the send count. -1 is
 * published when sending ends, and exceptions not caused by Stop end the loop and are kept in
 * Exception.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    public class UdpSender
    {
        #region Felder
        private readonly object _lockBuffer = new object();
        private Task _task;
        /// <summary>
        /// Staging area that SetPayloadData fills and each frame copies from; it stays zero until
        /// data is set.
        /// </summary>
        private byte[] _payloadBytes = new byte[505];
        private uint _originatorConnectionId;
        private ushort _originatorLength;
        private int _sendDelay;
        private RealTimeFormat _realTimeFormat;
        /// <summary>
        /// Written into bytes 10–13 of every frame.
        /// </summary>
        private uint _sequenceNumber;
        /// <summary>
        /// Written into bytes 18–19 unless the format is Heartbeat.
        /// </summary>
        private uint _sequenceCount;
        /// <summary>
        /// Index in _sendData where the payload starts, set by InitSend.
        /// </summary>
        private ushort _dataOffset;
        private UdpClient _client;
        private IPEndPoint _remoteEndPoint;
        private byte[] _sendData;
        private Subject<int> _sendCounterSubject = new Subject<int>();
        private Action<int> _sendCounterObserver;
        private IDisposable _sendCounterDisposable;
        private int _sendCounter;
        #endregion Felder
        #region Eigenschaften
        public int Port { get; set; }
        public IPAddress IpAddress { get; set; }
        public string Address { get; set; }
        public IObservable<int> SendCounterObservable { get; }
        public Exception Exception { get; private set; }
        public bool HasError => Exception != null;
        public bool IsRunning { get; private set; }
        public bool IsStopped { get; private set; }
        #endregion Eigenschaften
        #region Konstruktor
        public UdpSender(int port, string address, uint originatorConnectionId, ushort originatorLength, int sendDelay, RealTimeFormat realTimeFormat, Action<int> observer = null)
        {
            Address = address;
            IpAddress = IPAddress.Parse(address);
            Port = port;
            _remoteEndPoint = new IPEndPoint(IpAddress, port);
            _originatorConnectionId = originatorConnectionId;
            _originatorLength = originatorLength;
            _sendDelay = sendDelay;
            _realTimeFormat = realTimeFormat;
            SendCounterObservable = _sendCounterSubject.AsObservable();
            _sendCounterObserver = observer;

            InitSend();
        }
        #endregion Konstruktor
        #region Methoden
        public bool Start()
        {
            // A stop was requested but the old task is still running; waiting for it lets a new
            // task start.
            if (IsRunning && IsStopped)
                _task?.Wait();
            if (IsRunning)
                return true;
            IsRunning = true;
            IsStopped = false;
            Exception = null;
            // Only the send counter restarts; sequence number and count continue from the previous
            // run, because only InitSend, called from the constructor, zeroes them.
            _sendCounter = 0;

            _task = Task.Run(async () =>
            {
                try
                {
                    Helper.DebugLine("UDP-Sender startet ...");
                    // An unbound client gets an ephemeral local port on its first send.
                    _client = new UdpClient();
                    // observer erzwingt ununterbrochen event-Aufrufe
                    if (_sendCounterObserver != null)
                        _sendCounterDisposable = _sendCounterSubject.Subscribe(_sendCounterObserver);
                    while (!IsStopped)
                    {
                        // CIP Sequence Count erhöhen
                        _sequenceNumber++;
                        // Written little-endian; unchecked uint arithmetic wraps it from
                        // uint.MaxValue to 0.
                        _sendData[10] = (byte)(_sequenceNumber);
                        _sendData[11] = (byte)(_sequenceNumber >> 8);
                        _sendData[12] = (byte)(_sequenceNumber >> 16);
                        _sendData[13] = (byte)(_sequenceNumber >> 24);
                        _sequenceCount++;
                        // In Heartbeat format the count still rises, but bytes 18–19 keep the
                        // value InitSend left.
                        if (_realTimeFormat != RealTimeFormat.Heartbeat)
                        {
                            // Only the low 16 bits are sent, so this field wraps every 65536
                            // frames.
                            _sendData[18] = (byte)(_sequenceCount);
                            _sendData[19] = (byte)(_sequenceCount >> 8);
                        }
                        // gewünschte Datenbytes im verfügbarem Puffer kopieren
                        // Anm.: immer nur einzelne Bytes kopieren, da Auftreten eines no available capacity exception
                        lock (_lockBuffer)
                        {
                            // Holding the lock for the whole copy keeps SetPayloadData from
                            // changing the payload halfway through a frame.
                            for (int i = 0; i < _originatorLength; i++)
                                _sendData[_dataOffset + i] = _payloadBytes[i];
                        }
                        // Sends the header plus _originatorLength payload bytes; the rest of the
                        // buffer is not transmitted.
                        await _client.SendAsync(_sendData, _originatorLength + _dataOffset, _remoteEndPoint);
                        _sendCounter++;
                        //// Timeout berücksichtigen
                        await Helper.WaitAsync(_sendDelay, () => IsStopped);
                        // Published after the delay, so subscribers learn of each frame one delay
                        // after it was sent.
                        _sendCounterSubject.OnNext(_sendCounter);
                    }
                }
                catch (Exception e)
                {
                    // Stop closes the socket, which can make SendAsync throw; with IsStopped set,
                    // that exception is not stored.
                    if (!IsStopped)
                    {
                        Exception = e;
                    }
                }
                finally
                {
                    if (!IsStopped)
                    {
                        // Stop has already called Reset, so it runs here only after an exception.
                        Reset();
                    }
                    Helper.DebugLine("UDP-Sender finished: " + (IsStopped ? "is stopped" : "") + (HasError ? "error: " + Exception?.Message : ""));
                    // Cleared last, so a Start waiting on this task then starts a new one.
                    IsRunning = false;
                }
            });
            return true;
        }

        public void Stop()
        {
            if (!IsRunning)
                return;
            // Set before Reset so an exception from the closed socket counts as a normal stop.
            IsStopped = true;
            Reset();
        }

        public void SetPayloadData(byte[] data, out int outputCounter)
        {
            // The number of frames sent so far, taken before the copy and set even when data is
            // null.
            outputCounter = _sendCounter;
            if (data == null)
                return;
            var count = _originatorLength;
            // At most _originatorLength bytes are copied; a shorter array overwrites only its own
            // length, and later bytes keep their earlier values.
            if (data.Length < count)
                count = (ushort)data.Length;
            lock (_lockBuffer)
            {
                Buffer.BlockCopy(data, 0, _payloadBytes, 0, count);
            }
        }

        private void Reset()
        {
            // -1 tells subscribers sending is ending; it is sent before the subscription made in
            // Start is disposed.
            _sendCounterSubject.OnNext(-1);
            _sendCounterDisposable?.Dispose();
            _sendCounterDisposable = null;
            _client?.Client?.Close();
        }

        private void InitSend()
        {
            _sequenceCount = 0;
            _sequenceNumber = 0;
            _sendCounter = 0;
            _sendData = new byte[0x234];
            // Item Count: 2
            _sendData[0] = 0x02;
            _sendData[1] = 0;
            // Sockaddr Info Originator -> Target
            _sendData[2] = 0x02;
            // 0x02, 0x80 is item type 0x8002 in little-endian order; bytes 4–5 give its length 8,
            // for the connection id plus the sequence number.
            _sendData[3] = 0x80;
            // ORIG to TARG Connection ID (4 Bytes) 
            _sendData[4] = 0x08;
            _sendData[5] = 0;
            _sendData[6] = (byte)(_originatorConnectionId);
            _sendData[7] = (byte)(_originatorConnectionId >> 8);
            _sendData[8] = (byte)(_originatorConnectionId >> 16);
            _sendData[9] = (byte)(_originatorConnectionId >> 24);
            // CIP Sequence Count (4 Bytes): unterschiedlich oder denselben Wert bei COnsumer-Producer moeglich
            // originator->target type
            _sendData[14] = 0xb1;
            // 0xB1, 0x00 is item type 0x00B1 in little-endian order, and its length follows in
            // bytes 16–17.
            _sendData[15] = 0;
            // Length of Packet
            // Originator-to-taget: Daten + Seq Count(4) + CIP Sequence Count(2)
            ushort len = 0;
            if (_realTimeFormat == RealTimeFormat.Header32Bit)
                len = 4;
            if (_realTimeFormat == RealTimeFormat.Heartbeat)
                len = 0;
            // Example: Header32Bit gives len 4, so the payload starts at 24; Heartbeat and any
            // other format give len 0 and offset 20.
            _dataOffset = (ushort)(len + 0x14);
            // Covers payload, the optional 32-bit header and the 2-byte sequence count. Example:
            // 32 payload bytes with Header32Bit give 38, and each frame sends 56 bytes.
            ushort count = (ushort)(_originatorLength + len + 0x02);
            _sendData[16] = (byte)(count);
            _sendData[17] = (byte)(count >> 8);
            if (_realTimeFormat == RealTimeFormat.Header32Bit)
            {
                // Written once here with value 1; the loop never changes bytes 20–23, so every
                // frame carries it.
                _sendData[20] = 0x01;
                _sendData[21] = 0;
                _sendData[22] = 0;
                _sendData[23] = 0;
            }
        }
        #endregion Methoden
    }
}
