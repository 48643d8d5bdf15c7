namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models
{
    /// <summary>
    /// Artefact file of a version: its bytes, the file name the server gave and the version name.
    /// </summary>
    public class ReleaseInfoArtefact
    {
        public byte[] Artefact { get; }

        public string FileName { get; }

        public string VersionName { get; }

        public ReleaseInfoArtefact(byte[] artefact, string fileName, string versionName)
        {
            Artefact = artefact;
            FileName = fileName;
            VersionName = versionName;
        }
    }
}
