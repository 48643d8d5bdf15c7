/*
 * Pairs a UserDatasetExt with a flag telling whether it is online.
 */
namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class DatasetDiffNewDeviceMessage
    {
        public UserDatasetExt UserDataset { get; set; }

        public bool Online { get; set; }
    }
}
