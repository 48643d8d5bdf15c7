using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents a pipeline context for reading a file.
	/// </summary>
	public class ReadFileContext
	{
		#region Properties
		/// <summary>
		/// Gets a path of the read file.
		/// </summary>
		public string FilePath { get; }

		/// <summary>
		/// Gets attributes of the read file.
		/// </summary>
		public uint Attribute { get; }

		/// <summary>
		/// Gets a date of a last modification of the read file.
		/// </summary>
		public DateTime LastModified { get; }

		/// <summary>
		/// Gets a number of percents of the progress of reading data.
		/// </summary>
		public double Progress { get; private set; }

		/// <summary>
		/// Gets or sets a received chunk of data.
		/// </summary>
		public byte[]? DataChunk { get; private set; }

		/// <summary>
		/// Gets a status of a response.
		/// </summary>
		public StatusCode Status { get; private set; }

		/// <summary>
		/// Gets a flag that shows if the reading task is done.
		/// </summary>
		public bool IsCompleted { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes the instance of the <see cref="ReadFileContext"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="dataChunk"></param>
		/// <param name="isCompleted"></param>
		/// <param name="status"></param>
		public ReadFileContext(double progress, byte[]? dataChunk, bool isCompleted, StatusCode status)
		{
			// Used for chunks after the first; FilePath stays null, Attribute 0 and LastModified
			// default.
			InitBasic(progress, dataChunk, isCompleted, status);
		}

		/// <summary>
		/// Initializes the instance of the <see cref="ReadFileContext"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="dataChunk"></param>
		/// <param name="isCompleted"></param>
		/// <param name="status"></param>
		/// <param name="filePath"></param>
		/// <param name="attribute"></param>
		/// <param name="modified"></param>
		public ReadFileContext(double progress, byte[]? dataChunk, bool isCompleted, StatusCode status, string filePath, uint attribute, DateTime modified)
		{
			// This overload also carries the file metadata, which the other one leaves unset.
			InitBasic(progress, dataChunk, isCompleted, status);
			FilePath = filePath;
			Attribute = attribute;
			LastModified = modified;
		}
		#endregion

		private void InitBasic(double progress, byte[]? dataChunk, bool isCompleted, StatusCode status)
		{
			Progress = progress;
			// The chunk can be null, for example in a final or error context with no data.
			DataChunk = dataChunk;
			Status = status;
			IsCompleted = isCompleted;
		}
	}
}
