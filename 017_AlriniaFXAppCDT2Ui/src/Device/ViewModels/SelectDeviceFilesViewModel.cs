/*
 * Lets the user choose which files of a device snapshot to keep. The constructor turns the
 * snapshot's event log, device configuration and chart files into names and check flags, and
 * CloseOK removes the unchecked entries from the snapshot's file list before closing. A
 * three-state select-all flag stays in step with the item flags both ways: setting it pushes its
 * state onto the items through All, and item changes run OnPropertyChanged, which derives it back.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using SciChart.Core.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    /// <summary>
    /// ViewModel für die Datei Auswahl der eigentlichen Snapshot Datei
    /// </summary>
    public class SelectDeviceFilesViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Holds the snapshot's file list from the constructor; CloseOK removes deselected entries
        /// from it.
        /// </summary>
        private readonly List<SnapshotDetailFile> _fileDict;
        private string _eventLogFileName;
        private bool _eventLogFileChecked;
        private string _deviceConfigFileName;
        private bool _deviceConfigFileChecked;
        private string _snapshotFileName;
        private bool? _selectAllChecked;
        /// <summary>
        /// Selected chart names as plain objects for binding; null means no chart is selected.
        /// </summary>
        private List<object> _checkedChartFilesObjectList;

        public string EventLogFileName
        {
            get => _eventLogFileName;
            private set
            {
                Set(() => EventLogFileName, ref _eventLogFileName, value);
            }
        }

        public bool EventLogFileChecked
        {
            get => _eventLogFileChecked;
            set
            {
                Set(() => EventLogFileChecked, ref _eventLogFileChecked, value);
            }
        }

        public string DeviceConfigFileName
        {
            get => _deviceConfigFileName;
            private set
            {
                Set(() => DeviceConfigFileName, ref _deviceConfigFileName, value);
            }
        }

        public bool DeviceConfigFileChecked
        {
            get => _deviceConfigFileChecked;
            set
            {
                Set(() => DeviceConfigFileChecked, ref _deviceConfigFileChecked, value);
            }
        }

        public string SnapshotFileName
        {
            get => _snapshotFileName;
            set
            {
                Set(() => SnapshotFileName, ref _snapshotFileName, value);
            }
        }

        public bool? SelectAllChecked
        {
            get => _selectAllChecked;
            set
            {

                // A null value comes either from item changes or from the third step of a
                // three-state click. After a definite state it becomes the next useful one: with
                // everything checked, a click clears every item, and with nothing checked it
                // checks them all. In any other case it stays null and no item is touched.
                if (!value.HasValue)
                {
                    if (_selectAllChecked.HasValue)
                    {
                        
                        if (AllChecked())
                        {
                            value = false;
                        }
                        else if (NothingChecked())
                        {
                            value = true;
                        }
                    }
                }

                if (value.HasValue)
                {
                    All(value.Value);
                }

                Set(() => SelectAllChecked, ref _selectAllChecked, value);
            }
        }

        /// <summary>
        /// Stays null when the snapshot has no chart files, and the checks below test for that.
        /// </summary>
        public ObservableCollectionEx<string> ChartFileNames { get; }

        public List<object> CheckedChartFilesObjectList
        {
            get => _checkedChartFilesObjectList;
            set
            {
                Set(() => CheckedChartFilesObjectList, ref _checkedChartFilesObjectList, value);


            }
        }

        public List<string>? CheckedChartFileNames => CheckedChartFilesObjectList?.Cast<string>().ToList();


        public SelectDeviceFilesViewModel(SnapshotFile file)
        {
            _fileDict = file.Files;

            // A zip snapshot shows its archive name; otherwise a localized text is shown.
            SnapshotFileName = file.IsZipFile ? Path.GetFileName(file.FileName) : SoftwareTexts.T_SelectDeviceFilesViewModel_SnapshotFiles;

            // Only the first event log and the first device configuration are offered, each
            // checked at start. A null name later marks that file as absent.
            var eventLog = file.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.EventLogFile);
            if (eventLog is not null)
            {
                EventLogFileName = Path.GetFileName(eventLog.FileName);
                EventLogFileChecked = true;
            }
            
            var deviceConfig = file.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.DeviceConfigFile);
            if (deviceConfig is not null)
            {
                DeviceConfigFileName = Path.GetFileName(deviceConfig.FileName);
                DeviceConfigFileChecked = true;
            }

            var chartFiles = file.Files.Where(x => x.ControlFileType == ControlFileType.ChartFile).ToList();
            if (chartFiles.Any())
            {
                // Names are shown without their directory; CloseOK maps them back to entries by
                // matching the end of the path.
                ChartFileNames = new ObservableCollectionEx<string>(chartFiles.Select(x => Path.GetFileName(x.FileName)));

                CheckedChartFilesObjectList = new List<object>(ChartFileNames);
            }

            // Goes through the setter, so All(true) also checks every present item.
            SelectAllChecked = true;
            PropertyChanged += OnPropertyChanged;
        }

        private void All(bool check)
        {
            // Detached so the item changes below do not each recompute SelectAllChecked and
            // overwrite the value being set.
            PropertyChanged -= OnPropertyChanged;

            if (!string.IsNullOrEmpty(EventLogFileName))
            {
                EventLogFileChecked = check;
            }

            if (!string.IsNullOrEmpty(DeviceConfigFileName))
            {
                DeviceConfigFileChecked = check;
            }

            // Chart selection here is a full copy of the names or null. Null is also used when
            // there are no chart files.
            if (ChartFileNames != null && check)
            {
                CheckedChartFilesObjectList = new List<object>(ChartFileNames);
            } 
            else
            {
                CheckedChartFilesObjectList = null;
            }

            PropertyChanged += OnPropertyChanged;
        }

        private bool AllChecked()
        {
            // Charts count as all checked when there are none, or when the sorted selection equals
            // the sorted names, e.g. {b, a} against {a, b}.
            var chartCheck = ChartFileNames is null
                             || (ChartFileNames != null && CheckedChartFileNames != null && ChartFileNames.OrderBy(x => x).SequenceEqual(CheckedChartFileNames.OrderBy(x => x)));

            return (string.IsNullOrEmpty(EventLogFileName) || EventLogFileChecked)
                   && (string.IsNullOrEmpty(DeviceConfigFileName) || DeviceConfigFileChecked)
                   && chartCheck;
        }

        private bool NothingChecked()
        {
            // Only a null chart selection counts as none; an empty list does not pass this test.
            return (string.IsNullOrEmpty(EventLogFileName) || !EventLogFileChecked)
                   && (string.IsNullOrEmpty(DeviceConfigFileName) || !DeviceConfigFileChecked)
                   && (ChartFileNames is null || CheckedChartFileNames is null);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skips the select-all flag's own changes, so the derived value does not feed back
            // into this handler.
            if (e.PropertyName == nameof(SelectAllChecked))
            {
                return;
            }

            if (AllChecked())
            {
                // Writes the backing field through Set and not through the property, so the
                // setter's All call does not rewrite the items the user just changed.
                Set(() => SelectAllChecked, ref _selectAllChecked, true);
                return;
            }

            if (NothingChecked())
            {
                Set(() => SelectAllChecked, ref _selectAllChecked, false);
                return;
            }

            // A mixed selection, e.g. event log checked and device configuration unchecked, shows
            // the indeterminate state.
            Set(() => SelectAllChecked, ref _selectAllChecked, null);
        }

        /// <summary>
        /// Entfernt die nicht ausgewählten Dateien aus dem Snapshot und schließt das Fenster
        /// </summary>
        protected override void CloseOK()
        {
            // Unchecked single files are removed by their type.
            if (!EventLogFileChecked)
            {
                _fileDict.RemoveWhere(x => x.ControlFileType == ControlFileType.EventLogFile);
            }

            if (!DeviceConfigFileChecked)
            {
                _fileDict.RemoveWhere(x => x.ControlFileType == ControlFileType.DeviceConfigFile);
            }

            // For each shown name that is not selected, or for every name when the selection is
            // null, the first entry whose path ends with that name is removed. For example,
            // "a.csv" removes the entry whose path ends in "a.csv".
            var chartFiles = _fileDict.Where(x => x.ControlFileType == ControlFileType.ChartFile).ToList();
            if (chartFiles.Any())
            {
                foreach (var chartFileName in ChartFileNames)
                {
                    if (CheckedChartFileNames == null || !CheckedChartFileNames.Contains(chartFileName))
                    {
                        _fileDict.Remove(chartFiles.First(x => x.FileName.EndsWith(chartFileName)));

                    }
                }
            }


            base.CloseOK();
        }
    }
}
