/*
 * Plain data holder for a device folder's path, name and timestamps.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device
{
	public class DeviceDirectoryInfo
	{
		public string FullName { get; set; }
		public string Name { get; set; }
		public DateTime CreationTime { get; set; }
		public DateTime LastWriteTime { get; set; }
	}
}
