/*
 * Wraps a file for a selectable list, adding a selection flag and a display text for the size,
 * both of which raise change notifications for binding.
 */
using System.IO;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    public class FileInfoWrapper : ViewModelBase
    {
        private bool _isSelected;
        private string _fileSize;

        public FileInfo FileInfo { get; set; }

        public bool IsSelected
        {
            get => this._isSelected;
            set
            {
                // Setting the same value again raises no notification; FileSize follows the same
                // rule.
                if (value == this._isSelected)
                    return;
                this._isSelected = value;
                this.RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string FileSize
        {
            get => this._fileSize;
            set
            {
                if (value == this._fileSize)
                    return;
                this._fileSize = value;
                this.RaisePropertyChanged(nameof(FileSize));
            }
        }
    }
}
