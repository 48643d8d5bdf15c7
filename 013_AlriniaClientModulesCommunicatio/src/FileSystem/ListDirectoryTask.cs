using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Represents an object returned by <see cref="IFileManager.ListDirectory(string)"/> method
	/// it represents an asynchronous operation of listing directory.
	/// </summary>
	public class ListDirectoryTask : TaskBase
	{
		/// <summary>
		/// Gets an observable of listed items.
		/// </summary>
		public IObservable<List<DirectoryItemInfo>> Items { get; }
		/// <inheritdoc/>
		public override string Name { get; }

		/// <summary>
		/// Initializes the instance of the <see cref="ListDirectoryTask"/> class.
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="items"></param>
		/// <param name="isCompleted"></param>
		/// <param name="token"></param>
		/// <param name="path"></param>
		public ListDirectoryTask(IObservable<double> progress, IObservable<List<DirectoryItemInfo>> items, IObservable<bool> isCompleted, string path, CancellationTokenSource token) 
			: base(progress, path, isCompleted, token)
		{
			Items = items ?? throw new ArgumentNullException(nameof(items));

			// An empty path means the root, which is shown as "/".
			if (String.IsNullOrEmpty(path))
			{
				Name = "/";
			}
			else
			{
				// This is the parent of the path, not its last segment, so "a\b" gives "a".
				Name = System.IO.Path.GetDirectoryName(path);
			}
		}
	}
}
