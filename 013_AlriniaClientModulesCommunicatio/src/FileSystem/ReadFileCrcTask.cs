using System;
using System.IO;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents an object returned by <see cref="IFileManager.ReadFileCrc(string)"/> method.
	/// it represents an asynchronous operation of reading checksum of file.
	/// </summary>
	public class ReadFileCrcTask : TaskBase
	{
		/// <inheritdoc/>
		public override string Name { get; }

		/// <summary>
		/// Gets CRC.
		/// </summary>
		public uint Checksum { get; internal set; }

		/// <summary>
		/// Initializes the instance of the <see cref="ReadFileCrcTask"/> class.
		/// </summary>
		/// <param name="isCompleted"></param>
		/// <param name="filePath"></param>
		public ReadFileCrcTask(IObservable<bool> isCompleted, string filePath) : base(null, filePath, isCompleted, null)
		{
			// No progress or token is passed, so CanBeCanceled is false and Cancel does nothing.
			Name = System.IO.Path.GetFileName(filePath);
		}
	}
}
