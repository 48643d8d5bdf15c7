using System;
using System.IO;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents an object returned by <see cref="IFileManager.ReadFile"/> methods.
	/// it represents an asynchronous operation of reading a file.
	/// </summary>
	public class ReadFileTask : TaskBase
	{
		/// <summary>
		/// Gets an observable of read bytes.
		/// </summary>
		public IObservable<byte[]> Data { get; }
		/// <inheritdoc/>
		public override string Name { get; }

		/// <summary>
		/// Initializes the instance of the <see cref="ReadFileTask"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="data"></param>
		/// <param name="isCompleted"></param>
		/// <exception cref="ArgumentNullException"></exception>
		/// <param name="path"></param>
		/// <param name="token"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public ReadFileTask(IObservable<double> progress, IObservable<byte[]> data, IObservable<bool> isCompleted, string path, CancellationTokenSource token) : base(progress, path, isCompleted, token)
		{
			// The CancellationTokenSource overload lets Cancel take effect.
			Data = data ?? throw new ArgumentNullException(nameof(data));
			Name = System.IO.Path.GetFileName(path);
		}

		/// <summary>
		/// Initializes the instance of the <see cref="ReadFileTask"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="data"></param>
		/// <param name="isCompleted"></param>
		/// <exception cref="ArgumentNullException"></exception>
		/// <param name="path"></param>
		/// <param name="token"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public ReadFileTask(IObservable<double> progress, IObservable<byte[]> data, IObservable<bool> isCompleted, string path, CancellationToken token) : base(progress, path, isCompleted, token)
		{
			// With a bare token, TokenSrc is null, so Cancel does nothing even if the token can be
			// cancelled.
			Data = data ?? throw new ArgumentNullException(nameof(data));
			Name = System.IO.Path.GetFileName(path);
		}
	}
}
