/*
 * Describes one grid column of the dataset comparison view. Only Header and FieldName raise change
 * notifications, through MvvmLight's Set; the other properties are plain auto-properties that
 * change without notifying bindings.
 */
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class Column : ViewModelBase
    {
        private string _header;
        private string _fieldName;

        public string Header { get => _header; set => Set(() => Header, ref _header, value); }
        public string FieldName { get => _fieldName; set => Set(() => FieldName, ref _fieldName, value); }
        public string IsVisiblePath { get; set; }
        public SettingsType Settings { get; set; }
        public bool IsDatasetColumn { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
        public UserDatasetExt UserDatasetExt { get; set; }
    }

}
