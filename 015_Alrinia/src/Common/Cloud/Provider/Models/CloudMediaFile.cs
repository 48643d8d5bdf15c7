namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side reference to a media file stored with a cloud device.
  /// </summary>
  public class CloudMediaFile
  {
    public string Id { get; set; }
    public string Name { get; set; }
    public string FileType { get; set; }
  }
}
