using System;
using System.IO;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents an object returned by <see cref="FileSystem.IFileManager.WriteFile(string,string)"/> method.
	/// it represents an asynchronous operation of writing a file.
	/// </summary>
	public class WriteFileTask : TaskBase
	{
		/// <summary>
		/// Gets a file to be written.
		/// </summary>
		public byte[] Data { get; set; }

		/// <inheritdoc/>
		public override string Name { get; }

		/// <summary>
		/// Initializes the instance of the <see cref="WriteFileTask"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="data"></param>
		/// <param name="path"></param>
		/// <param name="isCompleted"></param>
		/// <param name="token"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public WriteFileTask(IObservable<double> progress, byte[] data, IObservable<bool> isCompleted, string path, CancellationTokenSource token) : base(progress, path, isCompleted, token)
		{
			// Data is a settable reference to the caller's array; it is not copied.
			Data = data ?? throw new ArgumentNullException(nameof(data));
			// For a path ending in a separator, Path.GetFileName gives an empty name.
			Name = System.IO.Path.GetFileName(path);
		}
	}
}
