namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents a pipeline context for writing a file.
	/// </summary>
	public class WriteFileContext
	{
		/// <summary>
		/// Gets a number of percent of the progress.
		/// </summary>
		public double Progress { get; }
		/// <summary>
		/// Gets a flag that shows if the write file task is completed.
		/// </summary>
		public bool IsCompleted { get; }

		/// <summary>
		/// Gets a code representing response status
		/// </summary>
		public uint StatusCode { get; }

		/// <summary>
		/// Initializes the instance of the <see cref="WriteFileContext"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="isCompleted"></param>
		/// <param name="statusCode"></param>
		public WriteFileContext(double progress, bool isCompleted, uint statusCode = 0)
		{
			// Progress is a fraction from 0 to 1, not a percentage.
			Progress = progress;
			IsCompleted = isCompleted;
			// A status code of 0 is the default when the device reported none.
			StatusCode = statusCode;
		}
	}
}
