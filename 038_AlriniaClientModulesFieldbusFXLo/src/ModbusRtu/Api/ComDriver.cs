/*
 * Wraps one serial port for Modbus RTU traffic and logs each open, close, transmit and error. Open
 * creates and opens the port with 8 data bits and 2048-byte buffers and hooks its data-received
 * handler, and Close unhooks that handler, then flushes and discards the buffers before closing.
 * Incoming bytes are not delivered to the caller: the constructor's callback is invoked, and the
 * caller then pulls bytes with GetData, bounded by BytesToRead. Open and WriteData log failures
 * and return false instead of throwing. FindComPorts is static and lists serial devices through
 * WMI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api
{
	public class ComDriver
	{
		public bool IsDataAvailable
		{
			get
			{
				return BytesToRead > 0;
			}
		}

		public int BytesToRead
		{
			get
			{
				return GetBytesToRead();
			}
		}

		public bool IsOpen
		{
			get
			{
				return ComPort != null && ComPort.IsOpen;
			}
		}

		private System.IO.Ports.SerialPort ComPort { get; set; }

		private System.Action OnDataReceived { get; set; }

		private object _lockReceived = new object();

		private object _logObj;

		private long _dataCount;

		private int _dataReceivedCount;

		public event System.EventHandler DataReceivedEvent;

		public ComDriver(object logObject, System.Action onDataReceived)
		{
			_logObj = logObject;
			OnDataReceived = onDataReceived;
		}

		public bool Open(string portname = "COM1", int baudrate = 115200, System.IO.Ports.Parity parity = System.IO.Ports.Parity.Even, System.IO.Ports.StopBits stopBits = StopBits.One, int readTimeout = 3000, int writeTimeout = 3000, bool enableHandshake = false)
		{
			Logger.WriteInfo(_logObj, string.Format("Öffnet COM-Port: Port = {0}, Baudrate = {1}, Parity = {2}, StopBits = {3}", portname, baudrate, parity, stopBits));
			bool opened = true;
			try
			{
				ComPort = new System.IO.Ports.SerialPort(portname)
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
					Encoding = System.Text.Encoding.ASCII,
					Handshake = (enableHandshake ? System.IO.Ports.Handshake.RequestToSend : System.IO.Ports.Handshake.None),
					ReceivedBytesThreshold = 1,
					RtsEnable = enableHandshake
				};
				ComPort.DataReceived -= ComPort_DataReceived;
				ComPort.DataReceived += ComPort_DataReceived;
				ComPort.Open();
				// Reset on each open; it counts bytes taken by GetData and appears only in
				// GetBytesToRead's exception message.
				_dataCount = 0L;
				// With handshaking on, DTR is driven low and then high again right after opening.
				if (enableHandshake)
				{
					ComPort.DtrEnable = false;
					ComPort.DtrEnable = true;
				}
			}
			catch (System.Exception ex)
			{
				Logger.WriteError(_logObj, ErrorId.CreateConnectionFailed, string.Format("Error while opening COM-Port: {0}", ex));
				// A port that was created but failed to open is closed and cleared, so IsOpen
				// reports false and later calls see no port.
				if (ComPort != null)
				{
					ComPort.Close();
					ComPort = null;
				}
				opened = false;
			}
			return opened;
		}

		public bool WriteData(byte[] data)
		{
			try
			{
				// A closed port or null data returns false without logging.
				if (ComPort == null || !ComPort.IsOpen || data == null)
				{
					return false;
				}
				Logger.WriteInfo(_logObj, string.Format("=> Tx [{0:D2}]: {1}", data.Length, BitConverter.ToString(data)));
				ComPort.Write(data, 0, data.Length);
				ComPort.BaseStream.Flush();
			}
			catch (System.Exception ex)
			{
				Logger.WriteError(_logObj, ErrorId.CreateConnectionFailed, "Error while writing: " + ex.Message);
				return false;
			}
			return true;
		}

		public void Close()
		{
			try
			{
				if (ComPort == null || !ComPort.IsOpen)
				{
					return;
				}
				// The name is read on its own so that a failure here does not stop the close; the
				// log then shows "?".
				string portName = "?";
				try
				{
					portName = ComPort.PortName;
				}
				catch
				{
				}
				try
				{
					// Unhooking first keeps callbacks from firing while the buffers are flushed
					// and discarded.
					ComPort.DataReceived -= ComPort_DataReceived;
					ComPort.BaseStream.Flush();
					ClearInputBuffer();
					ClearOutputBuffer();
					Thread.Sleep(10);
				}
				catch (System.Exception ex)
				{
					Logger.WriteInfo(_logObj, "Problem while closing COM-Port: " + ex.Message);
				}
				try
				{
					ComPort.Close();
				}
				catch
				{
				}
				Logger.WriteInfo(_logObj, "Schliesst COM-Port: Port = " + portName);
			}
			catch (System.Exception ex)
			{
				Logger.WriteInfo(_logObj, "Unexpected error while closing COM-Port: " + ex.Message);
			}
		}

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
		/// Returns min(length, available) bytes: with 10 bytes waiting and length 4, it reads 4 and
		/// leaves 6. When nothing is waiting or the port is closed, it returns an empty array
		/// without touching the port.
		/// </summary>
		public byte[] GetData(int length)
		{
			int count = BytesToRead;
			if (count > length)
			{
				count = length;
			}
			byte[] data = new byte[count];
			if (count > 0)
			{
				ComPort.Read(data, 0, count);
				_dataCount += count;
			}
			return data;
		}

		/// <summary>
		/// Coalesces bursts of events into callback runs. The first event raises the counter from 0
		/// to 1 and runs the loop on its own thread, and later events only increment the counter
		/// and return. After each callback, a counter still above zero is reset to 1, so one more
		/// run covers every event that arrived meanwhile. For example, two events during a callback
		/// raise it to 3; the decrement gives 2, reset to 1, one more run follows, then 0 ends the
		/// loop.
		/// </summary>
		private void ComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			if (!(sender is System.IO.Ports.SerialPort))
			{
				return;
			}
			lock (_lockReceived)
			{
				if (_dataReceivedCount++ > 0)
				{
					return;
				}
			}
			while (_dataReceivedCount > 0)
			{
				System.Action onDataReceived = OnDataReceived;
				if (onDataReceived != null)
				{
					onDataReceived();
				}
				lock (_lockReceived)
				{
					if (--_dataReceivedCount > 0)
					{
						_dataReceivedCount = 1;
					}
				}
			}
		}

		/// <summary>
		/// Keeps error-free devices whose caption contains "(COM" and, if a filter is given, the
		/// filter text. The key is the text from the last "(COM" without parentheses, so "USB
		/// Serial Port (COM3)" gives "COM3", and the value is the caption. The first caption for
		/// each key wins.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, string> FindComPorts(string portFilter = null)
		{
			System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
			System.Management.ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();
			System.Management.ManagementScope managementScope = ProcessConnection.ConnectionScope(System.Environment.MachineName, options, "\\root\\CIMV2");
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
			System.Management.ManagementObjectSearcher managementObjectSearcher = new System.Management.ManagementObjectSearcher(managementScope, objectQuery);
			using (managementObjectSearcher)
			{
				foreach (System.Management.ManagementObject managementObject in managementObjectSearcher.Get())
				{
					if (managementObject != null)
					{
						object obj = managementObject["Caption"];
						if (obj != null)
						{
							string caption = obj.ToString();
							if (caption.Contains("(COM"))
							{
								if (!string.IsNullOrEmpty(portFilter))
								{
									if (!caption.Contains(portFilter))
									{
										continue;
									}
								}
								string portName = caption.Substring(caption.LastIndexOf("(COM", System.StringComparison.Ordinal)).Replace("(", string.Empty).Replace(")", string.Empty);
								if (!dictionary.ContainsKey(portName))
								{
									dictionary.Add(portName, caption);
								}
							}
						}
					}
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Returns 0 while closed; read failures are rethrown as IOException carrying the port
		/// settings and the bytes-read count.
		/// </summary>
		private int GetBytesToRead()
		{
			if (!IsOpen || ComPort == null)
			{
				return 0;
			}
			try
			{
				return ComPort.BytesToRead;
			}
			catch (System.Exception ex)
			{
				throw new System.IO.IOException(string.Format("{0} // Port = {1}, Counts = {2}, BRate = {3}, SBits = {4}, P = {5}: ", ex.Message, ComPort.PortName, _dataCount, ComPort.BaudRate, ComPort.StopBits, ComPort.Parity), ex);
			}
		}
	}
}
