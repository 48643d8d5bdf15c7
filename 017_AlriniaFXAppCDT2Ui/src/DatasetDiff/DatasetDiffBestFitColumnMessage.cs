/*
 * Carries a nullable Index; null means no index was given.
 */
namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    internal class DatasetDiffBestFitColumnMessage
    {
        public int? Index { get; set; }
    }
}
