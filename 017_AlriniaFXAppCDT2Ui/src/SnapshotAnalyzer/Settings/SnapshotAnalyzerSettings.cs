/*
 * Holds the input, output and collection paths for the snapshot analyzer.
 */
namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Settings
{
    public class SnapshotAnalyzerSettings
    {
        public string InputPath { get; set; }
        public string OutputPath { get; set; }
        public string CollectionPath { get; set; }

    }
}
