using System;
using System.Threading;
using Newtonsoft.Json;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
	/// 
	/// This should be the base class for all requests of alriniaFieldbus based messages.
	/// 
	public abstract class Request:ICommunicationRequest
	{
        #region Properties

		/// 
		///  Commando ID for this Request.
		///  default 0xffffffff Remote Control Command
		/// 
		public UInt32 CommandId { get; set; } = 0xffffffff;

		/// 
		/// preferred Command ID to let the Portmanager match the request to the response.
		/// If 0 the Portmanager should find a responding request
		/// 
		public UInt32 PreferredCommandId { get; set; }

        /// 
        ///  preferred ResponseTimeout in ms
        /// 
        public uint PreferredResponseTimeout { get; set; }

        /// 
        /// CancellationToken of this request
        /// 
        [JsonIgnore]
		public CancellationToken CancellationToken => _cancellationTokenSource.Token;
		
		/// 
		/// Completed Event which will be set by Portmanager if its processed ready to be canceled.
		/// 
		[JsonIgnore]
		public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();

		#endregion

		/// <summary>
		/// Created per request and never replaced, so Cancel affects only this request.
		/// </summary>
		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
		
		
		/// Cancels
		/// 
		/// This method informs the client to cancel this request and does not block.
		/// 1st: cancel current action inside this request
		/// 2nd: or removes this request from the queue
		/// If this doesn't work the ResponseTimeout of the request will abort it.
		/// 
		public void Cancel()
		{
		    // Does not block and does not wait for CompletedEvent.
		    _cancellationTokenSource.Cancel();
		}
        

        /// 
        /// ToString
        /// 
        /// 
		public override string ToString()
		{
		    // CancellationToken and CompletedEvent are left out by JsonIgnore.
		    return JsonConvert.SerializeObject(this);
		}
	}

}
