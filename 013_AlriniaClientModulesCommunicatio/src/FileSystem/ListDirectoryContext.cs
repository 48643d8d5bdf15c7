using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents context for a pipeline for listing a directory.
	/// </summary>
	public class ListDirectoryContext
	{
		/// <summary>
		/// Gets a number of percent of the progress.
		/// </summary>
		public double Progress { get; }

		/// <summary>
		/// Gets list of direcotry info items.
		/// </summary>
		public List<DirectoryItemInfo> Items { get;}

		/// <summary>
		/// Initializes the instance of the <see cref="ListDirectoryContext"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="items"></param>
		public ListDirectoryContext(double progress, List<DirectoryItemInfo> items)
		{
			// Progress runs from 0 to 1, or is 1 when no total count is known.
			Progress = progress;
			// Items is the caller's list object itself, so later additions to it show up here.
			Items = items;
		}
	}
}
