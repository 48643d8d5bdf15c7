/*
 * Sends Profibus read and write requests through an IProfibusWrapper and turns the wrapper's
 * replies into a reactive response stream. SendFrame hands each queued request to the wrapper's
 * MSAC2 read or write call, ReadFrames polls the wrapper for the next reply, and ProcessResponse
 * pushes that reply to MessageReceivedController. SendObservable pairs a request with the first
 * response whose slave id, slot and index match it. It also marks the request completed, or
 * cancels it when no such response arrives within one second.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus
{
   public class ProfibusCommunicationManager : CommunicationManagerBase<Request, Response, Response>
   {
      public IProfibusWrapper ProfibusWrapper;

      public ProfibusCommunicationManager(IProfibusWrapper profibusWrapper, bool isSequential = true)
         : base(isSequential, true, "BcM")
      {
         ProfibusWrapper = profibusWrapper ?? throw new ArgumentNullException(nameof(profibusWrapper));

         // For each request reported on WriteInfo, wait for one response matching its slot, index
         // and slave id, then reset the request; Switch drops the wait for an earlier request as
         // soon as a newer one is written.
         WriteInfo.Select(
             x => ResponseReceived.Where(a => a.Slot == x.Request.Slot && a.Index == x.Request.Index
                                              && a.SlaveId == x.Request.SlaveId).Select(a => new FieldBusCommunicationObserver<Request, Response>(x.Request, a))
                 .Take(1))
            .Switch()
            .Subscribe(x => x.Request.Reset());
      }

      public bool Initialize()
      {
         return ProfibusWrapper.Initialize();
      }

      protected override void ProcessResponse(Response response)
      {
         MessageReceivedController.OnNext(response);
      }

      /// <summary>
      /// The base is disposed first; the wrapper is then cleared, so a later ReadFrames returns
      /// null instead of calling into a disposed wrapper.
      /// </summary>
      public override async void Dispose()
      {
         base.Dispose();
         if (ProfibusWrapper != null)
         {
            await ProfibusWrapper.DisposeAsync();
         }
         ProfibusWrapper = null;
      }

      public override async Task<Response> SendAsync(Request request, CancellationToken ct = default)
      {
         // The result is the single value of SendObservable, which is null when no matching
         // response arrived within one second.
         return await SendObservable(request);
      }

      public IObservable<Response> SendObservable(Request request)
      {
         return Observable.Create<Response>(observer =>
         {
            // Only the WriteInfo entry equal to this request starts the one-second wait; a timeout
            // is caught and turned into a null response, so the stream ends with one value instead
            // of an error.
            var subscription = WriteInfo.Where(x => x.Request.Equals(request))
               .Select(x => ResponseReceived.Where(
                     response => response.SlaveId == x.Request.SlaveId && response.Slot == x.Request.Slot && response.Index == x.Request.Index)
                  .Timeout(TimeSpan.FromSeconds(1))
                  .Catch(Observable.Return<Response>(null)))
               .Switch()
               .Take(1)
               .Do(x =>
               {
                  if (x == null)
                  {
                     request.Cancel();
                  }
                  else
                  {
                     request.CompletedEvent.Set();
                  }
               })
               .Subscribe(observer);
            // Send runs after the subscription exists, so a WriteInfo notification raised for this
            // request is already being listened for.
            Send(request);
            return subscription;
         });
      }

      protected override void SendFrame(Request message)
      {
         // Read requests pass their quantity; every other request is cast to WriteRequest and
         // passes its value.
         if (message is ReadRequest rq)
         {
            ProfibusWrapper.MSAC2ReadRequest(message.SlaveId, message.Slot, message.Index, rq.Quantity);
         }
         else
         {
            var wrq = (WriteRequest)message;
            ProfibusWrapper.MSAC2WriteRequest(message.SlaveId, message.Slot, message.Index, wrq.Value);
         }
      }

      public override Response ReadFrames()
      {
         return ProfibusWrapper?.GetConInd();
      }
   }
}
