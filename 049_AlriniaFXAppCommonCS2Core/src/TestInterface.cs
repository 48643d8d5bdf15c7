/*
 * Fake IO interface for tests: PortWrite keeps the latest request bytes, PortRead turns them into
 * a reply built by CreateResponse and passes it to CopyToDataInput, and CreateAdapter makes an
 * adapter named by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;

namespace Alrinia.FX.App.Common.CS2.Core
{
	/// <summary>
	/// Minimale Schnittstelle, die als Test-Interface benutzt wird
	/// </summary>
	public class TestInterface : IoInterface
	{
		private Timer _timer;
		private int _timerCounter;
		private string _devAddress;
		private readonly byte[] _protocolWithHandle0 = new byte[] { 0x00, 0x00, 0x07, 0x00, 0x55, 0x09, 0x0C, 0x59, 0x01, 0x80, 0x44, 0x08, 0x2D, 0x35 };
		private int _currentResponseCount;
		private List<byte> _currentRequestData;

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		public TestInterface()
		{
			// The timer fires every 1000 ms and repeats because AutoReset is true; Elapsed returns
			// at once while not connected.
			this._timer = new Timer(1000);
			this._timer.Elapsed += _timer_Elapsed;
			this._timer.AutoReset = true;
			_currentRequestData = new List<byte>();
		}

		private void _timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (!IsConnected) return;
		}
		#region Interface Funktionen

		private void PortWrite(byte[] data)
		{
			// Replacing instead of appending means only the most recent request is answered.
			_currentRequestData.Clear();
			_currentRequestData.AddRange(data);
		}

		private void PortRead()
		{
			var requestData = _currentRequestData.ToArray();
			if (requestData.Length < 5) return;
			// Six-byte payload that echoes request bytes 7 and 8 between fixed values.
			var readData = new byte[]
			{
				170,
				requestData[7],
				requestData[8],
				128,
				3,
				0
			};
			var responseData = CreateResponse(requestData, readData);

			CopyToDataInput(responseData);
			// Clearing after the reply keeps a second PortRead from answering the same request
			// again.
			_currentRequestData.Clear();
		}

		private byte[] CreateResponse(byte[] reqData, byte[] readData)
		{
			var l = new List<byte>();
			// The length byte counts the payload plus two, so the six-byte payload from PortRead
			// gives 8.
			var length = (byte)(readData.Length + 2);
			l.Add(0x00);
			l.Add(0x01);
			l.Add(length);
			l.Add(reqData[3]);
			l.Add(0x22);
			l.Add(reqData[5]);
			l.Add(reqData[6]);
			l.AddRange(readData);

			// The CRC covers every byte added so far; BitConverter.GetBytes writes it in machine
			// byte order, low byte first on little-endian hosts.
			ushort crc = CrcCalc.Calculate(l.ToArray(), l.Count);
			l.AddRange(BitConverter.GetBytes(crc));
			return l.ToArray();
		}

		// Derzeit wird in der Komponente diese Funktion nicht aufgerufen, d.h. das ganze ist umsonst.
		private byte[] CreateDataObjectResponse(DataTypeRenlanix dataType, byte[] reqData, string value)
		{
			return null;
		}
		#endregion
		/// <summary>
		/// Erstellt ein Adapter-Objekt (Anwendung in der Unit-Test-Ansteuerung)
		/// </summary>
		/// <param name="name"> Name des Adapters (z.B. <![CDATA[USB0::0x0AAD::0x0137::110991]]>) </param>
		/// <returns> Adapter-Objekt </returns>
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
	}
}
