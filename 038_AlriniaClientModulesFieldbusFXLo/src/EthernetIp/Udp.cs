using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// UDP helper for request/response exchanges. Received packets are queued in arrival order and
    /// taken out one at a time with GetReceivedData.
    /// </summary>
    public class Udp
    {
        #region Felder
        private class UdpState
        {
            public UdpClient Client;
            public IPEndPoint EndPoint;

            public UdpState(UdpClient client, IPEndPoint endPoint)
            {
                Client = client;
                EndPoint = endPoint;
            }
        }
        private readonly Queue<byte[]> _receiveBufferQueue = new Queue<byte[]>();
        private readonly object _lockBuffer = new object();
        #endregion Felder
        #region Eigenschaften
        public UdpClient Client { get; set; }
        public IPEndPoint EndPoint;
        public string Address { get; set; }
        public int Port { get; set; }
        public bool IsClosed { get; set; } = true;

        public byte[] SendData { get; set; }
        public Action<Udp> ReceiveCallback { get; set; }
        public Task<bool> ReceiveTask { get; set; }
        public int ReceivedDataCount => _receiveBufferQueue.Count;
        public bool IsReceivedDataAvailable => ReceivedDataCount > 0;
        #endregion Eigenschaften
        #region Konstruktor
        public Udp(string address, int port)
        {
            Address = address;
            Port = port;
            // IPAddress.Parse accepts only a literal IP address, not a host name.
            EndPoint = new IPEndPoint(IPAddress.Parse(address), port);
            Client = new UdpClient();
        }

        /// <summary>
        /// Binds the client to the given local endpoint so it can receive. A non-zero
        /// multicastAddress joins that group, interpreted the way IPAddress(long) reads it.
        /// </summary>
        public Udp(IPAddress ipAddress, int port, uint multicastAddress = 0)
        {
            // falls wir mehrere Geräte an unserem Server betreiben
            EndPoint = new IPEndPoint(ipAddress, port);
            // Address here holds "ip:port" rather than a bare IP address.
            Address = EndPoint.ToString();
            Port = port;
            Client = new UdpClient(EndPoint);
            if (multicastAddress != 0)
            {
                var ipa = new IPAddress(multicastAddress);
                Client.JoinMulticastGroup(ipa);
            }
        }
        #endregion Konstruktor
        #region Methoden
        /// <summary>
        /// UDP Datenpaket senden
        /// ReceiveCallback muss vorher mittels StartReceive angegeben worden sein!
        /// </summary>
        public int Send(byte[] data, int bytes = 0)
        {
            // InitSend clears the receive queue, so packets queued before this send are dropped.
            InitSend(data, bytes);
            return Client.Send(SendData, SendData.Length, EndPoint);
        }

        /// <summary>
        /// Starte Datenempfang, der Callback wird bei jedem empfangenem Datenpaket aufgerufen.
        /// </summary>
        public bool StartReceive(Action<Udp> callBack)
        {
            ReceiveCallback = callBack;
            IsClosed = false;
            lock (_lockBuffer)
            {
                _receiveBufferQueue.Clear();
            }

            // A client from the address/port constructor is bound only by its first Send; bind it
            // to any local port now, as that Send would, so that it can receive before sending.
            if (!Client.Client.IsBound)
                Client.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
            Client.BeginReceive(ReceiveCallbackIntern, null);
            return true;
        }

        private static bool _udpIsRunning;
        /// <summary>
        /// Static debug listener on port 2222 that only logs what arrives. _udpIsRunning lets only
        /// one instance run, and passing false asks the loop to end at its next check between
        /// receives.
        /// </summary>
        public static void UdpReceive(bool isRun)
        {
            if (!isRun)
            {
                _udpIsRunning = false;
                return;
            }
            if (_udpIsRunning)
                return;
            _udpIsRunning = true;

            // Port, auf dem der Server hört
            int listenPort = 2222;

            // UDP-Client starten
            UdpClient udpClient = new UdpClient(listenPort);

            // Starten Sie eine Task, die parallel läuft
            var task = Task.Run(() =>
            {
                try
                {
                    Helper.DebugLine("UDP: Warte auf Daten...");
                    // Server läuft indefinitely, bis er gestoppt wird
                    udpClient.Client.ReceiveTimeout = 500;
                    var remoteEndPoint = new IPEndPoint(IPAddress.Any, listenPort);
                    while (_udpIsRunning)
                    {
                        // Daten empfangen (IP und Port des Clients)
                        var data = udpClient.Receive(ref remoteEndPoint);

                        Helper.DebugLine($"UDP: Empfangen von {remoteEndPoint}: {Helper.GetString(data)}");
                    }
                }
                catch (Exception e)
                {
                    Helper.DebugLine("UDP: error = " + e);
                }
                finally
                {
                    udpClient.Close();
                    Helper.DebugLine("UDP: Empfang beendet!");
                }
            });
        }
        /// <summary>
        /// Datenempfang einschalten und max. Timeout-Millisekunden warten.
        /// </summary>
        public async Task<bool> ReceiveAsync(int timeout = 200, int count = 1)
        {
            // An unbound socket cannot receive. A client from the string constructor becomes bound
            // only after a Send or StartReceive.
            if (!Client.Client.IsBound)
                return false;

            Helper.DebugLine("ReceiveAsync Begin (" + Address + ")");
            Client.BeginReceive(ReceiveCallbackIntern, null);

            // Timeout angeben
            await Helper.WaitAsync(timeout, () => (count > 0 && ReceivedDataCount >= count) || IsClosed);
            // The wait ends when count packets have arrived, when Close is called, or when the
            // timeout expires; a count of 0 or less waits the full timeout. The socket is closed
            // either way, so each instance supports one ReceiveAsync.
            Helper.DebugLine("ReceiveAsync Close (" + Address + ")");
            Close();
            return IsReceivedDataAvailable;
        }

        public void Close()
        {
            if (IsClosed)
                return;
            IsClosed = true;
            Client.Client?.Close();
        }

        public byte[] GetReceivedData()
        {
            lock (_lockBuffer)
            {
                if (_receiveBufferQueue.Count > 0)
                {
                    return (_receiveBufferQueue.Dequeue());
                }

                return null;
            }
        }

        /// <summary>
        /// Daten senden und auf Antwort warten.
        /// </summary>
        public static async Task<Udp> SendAndReceive(string address, int port, byte[] sendData, int bytes = 0, int timeout = 200, int count = 1)
        {
            var udp = new Udp(address, port);
            udp.Send(sendData, bytes);
            await udp.ReceiveAsync(timeout, count);
            return udp;
        }

        private void InitSend(byte[] data, int bytes = 0)
        {
            IsClosed = false;
            lock (_lockBuffer)
            {
                _receiveBufferQueue.Clear();
            }

            // A byte count outside 1..data.Length means the whole array is sent. For example,
            // bytes = 0 with a 10-byte array sends all 10 bytes.
            if (bytes <= 0 || bytes > data.Length)
                bytes = data.Length;

            if (bytes == data.Length)
            {
                SendData = data; // do not copy! just transmit given data
            }
            else
            {
                SendData = new byte[bytes];
                Array.Copy(data, SendData, bytes);
            }
        }

        private void AddReceivedData(byte[] data)
        {
            var count = 0;
            lock (_lockBuffer)
            {
                count = _receiveBufferQueue.Count;
                _receiveBufferQueue.Enqueue(data);
            }

            // The callback fires only when the queue goes from empty to non-empty. The consumer
            // must therefore drain every queued packet on each callback.
            if (count == 0)
            {
                // Task.Run runs the callback on the thread pool, so the receive chain is not
                // held up by it.
                Task.Run(() => ReceiveCallback?.Invoke(this));
            }
        }

        private void ReceiveCallbackIntern(IAsyncResult ar)
        {
            Helper.DebugLine($"** Received ({Address}) - closed = {IsClosed} **");
            // After Close, the receive is not completed and no new receive is started, which ends
            // the chain.
            if (Client.Client == null || IsClosed)
                return;

            // A Close between the check above and these calls, or a socket error such as an
            // unreachable port, ends the chain the same way.
            try
            {
                // Get the data and attach it to the response items
                var d = Client.EndReceive(ar, ref EndPoint);
                // The packet is queued before the next BeginReceive, so packets keep their arrival
                // order.
                AddReceivedData(d);

                // Wait for next packet
                Client.BeginReceive(ReceiveCallbackIntern, null);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }
        #endregion Methoden
    }
}
