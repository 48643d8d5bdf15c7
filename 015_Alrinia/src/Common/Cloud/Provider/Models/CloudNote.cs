using System;

namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side model of a note attached to a cloud device (see NoteMapper).
  /// </summary>
  public class CloudNote
  {
    public string Id { get; set; }
    public string Message { get; set; }
    public string DeviceId { get; set; }
    public string CreatorName { get; set; }
    public DateTimeOffset? CreatedAt { get; set; }
    public bool? IsNew { get; set; }
  }
}
