using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses
	{
	/// <summary>
	/// The base class of all OBEX remote response telegrams.
	/// </summary>
	public class ObxRspTelegram : ObxTelegram
		{
		#region ctors

		/// <summary>
		/// Creates a new telegram without any content yet.
		/// </summary>
		protected ObxRspTelegram()
			{
			}

		/// <summary>
		/// Constructs a new telegram assigning given raw data.
		/// Primarily used for deserialization.
		/// </summary>
		/// <param name="rawdata">The raw data that keeps the telegrams content.</param>
		public ObxRspTelegram(byte[] rawdata) : base(rawdata){}

		#endregion

		#region properties

		/// <summary>
		/// Gets or sets the ResponseCode. The most significant bit of the response code (the
		/// <c>Final</c> bit) is masked off from the Opcode field.
		/// </summary>
		public ObxResponseCode ResponseCode
			{
			// Bit 7 is the final bit. For example, opcode 0xA0 reads as response code 0x20.
			get => (ObxResponseCode)(Opcode & ~0x80);
			// Keeps the current final bit and writes only the low seven bits. For example, opcode
			// 0x80 and value 0x20 give 0xA0.
			protected set => Opcode =(byte)((Opcode & 0x80) | ((byte)value & ~0x80));
			}

		/// <summary>
		/// Gets the optional headers portion of the telegram.
		/// </summary>
		public virtual List<ObexHeader> OptionalHeaders => ObexHeader.ParseToList(GetObxDataByteArrayAt(0 ));
		#endregion
		}
	}
