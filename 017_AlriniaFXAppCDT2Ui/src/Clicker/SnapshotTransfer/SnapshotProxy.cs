/*
 * Wraps one device snapshot for a transfer view. It carries the device's identity, size,
 * timestamp, progress and a translatable status, and raises a ReactiveUI change notification only
 * when a value actually changes. Every status comes from one shared static list built once from
 * the FileTransferStatus enum, so a status change swaps one cached item for another. Reset
 * prepares the proxy for another transfer pass. FilesToTransfer collects the FileToTransfer
 * entries, which point back to this proxy through Parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using ReactiveUI;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer
{
    public class SnapshotProxy : DisposableReactiveObject
    {
        private string _serialNumber;
        private ProductType _productType;
        private DeviceIdentType _deviceIdentType;
        private string _firmwareVersion;
        private string _dataDefinitionVersion;
        private long? _sizeInBytes;
        private long _transferredBytes;
        private DateTime _timestamp;
        private string _transferredSnapshotPath;
        private double _progress;
        private TranslatableValueDisplayItem<FileTransferStatus> _snapshotStatus;

        /// <summary>
        /// The status starts as Undefined. This works because the static SnapshotStatusItems list
        /// is filled during type initialization, before any instance exists; it throws if Undefined
        /// has no TextIdAttribute.
        /// </summary>
        public SnapshotProxy(string baseDirectory)
        {
            BaseDirectory = baseDirectory;
            FilesToTransfer = new List<FileToTransfer>();

            SetSnapshotStatus(FileTransferStatus.Undefined);
        }

        public string BaseDirectory { get; }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == _serialNumber) return;
                _serialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        public ProductType ProductType
        {
            get => _productType;
            set
            {
                if (value == _productType) return;
                _productType = value;
                this.RaisePropertyChanged();
            }
        }

        public DeviceIdentType DeviceIdentType
        {
            get => _deviceIdentType;
            set
            {
                if (value == _deviceIdentType) return;
                _deviceIdentType = value;
                this.RaisePropertyChanged();
            }
        }

        public string FirmwareVersion
        {
            get => _firmwareVersion;
            set
            {
                if (value == _firmwareVersion) return;
                _firmwareVersion = value;
                this.RaisePropertyChanged();
            }
        }

        public string DataDefinitionVersion
        {
            get => _dataDefinitionVersion;
            set
            {
                if (value == _dataDefinitionVersion) return;
                _dataDefinitionVersion = value;
                this.RaisePropertyChanged();
            }
        }

        public long? SizeInBytes
        {
            get => _sizeInBytes;
            set
            {
                if (value == _sizeInBytes) return;
                _sizeInBytes = value;
                this.RaisePropertyChanged();
                // SizeInKb is derived from SizeInBytes, so its change is announced here too.
                // Without this, bindings to the formatted size would keep showing the old text.
                this.RaisePropertyChanged(nameof(SizeInKb));
            }
        }

        public long TransferredBytes
        {
            get => _transferredBytes;
            set
            {
                if (value == _transferredBytes) return;
                _transferredBytes = value;
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Empty while the size is unknown. Otherwise FileSizeCalculator picks the unit itself
        /// (FileSizeUnit.Auto), so the text is not necessarily in kilobytes.
        /// </summary>
        public string SizeInKb
        {
            get
            {
                if (!SizeInBytes.HasValue) return string.Empty;

                return FileSizeCalculator.GetDetailedFileSizeString(SizeInBytes.Value, FileSizeUnit.Auto);
            }
        }

        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                if (value.Equals(_timestamp)) return;
                _timestamp = value;
                this.RaisePropertyChanged();
            }
        }

        public string TransferredSnapshotPath
        {
            get => _transferredSnapshotPath;
            set
            {
                if (value == _transferredSnapshotPath) return;
                _transferredSnapshotPath = value;
                this.RaisePropertyChanged();
            }
        }

        public double Progress
        {
            get => _progress;
            set
            {
                // double.Epsilon is the smallest positive double, so only an exact repeat is
                // skipped. For example, going from 0.5 to 0.5000001 still raises a change.
                if (Math.Abs(value - _progress) < double.Epsilon) return;
                _progress = value;
                this.RaisePropertyChanged();
            }
        }

        public TranslatableValueDisplayItem<FileTransferStatus> SnapshotStatus
        {
            get => _snapshotStatus;
            private set
            {
                // Comparing references is enough because every item comes from the shared
                // SnapshotStatusItems list. Setting the same status twice therefore gives the same
                // instance and raises nothing.
                if (ReferenceEquals(value, _snapshotStatus)) return;
                _snapshotStatus = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Builds one display item for each FileTransferStatus value that has a TextIdAttribute,
        /// pairing the value with a TranslatableString of its text id; values without the attribute
        /// are left out.
        /// </summary>
        private static List<TranslatableValueDisplayItem<FileTransferStatus>> Create()
        {
            var fileTransferStatusItems = EnumHelper.GetValues<FileTransferStatus>();
            var fileTransferStatusList = new List<TranslatableValueDisplayItem<FileTransferStatus>>();

            foreach (var fileTransferStatusItem in fileTransferStatusItems)
            {
                if (EnumHelper<FileTransferStatus>.GetAttribute(fileTransferStatusItem, typeof(Client.Modules.Utils.Common.Logic.Text.TextIdAttribute)) is Client.Modules.Utils.Common.Logic.Text.TextIdAttribute attribute)
                {
                    fileTransferStatusList.Add(new TranslatableValueDisplayItem<FileTransferStatus>(fileTransferStatusItem, new TranslatableString(attribute.TxtId)));
                }
            }

            return fileTransferStatusList;
        }

        /// <summary>
        /// Shared by all instances and built once, when the type is initialized.
        /// </summary>
        private static readonly List<TranslatableValueDisplayItem<FileTransferStatus>> SnapshotStatusItems = Create();

        /// <summary>
        /// A plain list with no change notification, so clearing or filling it updates no binding;
        /// Reset clears it.
        /// </summary>
        public List<FileToTransfer> FilesToTransfer { get; }

        public void SetSnapshotStatus(FileTransferStatus fileTransferStatus)
        {
            // Single throws InvalidOperationException unless exactly one cached item has this
            // value, so a status that Create left out cannot be set.
            SnapshotStatus = SnapshotStatusItems.Single(x => x.Value == fileTransferStatus);
        }

        /// <summary>
        /// A snapshot already Transferred keeps that status; any other status goes back to Queued.
        /// Progress, the transferred path, the byte count and the file list are cleared, while
        /// identity, size and timestamp are kept.
        /// </summary>
        public void Reset()
        {
            if (SnapshotStatus.Value != FileTransferStatus.Transferred)
            {
                SetSnapshotStatus(FileTransferStatus.Queued);
            }

            Progress = 0.0d;
            TransferredSnapshotPath = null;
            TransferredBytes = 0L;
            FilesToTransfer.Clear();
        }
    }
}
