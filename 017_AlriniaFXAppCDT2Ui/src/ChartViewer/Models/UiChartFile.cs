/*
 * Wraps a parsed ChartFile as an MVVM Light view model for the chart viewer, copying header
 * fields, values and labels into bindable properties. The internal constructor reads the ChartFile
 * once and pushes each field through the public setters, so derived values are filled by the same
 * code as later edits. Setting FileName also sets FileNameWithoutPath, and setting FileType also
 * sets FileTypeLabel and DiagramType. Each setter returns early when the new value equals the
 * stored one, so PropertyChanged fires only on real changes. UiChartFileFactory fills
 * SubTypeLabel, HasSubTypes and LegendLabel after construction.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// ViewModelBase supplies RaisePropertyChanged. UiChartFileFactory creates the
    /// UiChartFileTorquePosition subclass instead of this type for torque-position files.
    /// </summary>
    public class UiChartFile : ViewModelBase
    {
        /// <summary>
        /// Source file, assigned once in the constructor; being get-only, it cannot be replaced
        /// afterwards.
        /// </summary>
        public ChartFile ChartFile { get; }

        /// <summary>
        /// Filled from ChartFile.ValuesAsSortedDouble. Unlike the other properties, its setter
        /// raises no PropertyChanged, so assigning a new list does not refresh bindings by itself.
        /// </summary>
        public List<double> Values { get; set; }

        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            // Keeps FileNameWithoutPath in step with the full name. For "C:\charts\out.chr" it
            // becomes "out.chr", and that property is notified before FileName itself.
            set
            {
                if (value == _fileName)
                {
                    return;
                }
                _fileName = value;
                FileNameWithoutPath = Path.GetFileName(_fileName);
                RaisePropertyChanged(nameof(FileName));
            }
        }

        private string _fileNameWithoutPath;
        public string FileNameWithoutPath
        {
            get { return _fileNameWithoutPath; }
            // Private setter; the FileName setter is its only writer, so the two values stay
            // consistent.
            private set
            {
                if (value == _fileNameWithoutPath)
                {
                    return;
                }
                _fileNameWithoutPath = value;
                RaisePropertyChanged(nameof(FileNameWithoutPath));
            }
        }

        private Version _version;
        public Version Version
        {
            get { return _version; }
            set
            {
                // Version overloads ==, comparing component values, so an equal but separate
                // Version instance raises nothing.
                if (value == _version)
                {
                    return;
                }
                _version = value;
                RaisePropertyChanged(nameof(Version));
            }
        }

        private DiagramType _diagramType;
        public DiagramType DiagramType
        {
            get { return _diagramType; }
            set
            {
                if (value == _diagramType)
                {
                    return;
                }
                _diagramType = value;
                RaisePropertyChanged(nameof(DiagramType));
            }
        }

        private ObservableCollection<UnitCalculation> _validUnitsY;
        public ObservableCollection<UnitCalculation> ValidUnitsY
        {
            get { return _validUnitsY; }
            set
            {
                // Compared by reference, so assigning a new collection holding the same units
                // still raises PropertyChanged.
                if (value == _validUnitsY)
                {
                    return;
                }
                _validUnitsY = value;
                RaisePropertyChanged(nameof(ValidUnitsY));
            }
        }

        private int? _breakValue;

        public int? BreakValue
        {
            get { return _breakValue; }
            set
            {
                // Lifted equality on int?, so null equals null but null differs from 0, and
                // switching between null and 0 notifies. EmptyValue below behaves the same way.
                if (value == _breakValue)
                {
                    return;
                }
                _breakValue = value;
                RaisePropertyChanged(nameof(BreakValue));
            }
        }

        private int? _emptyValue;

        public int? EmptyValue
        {
            get { return _emptyValue; }
            set
            {
                if (value == _emptyValue)
                {
                    return;
                }
                _emptyValue = value;
                RaisePropertyChanged(nameof(EmptyValue));
            }
        }

        /// <summary>
        /// Starts as Undefined, so assigning Undefined in the constructor hits the early return.
        /// FileTypeLabel then stays null and DiagramType keeps its default.
        /// TreeViewItemChartFile.Name would then return null unless a sub-type label is set.
        /// </summary>
        private ChartFileType _fileType = ChartFileType.Undefined;
        public ChartFileType FileType
        {
            get { return _fileType; }
            set
            {
                if (value == _fileType)
                {
                    return;
                }
                _fileType = value;
                // Label and diagram kind are derived from the enum through extension methods. Both
                // notify before FileType does, so a listener on FileType already sees matching
                // values.
                FileTypeLabel = _fileType.GetText();
                DiagramType = _fileType.GetDiagramType();
                RaisePropertyChanged(nameof(FileType));
            }
        }

        private string _axisLabelX;
        public string AxisLabelX
        {
            get { return _axisLabelX; }
            set
            {
                if (value == _axisLabelX)
                {
                    return;
                }
                _axisLabelX = value;
                RaisePropertyChanged(nameof(AxisLabelX));
            }
        }

        private string _axisLabelY;
        public string AxisLabelY
        {
            get { return _axisLabelY; }
            set
            {
                if (value == _axisLabelY)
                {
                    return;
                }
                _axisLabelY = value;
                RaisePropertyChanged(nameof(AxisLabelY));
            }
        }

        private string _subTypeLabel;
        public string SubTypeLabel
        {
            get { return _subTypeLabel; }
            // Not set by the constructor; UiChartFileFactory writes it after construction.
            // TreeViewItemChartFile.Name prefers it over FileTypeLabel when it is non-empty.
            set
            {
                if (value == _subTypeLabel)
                {
                    return;
                }
                _subTypeLabel = value;
                RaisePropertyChanged(nameof(SubTypeLabel));
            }
        }

        private bool _hasSubTypes;
        public bool HasSubTypes
        {
            get { return _hasSubTypes; }
            // Set to true by the factory only when the source has a sub-type text id; otherwise it
            // keeps its default of false.
            set
            {
                if (value == _hasSubTypes)
                {
                    return;
                }
                _hasSubTypes = value;
                RaisePropertyChanged(nameof(HasSubTypes));
            }
        }

        private string _legendLabel;
        public string LegendLabel
        {
            get { return _legendLabel; }
            // Built by the factory from the serial number, plus a newline and SubTypeLabel when a
            // sub-type exists.
            set
            {
                if (value == _legendLabel)
                {
                    return;
                }
                _legendLabel = value;
                RaisePropertyChanged(nameof(LegendLabel));
            }
        }

        private string _fileTypeLabel;
        public string FileTypeLabel
        {
            get { return _fileTypeLabel; }
            // Normally written by the FileType setter, so a direct assignment is overwritten the
            // next time FileType changes.
            set
            {
                if (value == _fileTypeLabel)
                {
                    return;
                }
                _fileTypeLabel = value;
                RaisePropertyChanged(nameof(FileTypeLabel));
            }
        }

        private ushort _fileNumber;
        public ushort FileNumber
        {
            get { return _fileNumber; }
            // Unsigned 16-bit. The factory treats Output and Current files numbered 0 to 3
            // specially when building SubTypeLabel.
            set
            {
                if (value == _fileNumber)
                {
                    return;
                }
                _fileNumber = value;
                RaisePropertyChanged(nameof(FileNumber));
            }
        }

        private ProductType _productType;
        public ProductType ProductType
        {
            get { return _productType; }
            // Mapped from the header's device ident type in the constructor; TreeViewItemChartFile
            // shows it through GetDisplayName.
            set
            {
                if (value == _productType)
                {
                    return;
                }
                _productType = value;
                RaisePropertyChanged(nameof(ProductType));
            }
        }

        private string _commissionNumber;
        public string CommissionNumber
        {
            get { return _commissionNumber; }
            set
            {
                if (value == _commissionNumber)
                {
                    return;
                }
                _commissionNumber = value;
                RaisePropertyChanged(nameof(CommissionNumber));
            }
        }

        private string _serialNumber;
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (value == _serialNumber)
                {
                    return;
                }
                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        private string _tag;
        public string Tag
        {
            get { return _tag; }
            set
            {
                if (value == _tag)
                {
                    return;
                }
                _tag = value;
                RaisePropertyChanged(nameof(Tag));
            }
        }

        private DateTime _saveTime;
        public DateTime SaveTime
        {
            get { return _saveTime; }
            set
            {
                // DateTime == compares ticks only and ignores Kind, so a local and a UTC value
                // with equal ticks count as equal. CreationTime below behaves the same way.
                if (value == _saveTime)
                {
                    return;
                }
                _saveTime = value;
                RaisePropertyChanged(nameof(SaveTime));
            }
        }

        private DateTime _creationTime;
        public DateTime CreationTime
        {
            get { return _creationTime; }
            set
            {
                if (value == _creationTime)
                {
                    return;
                }
                _creationTime = value;
                RaisePropertyChanged(nameof(CreationTime));
            }
        }

        private int _startingValueXAxis;
        public int StartingValueXAxis
        {
            get { return _startingValueXAxis; }
            set
            {
                if (value == _startingValueXAxis)
                {
                    return;
                }
                _startingValueXAxis = value;
                RaisePropertyChanged(nameof(StartingValueXAxis));
            }
        }

        private uint _steppingXAxis;
        public uint SteppingXAxis
        {
            get { return _steppingXAxis; }
            set
            {
                if (value == _steppingXAxis)
                {
                    return;
                }
                _steppingXAxis = value;
                RaisePropertyChanged(nameof(SteppingXAxis));
            }
        }

        private uint _setting1;
        public uint Setting1
        {
            get { return _setting1; }
            // Raw value copied from the header. It is shown in the tree details only when
            // Setting1Label is non-null, and Setting2 to Setting4 follow the same rule.
            set
            {
                if (value == _setting1)
                {
                    return;
                }
                _setting1 = value;
                RaisePropertyChanged(nameof(Setting1));
            }
        }

        private uint _setting2;
        public uint Setting2
        {
            get { return _setting2; }
            set
            {
                if (value == _setting2)
                {
                    return;
                }
                _setting2 = value;
                RaisePropertyChanged(nameof(Setting2));
            }
        }

        private uint _setting3;
        public uint Setting3
        {
            get { return _setting3; }
            set
            {
                if (value == _setting3)
                {
                    return;
                }
                _setting3 = value;
                RaisePropertyChanged(nameof(Setting3));
            }
        }

        private uint _setting4;
        public uint Setting4
        {
            get { return _setting4; }
            set
            {
                if (value == _setting4)
                {
                    return;
                }
                _setting4 = value;
                RaisePropertyChanged(nameof(Setting4));
            }
        }

        /// <summary>
        /// Null when the source has no text id for that setting. TreeViewItemChartFile checks for
        /// null to decide which setting rows to add. These labels are get-only, so they are fixed
        /// after construction and never notified.
        /// </summary>
        public TranslatableString Setting1Label { get; }
        public TranslatableString Setting2Label { get; }
        public TranslatableString Setting3Label { get; }
        public TranslatableString Setting4Label { get; }

        /// <summary>
        /// Internal, so code outside this assembly goes through UiChartFileFactory, which also
        /// fills the sub-type and legend fields left unset here.
        /// </summary>
        internal UiChartFile(ChartFile chartFile)
        {
            ChartFile = chartFile;
            // A null or empty text id gives an empty title. Otherwise the resource lookup is used,
            // and ResourceManager.GetString returns null for a missing key.
            var axisTitleX = string.IsNullOrEmpty(chartFile.AxisTitleTxtId_X) ? string.Empty : SoftwareTexts.ResourceManager.GetString(chartFile.AxisTitleTxtId_X);
            var axisTitleY = string.IsNullOrEmpty(chartFile.AxisTitleTxtId_Y) ? string.Empty : SoftwareTexts.ResourceManager.GetString(chartFile.AxisTitleTxtId_Y);

            Values = chartFile.ValuesAsSortedDouble;
            // The ObservableCollection constructor copies the enumerated units into a new
            // collection.
            ValidUnitsY = new ObservableCollection<UnitCalculation>(chartFile.GetValidAxisUnitsY());
            BreakValue = chartFile.BreakValue;
            EmptyValue = chartFile.EmptyValue;
            Version = chartFile.Header.Version;
            // Header strings are trimmed, so surrounding whitespace is dropped before display and
            // before IsTypeDeviceAndNumberEquals compares them. The FileName setter derives
            // FileNameWithoutPath from the trimmed value.
            FileName = chartFile.Header.FileName.Trim();
            // Routed through the FileType setter, which also derives FileTypeLabel and
            // DiagramType.
            FileType = chartFile.Header.FileType;
            FileNumber = chartFile.Header.FileNumber;
            ProductType = chartFile.Header.DeviceIdentType.MapToProductType();
            CommissionNumber = chartFile.Header.CommissionNumber.Trim();
            SerialNumber = chartFile.Header.SerialNumber.Trim();
            Tag = chartFile.Header.Tag.Trim();
            SaveTime = chartFile.Header.SaveTime;
            CreationTime = chartFile.Header.CreationTime;
            StartingValueXAxis = chartFile.Header.StartingValueXAxis;
            SteppingXAxis = chartFile.Header.SteppingXAxis;
            Setting1 = chartFile.Header.Setting1;
            Setting2 = chartFile.Header.Setting2;
            Setting3 = chartFile.Header.Setting3;
            Setting4 = chartFile.Header.Setting4;
            // An empty or null text id becomes a null label rather than an empty
            // TranslatableString.
            Setting1Label = string.IsNullOrEmpty(chartFile.Setting1LabelTxtId) ? null : new TranslatableString(chartFile.Setting1LabelTxtId);
            Setting2Label = string.IsNullOrEmpty(chartFile.Setting2LabelTxtId) ? null : new TranslatableString(chartFile.Setting2LabelTxtId);
            Setting3Label = string.IsNullOrEmpty(chartFile.Setting3LabelTxtId) ? null : new TranslatableString(chartFile.Setting3LabelTxtId);
            Setting4Label = string.IsNullOrEmpty(chartFile.Setting4LabelTxtId) ? null : new TranslatableString(chartFile.Setting4LabelTxtId);
            // Axis titles were resolved at the top of the constructor and are assigned last
            // through the notifying setters.
            AxisLabelX = axisTitleX;
            AxisLabelY = axisTitleY;
        }

        /// <summary>
        /// Matches two files by commission and serial number, file type and number, and creation
        /// and save times. Version, Tag, labels and Values are not compared. It returns false for
        /// null and at the first differing field. String comparison is ordinal and case-sensitive,
        /// so "ab12" and "AB12" differ.
        /// </summary>
        public bool IsTypeDeviceAndNumberEquals(UiChartFile comp)
        {
            if (comp == null)
            {
                return false;
            }
            if (CommissionNumber != comp.CommissionNumber)
            {
                return false;
            }
            if (SerialNumber != comp.SerialNumber)
            {
                return false;
            }
            if (FileType != comp.FileType)
            {
                return false;
            }
            if (FileNumber != comp.FileNumber)
            {
                return false;
            }
            if (CreationTime != comp.CreationTime)
            {
                return false;
            }
            if (SaveTime != comp.SaveTime)
            {
                return false;
            }
            return true;
        }
    }
}
