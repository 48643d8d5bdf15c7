using System.IO;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Client.Modules.Cloud.Common.Logic.Coralink.Extensions
{
    public static class CloudResultUploadSnapshotExtensions
    {
        /// <summary>
        /// One line for the list of uploaded snapshots: the file name and the outcome, for example
        /// "a.snap: This snapshot already exists in the cloud.".
        /// </summary>
        public static string GetText(this CloudResultUploadSnapshot result)
        {
            return Path.GetFileName(result.FilePath) + ": " + result.Result.GetText();
        }
    }
}
