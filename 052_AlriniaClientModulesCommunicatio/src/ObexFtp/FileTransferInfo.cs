using System;
using System.Linq;
using System.Text;
using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
	/// <summary>
	/// Data Object filled out during a file transfer.
	/// </summary>
	public class FileTransferInfo
	{

		/// <summary>
		/// Gets or sets a valoe indecationg whether data is being sent, or received during this file transfer
		/// </summary>
		public bool IsWriting { get; set; }

		/// <summary>
		/// Gets or sets the local folder containing the file
		/// </summary>
		public string FileFolder { get; set; }

		/// <summary>
		/// Gets or sets the name of the file on the local machine
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Gets or sets the file path on the local machine
		/// </summary>
		public string FilePath
		{
			// Folder and name are joined with a backslash, e.g. "C:\data" and "log.txt" give
			// "C:\data\log.txt"; an empty folder gives "\log.txt".
			get
			{
				// -- Format file path --
				StringBuilder builder = new StringBuilder(FileFolder);
				builder.AppendFormat(@"\{0}", FileName);
				return builder.ToString();
			}
			// Setting a null path throws, since the split dereferences it.
			set
			{
				// -- Split file path into folder and name --
				this.SplitIntoFolderAndName(value);
			}
		}

		/// <summary>
		/// Gets or sets the size of the file to transfer in byte
		/// </summary>
		public long FileSize { get; set; }

		/// <summary>
		/// Gets/sets the number of bytes transferred per second
		/// </summary>
		public int BytesPerSecond { get; set; }

		/// <summary>
		/// Gets/sets the number of bytes which has passed over the network so far
		/// </summary>
		public long BytesTransferred { get; set; }

		/// <summary>
		/// Gets/has to contain the data to send in the next request , or gets set to the recieved data
		/// </summary>
		public byte[] CurrentData { get; set; }

		/// <summary>
		/// Gets or sets the amount of data send, or received during this transfer, in Percent Mille
		/// </summary>
		public int PerMilleTransfered { get; set; }

		/// <summary>
		/// Gets or sets the description of the error which occured during this transfer
		/// </summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Gets or sets the cancellation token for the transfer
		/// </summary>
		public CancellationToken CancellationToken { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if whether the transfer has been requested to be cancelled
		/// </summary>
		public bool IsCanceling { get; set; }

		/// <summary>
		/// Splits a file path into file folder and file name
		/// </summary>
		/// <param name="filePath">complete file path</param>
		private void SplitIntoFolderAndName(string filePath)
		{
			// -- Reset folder and name --
			this.FileFolder = this.FileName = string.Empty;

			// -- Determine folders --
			string[] parts = filePath.Split('\\');
			// Everything before the last backslash becomes the folder; a path with no backslash
			// leaves the folder empty and uses the whole string as the name.
			StringBuilder folderBuilder = new StringBuilder();
			// A leading backslash is lost because the first empty part adds nothing, e.g.
			// "\a\b.txt" gives folder "a" and name "b.txt".
			for (int i = 0; i < parts.Length - 1; i++)
			{
				// -- Skip backslashes at start of the folder building --
				if (folderBuilder.Length > 0)
					folderBuilder.Append(@"\");
				// Empty parts after the first still add a separator, so doubled backslashes in the
				// middle are kept.
				folderBuilder.Append(parts[i]);
			}

			// -- Save constructed folder path --
			if (folderBuilder.Length > 0)
				this.FileFolder = folderBuilder.ToString();

			// -- Save file name --
			this.FileName = parts[parts.Length - 1];
		}
	}
}
