/*
 * Wraps a TcpClient as a lazily opened connection. Write, Read and WriteAndRead each call Open
 * first, which connects only when no client exists. When connecting fails they return quietly, or
 * return 0, and the reason is left in ErrorMessage. Close drops both the stream and the client, so
 * the next call reconnects.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    public class Tcp
    {
        #region Eigenschaften
        public string IpAddress { get; set; }
        public uint IpAddressValue { get; set; }
        public TcpClient Client { get; set; }
        public int Port { get; set; }
        public NetworkStream Stream { get; set; }
        /// <summary>
        /// Tracks only whether a client object exists, not whether the peer is still connected.
        /// </summary>
        public bool IsOpen => Client != null;
        public string ErrorMessage { get; set; }
        #endregion Eigenschaften
        #region Konstruktor
        public Tcp(string address, int port)
        {
            IpAddress = address;
            Port = port;
        }

        public Tcp(uint address, int port)
        {
            IpAddressValue = address;
            IpAddress = Helper.GetIpAddress(address);
            Port = port;
        }
        #endregion Konstruktor
        #region Methoden
        public bool Open(int timeout = 1000)
        {
            if (IsOpen)
                return true;
            try
            {
                Client = new TcpClient(IpAddress, Port);
                Stream = Client.GetStream();
                // The timeout sets only the read timeout. The connect made by the TcpClient
                // constructor is not bounded by it.
                Stream.ReadTimeout = timeout;
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                // Forcing the close resets Client and Stream to null, so IsOpen reports false
                // after a failed attempt.
                Close(true);
            }
            return IsOpen;
        }

        public void Close(bool force = false)
        {
            if (!IsOpen && !force)
                return;
            Stream?.Close();
            Stream = null;
            Client?.Close();
            Client = null;
        }

        public void Write(byte[] data, int offset, int count)
        {
            if (!Open(1000))
                return;
            Stream.Write(data, offset, count);
        }

        public int Read(byte[] data, int offset, int count)
        {
            if (!Open(1000))
                return 0;
            return Stream.Read(data, offset, count);
        }

        public int WriteAndRead(byte[] dataWrite, out byte[] dataRead, int countRead)
        {
            // dataRead is allocated before the open check, so on failure the caller gets a zeroed
            // array of countRead bytes and a return of 0.
            dataRead = new byte[countRead];
            if (!Open(1000))
                return 0;

            Write(dataWrite, 0, dataWrite.Length);
            // A single Read can return fewer than countRead bytes. The return value is the count
            // actually read.
            return Read(dataRead, 0, countRead);
        }

        public bool Ping(string ipAddress, int port)
        {
            // Uses its own client and leaves Client and Stream untouched.
            var client = new TcpClient();
            try
            {
                client.Connect(ipAddress, port);
                client.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Methoden
    }
}
