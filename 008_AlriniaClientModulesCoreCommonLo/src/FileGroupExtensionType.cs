namespace Alrinia.Client.Modules.Core.Common.Logic.Base.Files
{
    /// <summary>
    /// Named sets of file types (see FileExtensions.GetFileExtensionType); None is the empty set.
    /// </summary>
    public enum FileGroupExtensionType
    {
        None,
        CDT_Files,
        ImageFiles,
        SnapshotFiles,
        ConfigFiles,
        SnapshotAndConfigFiles,
        ServiceRequestAttachmentFiles,
    }
}
