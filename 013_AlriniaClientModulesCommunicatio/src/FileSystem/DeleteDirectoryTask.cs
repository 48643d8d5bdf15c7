using System;
using System.IO;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// Task returned by <see cref="IFileManager"/>; IsCompleted turns true once the device has answered.
	/// </summary>
	public class DeleteDirectoryTask : TaskBase
	{
		public override string Name { get; }

		public DeleteDirectoryTask(IObservable<bool> isCompleted, string path) : base(null, path, isCompleted, null)
		{
			Name = System.IO.Path.GetFileName(path);
		}
	}
}
