/*
 * Fake IO interface that answers from memory: Write turns each request of at least five bytes into
 * a fixed reply, and Read hands that reply out in pieces through a running offset. Connecting and
 * disconnecting only wait 100 ms, and IsConnected always returns true.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.Service.Renlanix.IO;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.FX.App.Common.CS2.Core
{
	/// <summary>
	/// Minimale Schnittstelle, die als Test-Interface benutzt wird
	/// </summary>
	public class TestInterfaceComm : IoInterface
	{
		private string _devAddress;
		private byte[] _currentResponseData;
		private int _currentResponseCount;
		private List<byte> _currentRequestData;

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		public TestInterfaceComm()
		{
			_currentRequestData = new List<byte>();
		}

		private byte[] CreateResponse(byte[] reqData, byte[] readData)
		{
			var l = new List<byte>();
			var length = readData.Length;
			// The reply starts with 0x5A, echoes request bytes 1 to 3, then 0x02, the payload
			// length and payload, and ends with a zero byte in the checksum place; the two-byte
			// payload makes nine bytes.
			l.Add(0x5A);
			l.Add(reqData[1]);
			l.Add(reqData[2]);
			l.Add(reqData[3]);
			l.Add(0x02);
			l.Add((byte)readData.Length);
			l.AddRange(readData);
			
			l.Add(0x00); // Checksumme
			return l.ToArray();
		}

		#region ICommunicationInterface

		/// <inheritdoc />
		public event EventHandler<DeviceEventArgs> Connected;

		/// <inheritdoc />
		public event EventHandler<DeviceEventArgs> Disconnected;

		/// <inheritdoc />
		public event EventHandler Connecting;

		/// <inheritdoc />
		public event EventHandler Disconnecting;

		#endregion

		#region IIoInterface

		/// <inheritdoc />
		public bool IsConnected() { return true; }

		/// <inheritdoc />
		public bool IsDisconnecting { get; }

		/// <inheritdoc />
		public void Write(RawData data)
		{
			_currentRequestData.Clear();
			_currentRequestData.AddRange(data.Data);

			var requestData = _currentRequestData.ToArray();
			// The old reply is dropped first, so a request shorter than five bytes leaves no reply
			// at all.
			this._currentResponseData = null;
			if (requestData.Length < 5) return;
			var readData = new byte[] { 0x37, 0x39 };
			_currentResponseData = CreateResponse(requestData, readData);
			// Resetting the offset makes the next Read start at the first reply byte.
			_currentResponseCount = 0;
			_currentRequestData.Clear();
		}

		/// <inheritdoc />
		public Task WriteAsync(RawData data) => Task.Run(() => this.Write(data));

		/// <inheritdoc />
		public RawData Read(int size, int timeout = 0)
		{
			var responseData = new byte[size];
			// A piece is copied only if it fits in the bytes left; otherwise the returned array of
			// the asked size stays all zero, and the offset moves on by size either way. With the
			// nine-byte reply, Read(6) then Read(3) return it all, and a further Read(1) gives one
			// zero byte.
			if (size <= _currentResponseData.Length - _currentResponseCount)
			{
				Array.Copy(_currentResponseData, _currentResponseCount, responseData, 0, size);
			}
			_currentResponseCount += size;

			return new RawData() { Data = responseData, Size = responseData.Length };
		}

		/// <inheritdoc />
		public async Task<RawData> ReadAsync(int size, int timeout = 0) => await Task.Run(() => Read(size, timeout));

		/// <inheritdoc />
		public void ClearInputStream() { }

		/// <inheritdoc />
		public override Adapter CreateAdapter(string name)
		{
			var adapter = new Adapter()
			{
				Name = name,
				Description = "Test Adapter",
				ConnectionType = this.ConnectionType
			};

			return adapter;
		}

		/// <inheritdoc />
		public bool IsSupported { get; }

		/// <inheritdoc />
		public async Task ConnectAsync(IConnectionSettings settings) => await Task.Run(async () => await Task.Delay(100));

		/// <inheritdoc />
		public async Task DisconnectAsync() => await Task.Run(async () => await Task.Delay(100));

		/// <inheritdoc />
		public IConnectionSettings GetDefaultSettings() { return null; }

		/// <inheritdoc />
		public void Close() { }

		#endregion
		
	}
}
