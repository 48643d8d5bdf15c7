using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models
{
	/// 
	/// abstract class for Services.
	/// 
	public abstract class ServiceContextOld : Response
	{
		#region Public properties

		/// 
		/// internal observable for progress subscriber
		/// 
		public IObservable<ServiceContextOld> Observable { get; private set; }

		/// 
		/// progress in percent (0.0 to 1.0)
		/// 
		public double Progress { get; private set; }
		
		
		/// 
		/// if service is already started
		/// 
		public bool IsStarted { get; private set; }

		/// 
		/// if service is already finished
		/// 
		public bool IsCompleted { get; private set; }

		/// 
		/// if service is canceled trough token and can't be canceled
		/// 
		public bool IsCanceled
		{
			// Reads the effective token, so a request made on a caller's token also counts here
			// even though Cancel cannot trigger it.
			get { return CancellationToken.IsCancellationRequested; }
		}

		/// 
		/// if service can be canceled
		/// 
		public bool CanBeCanceled
		{
			// False for the default constructor, which keeps CancellationToken.None, so such a
			// service cannot be cancelled at all.
			get { return CancellationToken.CanBeCanceled; }
		}

		/// 
		/// a description for the service
		/// 
		public string Description { get; set; }

		/// 
		/// if observer wants to be informed about errors
		/// 
		public bool IsErrorExceptionEnabled { get; set; }

	    /// <summary>
	    /// Incremented once per progress notification actually published, including the forced 0 at
	    /// start.
	    /// </summary>
	    public int ProgressCounter { get; private set; }

		/// 
		/// token of the service
		/// 
		public CancellationToken CancellationToken { get; set; } = CancellationToken.None;

		#endregion

		#region Protected properties

		/// 
		/// generic TokenSource of the service
		/// 
		protected CancellationTokenSource TokenSource
		{
			get { return _tokenSource; }
			private set
			{
				_tokenSource = value;
				// Assigning the source also replaces the public token, keeping IsCanceled tied to
				// this source.
				CancellationToken = value.Token;
			}
		}
		private CancellationTokenSource _tokenSource;

		#endregion

		#region Private fields

		/// 
		/// max for the progress
		/// 
		private double _progressMax = 1.0;

		/// 
		/// step for the progress
		/// 
		private double _progressPercentStep = 0.01;

		#endregion

		#region Construction

		/// 
		/// default constructor
		/// 
		public ServiceContextOld()
		{
			Init(null);
		}

		/// 
		/// constructor with simple token
		/// 
		/// simple token
		public ServiceContextOld(CancellationToken token)
		{
			// A token that can be cancelled is used as given; a non-cancellable one is swapped for
			// a private source that Cancel can trigger.
			Init(token);
		}

		/// 
		/// Initialize Service before start
		/// 
		/// service token
		private void Init(CancellationToken? token)
		{
			if (token.HasValue == false)
			{
				CancellationToken = CancellationToken.None;
			}
			else
			{
				if (token.Value.CanBeCanceled)
				{
					CancellationToken = token.Value;
				}
				else
				{
					// Only this branch creates a TokenSource, so Cancel has effect only when the
					// constructor received a non-cancellable token.
					TokenSource = new CancellationTokenSource();
				}
			}

			// Created before Start subscribes, so subscribers attach to the same subject that
			// Finish completes.
			Observable = new Subject<ServiceContextOld>();
			IsErrorExceptionEnabled = true;
		}

		#endregion

		#region Public methods

		/// 
		/// Cancel the service
		/// 
		public void Cancel()
		{
			// No effect when the token came from the caller or is None, because TokenSource stays
			// null then.
			TokenSource?.Cancel();
		}

		/// 
		/// Start the service asynchron
		/// 
		/// function to observ the progress (optional)
		/// function to observ the errors (optional)
		/// the service
		public virtual ServiceContextOld Start(Action<ServiceContextOld> fktProgress = null, Action<Exception> fktError = null)
		{
			// A second Start while running returns the same instance without subscribing the new
			// callbacks.
			if (IsStarted) return this;
			IsStarted = true;
			PrepareRun();
			SubscribeObservable(fktProgress, fktError);			
			// Fire-and-forget: errors never escape the task, they are caught in TryStartAsync and
			// reported through the observable.
			Task.Run(async () => { await TryStartAsync(); });
			return this;
		}

        /// 
        /// Start the service asynchron
        /// 
        /// function to observ the progress (optional)
        /// function to observ the errors (optional)
        /// the service
        public virtual T Start<T>(Action<ServiceContextOld> fktProgress = null, Action<Exception> fktError = null) where T : ServiceContextOld
        {
            // The cast throws InvalidCastException if T is not the runtime type of this service.
            if (IsStarted) return (T)this;
            IsStarted = true;
            PrepareRun();
            SubscribeObservable(fktProgress, fktError);			
            Task.Run(async () => { await TryStartAsync(); });
            return (T)this;			
        }

		/// 
		/// Start synchron
		/// 
		/// this service object
		public async Task<ServiceContextOld> StartAsync()
		{
			if (IsStarted) return this;
			IsStarted = true;
			PrepareRun();
			// Subscribes no-op handlers so OnError in Finish has an observer; errors are rethrown
			// to the caller below instead.
			SubscribeObservable(null, null);
			await TryStartAsync();
			// Throws after Finish has run, so subscribers are already notified and IsCompleted is
			// true.
			if (HasError && IsErrorExceptionEnabled) throw Error;
			return this;
		}

		/// 
		/// an AIO service task
		/// 
		private async Task TryStartAsync()
		{
			try
			{
				// Forced 0 notification so observers always see the start, whatever the step size.
				SetProgress(0, true);
				await DoWork();
			}
			catch (Exception ex)
			{
				// Keeps an ErrorId set by SetError; only an unclassified failure becomes
				// ERROR_IN_AIO_SERVICE.
				if (ErrorId == CommunicationError.Success)
				    ErrorId = CommunicationError.ERROR_IN_AIO_SERVICE;
		            
			    if (ex is ServiceException)
				{
				    Error = ex;
				}
				else
				{
					// Foreign exceptions are wrapped so subscribers always receive a
					// ServiceException with the original as inner exception.
					Error = new ServiceException(this, "Exception in Actuator Service (s. inner Exception)", ex);
				}
			}
			finally
			{
				// Runs on success, failure and cancellation alike, so completion is always
				// signalled once per run.
				Finish();
			}
		}

		#endregion

		#region Helper

		/// 
		/// Initialize the progress parameter
		/// 
		/// 
		/// 
		protected void InitProgress(double max, double progressStep = 0.01)
		{
			// Step is kept within 0.01..1.0; e.g. 0.001 becomes 0.01, so at most about 100
			// notifications for max 1.0.
			if (progressStep < 0.01) progressStep = 0.01;
			if (progressStep > 1.0) progressStep = 1.0;
			Progress = 0;
			_progressMax = max;
			_progressPercentStep = progressStep;
		}

		/// 
		/// SetProgress
		/// 
		/// 
		/// 
		protected void SetProgress(double progress, bool ignoreStep = false)
		{
			if (progress < 0) progress = 0;
			// Values are clamped to 0.._progressMax before the step check.
			if (progress > _progressMax) progress = _progressMax;
			// Publishes only when progress exceeds the last value by more than one step; e.g. step
			// 0.01, last 0.20: 0.205 is dropped, 0.211 is published.
			if (progress > Progress + _progressPercentStep || ignoreStep)
			{
				Progress = progress;
			    ProgressCounter++;
                ((ISubject<ServiceContextOld>)Observable)?.OnNext(this);
			}
		}

		/// 
		/// Subscribe the observable with the first given function
		///
        /// fkt for onNext
		/// 
		protected void SubscribeObservable(Action<ServiceContextOld> fktProgress)
		{
			if (fktProgress != null) Observable.Subscribe(fktProgress);
		}

		/// 
		/// Subscribe the observable with the given functions (if not null)
		/// 
		/// function to observ the progress
		/// function to observ the errors
		protected void SubscribeObservable(Action<ServiceContextOld> fktProgress, Action<Exception> fktError)
		{
			if (fktProgress != null && fktError != null)
			{
				Observable.Subscribe(fktProgress, fktError);
			}
			else if (fktProgress != null && fktError == null)
			{
				// An empty error handler is added so OnError from Finish does not throw to the
				// worker for lack of a handler.
				Observable.Subscribe(fktProgress, e => { });
			}
			else if (fktProgress == null && fktError != null)
			{
				Observable.Subscribe(x => { }, fktError);
			}
			else if (fktProgress == null && fktError == null)
			{
				Observable.Subscribe(x => { }, e => { });
			}
		}

		/// 
		/// store error inside Service for AutomationService Response
		/// 
		/// 
		/// 
		/// 
		protected void SetError(CommunicationError err, string message = null, Exception innerException = null)
		{
			ErrorId = err;
			// Always throws, so code after SetError in DoWork never runs; TryStartAsync keeps this
			// ErrorId.
			throw new ServiceException(this, message, innerException);
		}

		/// 
		/// if service was cancelled
		/// 
		protected void SetErrorIfCanceled()
		{
			if (IsCanceled)
			{
				// Call between steps in DoWork to stop early with a cancellation error.
				SetError(CommunicationError.TASK_IS_CANCELLED_BEFORE_COMPLETION, "Service is canceled");
			}
		}

		#endregion

		#region INTERNAL

		/// 
		/// Function to do the work inside the service
		/// 
		/// 
		/// 
		protected virtual async Task DoWork()
		{
			// Default work only waits; derived services override this.
			await Task.Delay(100);
		}

		/// 
		/// a wrapping function
		/// 
		private void Finish()
		{
			var subject = (ISubject<ServiceContextOld>)Observable;
			IsCompleted = true;
			// Cleared so the same instance can be started again after finishing.
			IsStarted = false;
			// Cancellation is reported as an error only if nothing else failed first.
			if (IsCanceled && ErrorId == CommunicationError.Success)
			{
				ErrorId = CommunicationError.TASK_IS_CANCELLED_BEFORE_COMPLETION;
				Error = new ServiceException(this, "Service is canceled");
			}
			subject.OnNext(this);
			// OnError ends the sequence, so the following OnCompleted is then ignored by the
			// subject.
			if (HasError && IsErrorExceptionEnabled) subject.OnError(Error);
			subject.OnCompleted();
		}

		/// 
		/// Resets the state of a finished run before the service runs again
		/// 
		private void PrepareRun()
		{
			if (!IsCompleted) return;
			IsCompleted = false;
			ErrorId = CommunicationError.Success;
			Error = null;
			Observable = new Subject<ServiceContextOld>();
		}
		#endregion
	}

	/// 
	/// custom exception for an error inside a service
	/// 
	public class ServiceException : Exception
	{
		public ServiceContextOld Service { get; private set; }

		/// <summary>
		/// Reads service.Error at construction, so the message holds whatever error was stored at
		/// that moment.
		/// </summary>
		public ServiceException(ServiceContextOld service) : base($"This is an Actuator Service Exception: {service.Error?.Message}")
		{
			Service = service;
		}

		public ServiceException(ServiceContextOld service, string message) : base(message)
		{
			Service = service;
		}

		public ServiceException(ServiceContextOld service, string message, Exception innerException) : base(message, innerException)
		{
			Service = service;
		}
	}

	public class ServiceObservable<T>
	{
		/// <summary>
		/// Shared across all instances of one closed generic type; the increment is not
		/// synchronised.
		/// </summary>
		public static int LastId = 0;
		public int Id;
		public Subject<T> subject = new Subject<T>();

		public ServiceObservable()
		{
			LastId += 1;
			Id = LastId;
		}

		public IObservable<T> Start(Action fn)
		{
			var result = new ReplaySubject<T>(0);
			subject.Subscribe(result);
			var task = Task.Run(() =>
			{
				DoStuff(fn);
			});
			// A relay of the subject is returned while the work already runs; it keeps the
			// terminal notification for those who subscribe after a fast action completes.
			return result;
		}

		private void DoStuff(Action fn)
		{
			try
			{
				fn();
				subject.OnCompleted();
			}
			catch (Exception exp)
			{
				subject.OnError(exp);
			}
			finally
			{
				// Disposed after the terminal notification; later subscribers get
				// ObjectDisposedException.
				subject.Dispose();
			}
		}
	}
}
