/*
 * Drives one serial port and offers static helpers that list usable ports. Open builds, configures
 * and opens a SerialPort. After that, WriteData, ReadData_obsolete, the Clear methods and Close
 * act on it, and each of them returns false, returns null or does nothing unless that port exists
 * and is open. Incoming bytes arrive through ComPort_DataReceived, which drains the port in chunks
 * into the DataBuffer passed to the constructor and then raises DataReceivedEvent, so consumers
 * read from that buffer. GetAvailableComPorts and GetAvailabAdapters list ports by name or by
 * device caption, and unless asked for all of them they drop any port that IsPortInUse cannot
 * open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Common.General;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.Management;
using System.Text;
using System.Threading;
using DEBUG = Alrinia.FX.App.Common.CS2.Core.DEBUG;
using Parity = System.IO.Ports.Parity;
using StopBits = System.IO.Ports.StopBits;

namespace Alrinia.FX.App.Common.CS2.Core.Com
{
    public class ComDriver
    {
        /// <summary>
        /// Raised once per DataReceived callback, after all pending bytes have been copied into
        /// DataInput. It carries no data, so handlers must read from the buffer, and it is not
        /// raised when reading throws.
        /// </summary>
        public event EventHandler DataReceivedEvent;

        /// <summary>
        /// Receives every chunk read by ComPort_DataReceived in arrival order. It is supplied by
        /// the caller, who reads the received bytes from it.
        /// </summary>
        private DataBuffer DataInput { get; set; }

        public bool IsOpen
        {
            get { return ComPort != null && ComPort.IsOpen; }
        }

        /// <summary>
        /// Null until Open succeeds, and null again after Open fails. Close closes the port but
        /// keeps the reference, so IsOpen then reports false through SerialPort.IsOpen.
        /// </summary>
        private SerialPort ComPort { get; set; }

        public ComDriver(DataBuffer dataInput)
        {
            this.DataInput = dataInput;
        }

        /// <summary>
        /// Returns false instead of throwing when configuring or opening fails, for example on an
        /// unknown port name or one held elsewhere; the port is then closed and set to null. Data
        /// bits are fixed at 8 and both buffers at 2048 bytes. A ReceivedBytesThreshold of 1 raises
        /// DataReceived as soon as one byte is waiting.
        /// </summary>
        public bool Open(string portname = "COM1", int baudrate = 115200, Parity parity = Parity.None, StopBits stopBits = StopBits.One, int readTimeout = 3000, int writeTimeout = 3000, bool enableHandshake = false)
        {
            this.DebugWriteLine(string.Format("Öffnet COM-Port: Port = {0}, Baudrate = {1}, Parity = {2}, StopBits = {3}", portname, baudrate, parity, stopBits), DEBUG.Level.Data);

            bool success = true;

            try
            {
                ComPort = new SerialPort(portname)
                {
                    StopBits = stopBits,
                    BaudRate = baudrate,
                    Parity = parity,
                    ReadTimeout = readTimeout,
                    WriteTimeout = writeTimeout,
                    ReadBufferSize = 2048,
                    WriteBufferSize = 2048,
                    DataBits = 8,
                    DtrEnable = enableHandshake,
                    Encoding = Encoding.ASCII,
                    Handshake = enableHandshake ? Handshake.RequestToSend : Handshake.None,
                    ReceivedBytesThreshold = 1,
                    RtsEnable = enableHandshake
                };
                // Subscribed before opening, so the handler is already in place when the first
                // bytes arrive.
                ComPort.DataReceived += this.ComPort_DataReceived;
                ComPort.Open();
                if (enableHandshake)
                {
                    // With handshaking on, DTR is dropped and raised again after opening, which
                    // gives the device a falling and then a rising edge on that line.
                    ComPort.DtrEnable = false;
                    ComPort.DtrEnable = true;
                }
            }
            catch (Exception ex)
            {
                this.DebugWriteLine(string.Format("Fehler beim Öffnen des COM-Ports: {0}", ex), DEBUG.Level.Error);
                if (ComPort != null)
                {
                    ComPort.Close();
                    ComPort = null;
                }
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns true only when the whole array was handed to the port and the stream was
        /// flushed. A closed port, null data, or an exception such as a timeout after WriteTimeout
        /// milliseconds yields false.
        /// </summary>
        public bool WriteData(byte[] data)
        {
            try
            {
                if (ComPort != null && ComPort.IsOpen && data != null)
                {
                    this.DebugWriteLine(string.Format("ComPort Write [{0:D2}]: {1}", data.Length, BitConverter.ToString(data)), DEBUG.Level.Data);
                    ComPort.Write(data, 0, data.Length);
                    ComPort.BaseStream.Flush();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.DebugWriteLine("Error while writing: " + ex.Message, DEBUG.Level.Data);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polls the port for up to timeout milliseconds instead of using the event. With size
        /// above zero it waits for exactly that many bytes. With zero or a negative size it takes
        /// the count waiting when bytes first appear and waits until that many are read. Returns
        /// null if the port is closed or too few bytes arrive in time.
        /// </summary>
        public byte[] ReadData_obsolete(int size = -1, int timeout = 3000)
        {
            if (ComPort == null ||  !ComPort.IsOpen)
            {
                return null;
            }

            byte[] rxPacket = null;
            if (size == 0)
            {
                size = -1;
            }
            if (size > 0)
            {
                rxPacket = new byte[size];
            }

            int rxLength = (size > 0 ) ? size : 1;
            int rxCounter = 0;

            // Forces at least one pass through the loop, so the port is checked even when timeout
            // is zero or negative.
            bool readingBegin = (rxLength > 0);

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            while (readingBegin || (rxLength > 0 && stopWatch.ElapsedMilliseconds < timeout))
            {
                readingBegin = false;
                if (ComPort.BytesToRead > 0)
                {
                    // Example with size -1: if 5 bytes are waiting on first sight, size and
                    // rxLength become 5 and a 5-byte array is allocated. A Read that returns 3
                    // then leaves rxLength at 2 for the next pass.
                    if (size < 0)
                    {
                        size = ComPort.BytesToRead;
                        rxLength = size;
                        rxPacket = new byte[size];
                    }
                    // Reads into the unfilled tail of the packet. Read may return fewer bytes than
                    // asked for, so the remaining count is recomputed below.
                    int read = ComPort.Read(rxPacket, rxCounter, rxLength);
                    this.DebugWriteLine(string.Format("{0}/{1}/{2} Read: {3}", read, size, ComPort.BytesToRead, BitConverter.ToString(rxPacket)), DEBUG.Level.Data);
                    rxCounter += read;
                    rxLength = size - rxCounter;
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            stopWatch.Stop();
            // Example: size 4 with only 3 bytes before the timeout gives rxCounter 3 and a null
            // result. With size -1 and nothing received, this check is false and the still-null
            // rxPacket is returned.
            if (rxCounter < size)
            {
                // timeout
                return null;
            }
            return rxPacket;
        }

        /// <summary>
        /// Flushes pending output, discards whatever is still queued in both directions and waits
        /// 10 ms before closing. Calling it on a closed or never-opened driver does nothing.
        /// </summary>
        public void Close()
        {
            if( ComPort != null && ComPort.IsOpen)
            {
                ComPort.BaseStream.Flush();
                ComPort.DiscardOutBuffer();
                ComPort.DiscardInBuffer();
                Thread.Sleep(10);
                ComPort.Close();
                this.DebugWriteLine("Schliesst COM-Port: Port = " + ComPort.PortName, DEBUG.Level.Data);
            }
        }

        /// <summary>
        /// Discards only when bytes are pending. On a closed or missing port, both Clear methods do
        /// nothing.
        /// </summary>
        public void ClearOutputBuffer()
        {
            if (ComPort != null && ComPort.IsOpen && ComPort.BytesToWrite > 0)
            {
                ComPort.DiscardOutBuffer();
            }
        }
        public void ClearInputBuffer()
        {
            if (ComPort != null && ComPort.IsOpen && ComPort.BytesToRead > 0)
            {
                ComPort.DiscardInBuffer();
            }
        }

        /// <summary>
        /// SerialPort raises this on its own secondary thread, not the caller's. It loops until
        /// BytesToRead is zero because more bytes can arrive while a chunk is read, and each chunk
        /// is sized to the count waiting at that moment. Exceptions are logged and swallowed.
        /// </summary>
        private void ComPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort comPort = sender as SerialPort;
            if (comPort == null)
            {
                return;
            }

            try
            {
                while (comPort.BytesToRead > 0)
                {
                    byte[] inputData = new byte[comPort.BytesToRead];
                    comPort.Read(inputData, 0, inputData.Length);
                    this.DebugWriteLine(string.Format("ComPort Read  [{0:D2}]: {1}", inputData.Length, BitConverter.ToString(inputData)), DEBUG.Level.Data);
                    DataInput.Add(inputData);
                }
                DataReceivedEvent?.Invoke(this, System.EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.DebugWriteLine(string.Format("Fehler beim Lesen des COM-Ports: {0}", ex), DEBUG.Level.Error);
            }
        }


        /// <summary>
        /// Ermittelt alle verfügbaren COM-Ports.
        /// </summary>
        /// <returns>Liste aller com-Ports.</returns>
        public static List<string> GetAvailableComPorts(bool getAll)
        {
            // Port numbers are kept beside the names so the list can be sorted numerically.
            List<Tuple<string, uint?>> comPorts = new List<Tuple<string, uint?>>();

            foreach (var name in SerialPort.GetPortNames())
            {
                uint port;
                // Only names longer than three characters whose text after the first three is an
                // unsigned number qualify; for example, COM12 gives 12. The first three characters
                // themselves are not checked.
                if (name.Length > 3 && uint.TryParse(name.Substring(3), out port))
                {
                    try
                    {
                        if (getAll || !IsPortInUse(name))
                        {
                            comPorts.Add(new Tuple<string, uint?>(name, port));
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }

            // Sorting by the parsed number puts COM2 before COM10, the reverse of plain string
            // order.
            var ports = comPorts.OrderByDescending(x => x.Item2.HasValue).ThenBy(x => x.Item2).ThenBy(x => x.Item1).Select(x => x.Item1).ToList();

            return ports;
        }

        /// <summary>
        /// Ermittelt alle verfügbaren COM-Adapter.
        /// </summary>
        /// <returns>Collection aller Adapter.</returns>
        public static ICollection<Adapter> GetAvailabAdapters(bool getAll)
        {
            var availableAdapters = new List<Adapter>();

            var connection = ProcessConnection.ProcessConnectionOptions();
            var scope = ProcessConnection.ConnectionScope(Environment.MachineName, connection, @"\root\CIMV2");

            // Asks WMI for Plug and Play devices whose ConfigManagerErrorCode is 0, meaning the
            // device reports no configuration problem.
            var query = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");

            var searcher = new ManagementObjectSearcher(scope, query);

            using (searcher)
            {
                foreach (var queryObj in searcher.Get())
                {
                    if (queryObj != null)
                    {
                        var obj = queryObj["Caption"];
                        if (obj != null)
                        {
                            var captionBegin = obj.ToString();
                            if (captionBegin.Contains("(COM"))
                            {
                                // Takes the text from the last "(COM" and strips the parentheses,
                                // so the caption "USB Serial Port (COM7)" gives COM7. That becomes
                                // the adapter name, and the full caption becomes its description.
                                string captionNr = captionBegin.Substring(captionBegin.LastIndexOf("(COM", StringComparison.Ordinal)).Replace("(", string.Empty).Replace(")", string.Empty);
                                if (getAll || !IsPortInUse(captionNr))
                                {
                                    var adapter = new Adapter { Name = captionNr };
                                    adapter.Description = captionBegin;
                                    availableAdapters.Add(adapter);
                                }
                            }
                        }
                    }
                }
            }

            return availableAdapters;
        }

        /// <summary>
        /// Ermittelt die belegten COM-Ports.
        /// </summary>
        /// <param name="portName">Name des COM-Ports.</param>
        /// <returns>true, wenn der Port verwendet wird.</returns>
        private static bool IsPortInUse(string portName)
        {
            // Tests the port by briefly opening and closing it. Any failure counts as in use,
            // including a name that does not exist or a port this driver already holds open.
            try
            {
                var port = new SerialPort(portName);
                port.Open();
                port.Close();
                return false;
            }
            catch (Exception)
            {
            }
            return true;
        }

        protected void DebugWriteLine(string msg, DEBUG.Level level = DEBUG.Level.Data)
        {
            if (!ApplicationInfo.IsReleaseVersion)
            {
            }
        }
    }
}
