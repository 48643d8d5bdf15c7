/*
 * One selectable language file with its name, size and path. Only IsSelected raises change
 * notifications. The selection dialog's view model listens to those notifications to recompute the
 * total size of the selected files.
 */
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    public class LanguagePackage : ViewModelBase
    {
        private bool _isSelected;

        public string Name { get; set; }

        public bool IsMandatory { get; set; }

        public long SizeInBytes { get; set; }

        public string SizeInKb => FileSizeCalculator.GetDetailedFileSizeString(SizeInBytes, FileSizeUnit.Kilobyte);

        public string FilePath { get; set; }

        public string FileName { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                    return;

                _isSelected = value;
                RaisePropertyChanged();
            }
        }
    }
}
