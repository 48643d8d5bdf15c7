using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using System;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Base class for tasks returned by <see cref="IFileManager"/> methods.
	/// </summary>
	public abstract class TaskBase
	{
		/// <summary>
		/// Gets a name of the task.
		/// </summary>
		public abstract string Name { get; }
		/// <summary>
		/// Gets a token's source.
		/// </summary>
		protected CancellationTokenSource? TokenSrc { get; }

		/// <summary>
		/// Gets cancellation token.
		/// </summary>
		public CancellationToken Token { get; set; }

		/// <summary>
		/// Gets observable of the progress value of the task.
		/// </summary>
		public IObservable<double>? Progress { get; }

		/// <summary>
		/// Gets observable of completed time.
		/// </summary>
		public IObservable<bool> IsCompleted { get; }

		/// <summary>
		/// Gets a path of the file or folder.
		/// </summary>
		public string Path { get; }

		/// <summary>
		/// Initializes the instance of the <see cref="TaskBase"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="path"></param>
		/// <param name="isCompleted"></param>
		/// <param name="tokenSrc"></param>
		public TaskBase(IObservable<double>? progress, string path, IObservable<bool> isCompleted, CancellationTokenSource? tokenSrc)
		{
			Progress = progress;
			IsCompleted = isCompleted ?? throw new ArgumentNullException(nameof(isCompleted));
			Path = path ?? throw new ArgumentNullException(nameof(path));
			TokenSrc = tokenSrc;

			if (tokenSrc != null)
			{
				// Without a source the token stays default, so CanBeCanceled is false.
				Token = tokenSrc.Token;
			}
		}


		/// <summary>
		/// Initializes the instance of the <see cref="TaskBase"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="path"></param>
		/// <param name="isCompleted"></param>
		/// <param name="token"></param>
		public TaskBase(IObservable<double>? progress, string path, IObservable<bool> isCompleted, CancellationToken token)
		{
			Progress = progress;
			IsCompleted = isCompleted ?? throw new ArgumentNullException(nameof(isCompleted));
			Path = path ?? throw new ArgumentNullException(nameof(path));
			// Only the token is stored here, so Cancel on this task has no effect.
			Token = token;
		}

		/// <summary>
		/// Gets a value indicating whether task can be cancelled. If so cancellation tokes is present.
		/// </summary>
		public bool CanBeCanceled => Token.CanBeCanceled;

		/// <summary>
		/// Requests task cancellation.
		/// </summary>
		public void Cancel()
		{
			// This does nothing when the task was built without a token source.
			TokenSrc?.Cancel();
		}
	}
}
