/*
 * Plain data holder for a device file's name, path, byte length and timestamps.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device
{
 public class DeviceFileInfo
 {
  public string Name { get; set; }
  public string FullName { get; set; }
  public long Length { get; set; }
  public DateTime CreationTime { get; set; }
  public DateTime LastWriteTime { get; set; }
 }
}
