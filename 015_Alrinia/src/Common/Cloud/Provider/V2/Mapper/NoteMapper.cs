/*
 * Copies an API Note into a CloudNote field by field, including its IsNew flag and creation time.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.V2.Mapper
{
  public static class NoteMapper
  {
    public static CloudNote Map(this Note note)
    {
      return new CloudNote()
      {
        Id = note.Id,
        Message = note.Message,
        DeviceId = note.DeviceId,
        CreatorName = note.CreatorName,
        CreatedAt = note.CreatedAt,
        IsNew = note.IsNew,
      };
    }
  }
}
