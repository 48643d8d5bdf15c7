namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// What a snapshot path holds: a zip archive, a folder of detail files, or nothing usable.
    /// </summary>
    public enum SnapshotFileType
    {
        NotValid,
        ZipFile,
        OnlyDetailFiles
    }
}
