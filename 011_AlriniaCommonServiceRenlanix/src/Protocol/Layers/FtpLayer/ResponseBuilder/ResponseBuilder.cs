/*
 * ResponseBuilderContext carries the per-request values that each concrete builder copies into its
 * response. ResponseBuilder defines the single Create step that each builder implements.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	internal class ResponseBuilderContext
		{
		public string Path { get; set; }
		/// <summary>
		/// This is null when the caller passed no received bytes.
		/// </summary>
		public List<byte> InputBuffer { get; set; }
		public bool IsCancelled { get; set; }
		public bool IsError { get; set; }
		public uint CommandId { get; set; }
		}

	abstract class ResponseBuilder
		{
		public abstract ProtocolMessage Create(ResponseBuilderContext context);
		}
	}
