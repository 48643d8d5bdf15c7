using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses
	{
	/// <summary>
	/// Represents an ObexConnect telegram.
	/// </summary>
	class ObxRspFtpConnect : ObxRspTelegram
		{
		#region construction

		/// <summary>
		/// This constructor parses raw (byte) data. The data are stored until serialization (sending)
		/// takes place.
		/// </summary>
		/// <param name="raw">Raw data to be parsed.</param>
		public ObxRspFtpConnect(byte[] raw)
			{
			// Checked before storing so a null array never reaches the base telegram.
			if (raw == null)
				{
				throw new ArgumentNullException(nameof(raw));
				}
			RawData =raw;
			}

		#endregion

		#region properties

		/// <summary>
		/// Gets the minimum length of the raw data array. Note, that the configured
		/// length may be larger, i.e. as the result of including optional header fields.
		/// </summary>
		internal override int MinLength => ObxTelegram.HeaderLength +4;

		/// <summary>
		/// The maximum OBEX Packet Length the server can receive. Must be at least 255
		/// as per OBEX 1.2 specification.
		/// </summary>
		public ushort MaxObexPacketLength
			{
			// Offset 2 skips the version and flags bytes.
			get => GetObxDataUInt16At(2);
			private set => SetObxDataAt(2 ,value);
			}
		#endregion

		#region methods and overrides

		///<inheritdoc/>
		public override List<ObexHeader> OptionalHeaders
			=> ObexHeader.ParseToList(GetObxDataByteArrayAt(4));

		#endregion


		}
	}
