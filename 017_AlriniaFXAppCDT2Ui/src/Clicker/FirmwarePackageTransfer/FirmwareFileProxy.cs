/*
 * Two data holders for firmware packages and the files they contain. FirmwareFileProxy is a plain
 * bag of auto-properties: it raises no change notifications and nothing ties its size,
 * transferred-bytes and progress values together. FirmwarePackageProxy derives from
 * DisposableReactiveObject. Each of its settable properties compares the new value with its
 * backing field, returns early on a match, and otherwise stores the value and raises
 * PropertyChanged. SizeInMb has no field of its own; it is computed from SizeInBytes, so the
 * SizeInBytes setter raises both notifications. FullPackageBasePath is fixed at construction.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer;

/// <summary>
/// Nothing links these values to each other: code that updates a transfer must set
/// TransferredBytes, Progress and SizeInBytes separately, and no listener is told when any of them
/// changes.
/// </summary>
public class FirmwareFileProxy
{
    #region Properties

    public long SizeInBytes { get; set; }

    public long TransferredBytes { get; set; }
    public string SourcePath { get; set; }
    public byte[] SourceBytes { get; set; }
    public string TargetPath { get; set; }
    public decimal Progress { get; set; }
    public DateTime LastModified { get; set; }

    #endregion
}

/// <summary>
/// Package description for views to bind to; each setter below skips equal values so that redundant
/// PropertyChanged events are not raised.
/// </summary>
public class FirmwarePackageProxy : DisposableReactiveObject
{
    #region Fields

    private Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType _productType;
    private string _firmwareVersionString;
    private long? _sizeInBytes;
    private DateTime _timestamp;
    private FirmwarePackageStatus _firmwarePackageStatus;
    private Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.EmbeddedVersion _version;

    #endregion

    #region Properties

    /// <summary>
    /// Get-only and assigned only in the constructor, so this stays unchanged for the lifetime of
    /// the instance and raises no notification.
    /// </summary>
    public string FullPackageBasePath { get; }

    public FirmwarePackageProxy(string fullPackageBasePath)
    {
        FullPackageBasePath = fullPackageBasePath;
    }

    public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType ProductType
    {
        get
        {
            return _productType;
        }

        set
        {
            if (value == _productType)
            {
                return;
            }

            _productType = value;
            this.RaisePropertyChanged(nameof(ProductType));
        }
    }

    public string FirmwareVersionString
    {
        get
        {
            return _firmwareVersionString;
        }

        set
        {
            if (value == _firmwareVersionString)
            {
                return;
            }

            _firmwareVersionString = value;
            this.RaisePropertyChanged(nameof(FirmwareVersionString));
        }
    }

    public long? SizeInBytes
    {
        get
        {
            return _sizeInBytes;
        }

        set
        {
            // Lifted nullable comparison: null equals null, so setting null twice is a no-op,
            // while a change from null to 0 stores the value and notifies.
            if (value == _sizeInBytes)
            {
                return;
            }

            _sizeInBytes = value;

            this.RaisePropertyChanged(nameof(SizeInBytes));
            // SizeInMb has no setter or field, so raising it here is the only signal that its
            // computed text has changed; any new input to SizeInMb needs the same extra
            // notification.
            this.RaisePropertyChanged(nameof(SizeInMb));
        }
    }

    public string SizeInMb
    {
        get
        {
            // A null size yields an empty string; otherwise the value is cast to long and
            // formatted with the megabyte unit on every read.
            return SizeInBytes != null ? FileExplorer.FileSystemItems.Base.FileSizeCalculator.GetDetailedFileSizeString((long)SizeInBytes, FileExplorer.FileSystemItems.Base.FileSizeUnit.Megabyte) : string.Empty;
        }
    }

    public DateTime Timestamp
    {
        get
        {
            return _timestamp;
        }

        set
        {
            if (value == _timestamp)
            {
                return;
            }

            _timestamp = value;
            this.RaisePropertyChanged(nameof(Timestamp));
        }
    }

    public FirmwarePackageStatus FirmwarePackageStatus
    {
        get
        {
            return _firmwarePackageStatus;
        }

        set
        {
            if (value == _firmwarePackageStatus)
            {
                return;
            }

            _firmwarePackageStatus = value;
            this.RaisePropertyChanged(nameof(FirmwarePackageStatus));
        }
    }

    public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.EmbeddedVersion Version
    {
        get { return _version; }

        set
        {
            // Compares by reference, so a distinct EmbeddedVersion instance that holds equal
            // content still replaces the field and raises a notification.
            if (ReferenceEquals(value, _version))
            {
                return;
            }

            _version = value;
            this.RaisePropertyChanged(nameof(Version));
        }
    }

    #endregion
}
