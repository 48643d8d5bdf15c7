/*
 * Sends Seven protocol requests over serial streams and pairs each with its reply, on top of
 * SerialCommunicationManager with a Seven frame manager and protocol interpreter. SendAsync awaits
 * CreateObservable, which waits until the write of the given request is reported and then takes
 * the next received response, yielding null after five seconds without one. The remaining methods
 * build a specific request and send it through SendAsync, and ReadParamArray chains single reads
 * over a range of parameter numbers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Utils.Functional;
using Request = Alrinia.Client.Modules.Communication.Common.Logic.Seven.Requests.Request;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
	[Obsolete]
	public class SevenCommunicationManager : SerialCommunicationManager<Requests.Request, Responses.Response>
	{
		public SevenCommunicationManager(Stream inputStream, Stream outputStream, bool running = true, string debugTag = "")
			: base(inputStream, outputStream, new SevenFrameManager(), new SevenProtocolInterpreter(), true, running, debugTag) { }

		public override async Task<Responses.Response> SendAsync(Requests.Request request, CancellationToken ct = default)
		{
			return await CreateObservable(request);
		}

		public IObservable<Responses.Response> CreateObservable(Requests.Request request)
		{
			// The subscription is made before Send so the write notification for this request
			// cannot be missed.
			return Observable.Create<Responses.Response>(observer =>
			{
				var disposable = WriteInfo
					.Where(x =>
					{
						return x.Request.Equals(request);
					})
					.Select(x => ResponseReceived.Timeout(TimeSpan.FromSeconds(5))
						.Catch<Responses.Response, TimeoutException>(e => Observable.Return<Responses.Response>(null)))
					.Switch()
					.Take(1)
					.Finally(request.CompletedEvent.Set)
					.Subscribe(observer);

				Send(request);
				return disposable;
			});
		}

		public async Task<Responses.Response> GetFrameKey()
		{
			var request = new RequestGetKey();

			return await SendAsync(request);
		}

		public async Task<Responses.Response> StartObserveMode()
		{
			var request = new RequestSetObserveMode();

			return await SendAsync(request);
		}

		public async Task<Responses.Response> StartIBSMode()
		{
			var request = new RequestSetCommissioningMode();

			return await SendAsync(request);
		}

		public async Task<Responses.Response> StartFSMode()
		{
			var request = new RequestSetFactorySettingsMode();

			return await SendAsync(request);
		}

		public async Task<Responses.Response> FinishMode()
		{
			var request = new RequestFinishMode();

			return await SendAsync(request);
		}

		public async Task<Responses.Response> ReadParam(int paramNum)
		{
			var request = new RequestReadParam(paramNum);

			return await SendAsync(request);
		}

		public async Task<Responses.Response> WriteParam(int paramNum, int paramData)
		{
			var request = new RequestWriteParam(paramNum, paramData);

			return await SendAsync(request);
		}

		public async Task<Responses.Response> WriteParam(int paramNum, byte[] paramData)
		{
			var request = new RequestWriteParam(paramNum, paramData);

			return await SendAsync(request);
		}

		public async Task<byte[]> ReadParamArray(int paramNumStart, int count)
		{
			var readBytes = new System.Collections.Generic.List<byte>();
			// Reads parameters paramNumStart through paramNumStart + count - 1 one at a time; a
			// count of zero or less gives an empty array.
			for (int paramNum = paramNumStart; paramNum < paramNumStart + count; paramNum++)
			{
				var request = new RequestReadParam(paramNum);
				var res = await SendAsync(request);
				// A null reply, as after a timeout, stops the loop, so the result holds only the
				// parameters read before it.
				if (res == null)
					break;

				// Each value is appended as its BitConverter bytes in the machine's byte order.
				readBytes.AddRange(BitConverter.GetBytes(res.ParamData));
			}

			return readBytes.ToArray();
		}
	}
}
