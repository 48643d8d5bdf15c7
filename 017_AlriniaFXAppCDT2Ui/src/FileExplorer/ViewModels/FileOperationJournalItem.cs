/*
 * Mirrors one queued file operation for display. The constructor copies the queue item's state and
 * subscribes to its ProgressChanged and StateChanged events, and the handlers then copy progress,
 * byte counts and state into bindable properties. For copies between the local side and the
 * device, a stopwatch times the transfer so an average rate in KBit/s can be shown. The cancel
 * command is enabled only while the operation is Waiting or InProgress, and it forwards to the
 * queue item.
 */
using System;
using System.Diagnostics;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels;

/// <summary>
/// Used to display a running <see cref="FileOperation"/>
/// </summary>
public class FileOperationJournalItem : ViewModelBase
{
    #region Members

    /// <summary>
    /// Starts on the first progress event while Progress is below 100. Stops when Progress reaches
    /// 100 or the state becomes Canceled or Error. Its elapsed time is the divisor for the average
    /// transfer rate.
    /// </summary>
    private readonly Stopwatch _stopwatch;

    private FileOperationState _currentState;
    private string _progressString;
    private string _detailedProgressString;
    private double _progress;
    private bool _isIndeterminate;
    private uint _totalBytes;
    private uint _currentBytes;
    private ProductType _productType;
    private string _fileSize;
    private string _dataTransferRateInfo;

    #endregion

    #region Properties

    public FileOperation FileOperation { get; }

    public FileOperationQueueItem OperationQueueItem { get; }

    /// <summary>
    /// Gets the cancel <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand CancelOperationCommand { get; }

    public FileOperationState CurrentState
    {
        get => _currentState;
        set => Set(ref _currentState, value);
    }

    public string ProgressString
    {
        get => _progressString;
        set => Set(ref _progressString, value);
    }

    public string DetailedProgressString
    {
        get => _detailedProgressString;
        set => Set(ref _detailedProgressString, value);
    }

    public double Progress
    {
        get => _progress;
        set => Set(ref _progress, value);
    }

    public bool IsIndeterminate
    {
        get => _isIndeterminate;
        set => Set(ref _isIndeterminate, value);
    }

    public uint TotalBytes
    {
        get => _totalBytes;
        set => Set(ref _totalBytes, value);
    }

    public uint CurrentBytes
    {
        get => _currentBytes;
        set => Set(ref _currentBytes, value);
    }

    public ProductType ProductType
    {
        get => _productType;
        set => Set(ref _productType, value);
    }

    /// <summary>
    /// Filled only for copy operations. A null value makes the progress handler compute it on the
    /// next event, even when TotalBytes already matches.
    /// </summary>
    public string FileSize
    {
        get => _fileSize;
        set
        {
            if (value == _fileSize)
                return;

            _fileSize = value;
            RaisePropertyChanged(() => FileSize);
        }
    }

    public string DataTransferRateInfo
    {
        get => _dataTransferRateInfo;
        set => Set(ref _dataTransferRateInfo, value);
    }

    #endregion

    #region Constructor

    public FileOperationJournalItem(FileOperationQueueItem fileOperationQueueItem)
    {
        OperationQueueItem = fileOperationQueueItem;
        OperationQueueItem.ProgressChanged += OperationQueueItemOnProgressChanged;
        OperationQueueItem.StateChanged += FileOperationQueueItemOnStateChanged;
        CurrentState = fileOperationQueueItem.FileOperationState;

        FileOperation = fileOperationQueueItem.FileOperation;
        IsIndeterminate = OperationQueueItem.IsIndeterminate;
        _stopwatch = new Stopwatch();

        // The CanExecute lambda reads CurrentState, so cancelling is refused once the state has
        // moved to a finished, canceled or error state.
        CancelOperationCommand = new RelayCommand(CancelOperation, () =>
            CurrentState == FileOperationState.Waiting || CurrentState == FileOperationState.InProgress);

    }

    #endregion

    #region View Backing

    private void OperationQueueItemOnProgressChanged(object sender, EventArgs e)
    {
        IsIndeterminate = OperationQueueItem.IsIndeterminate;

        // The total size is reread only for the two copy operations, and only when the queue
        // item's total differs or FileSize has not been built yet.
        if ((OperationQueueItem.FileOperation == FileOperation.CopyFromLocalToDevice ||
                OperationQueueItem.FileOperation == FileOperation.CopyFromDeviceToLocal) &&
            (OperationQueueItem.TotalBytes != TotalBytes || FileSize == null))
        {
            TotalBytes = OperationQueueItem.TotalBytes;
            FileSize = FileSizeCalculator.GetDetailedFileSizeString(TotalBytes, FileSizeUnit.Kilobyte);
        }

        // This test uses the Progress value from the previous event, because Progress is only
        // refreshed from the queue item further down.
        if (_stopwatch.IsRunning == false && Progress < 100)
        {
            _stopwatch.Start();
        }
        else if (Math.Abs(Progress - 100) < double.Epsilon)
        {
            _stopwatch.Stop();
        }

        CurrentBytes = OperationQueueItem.WrittenBytes;
        Progress = OperationQueueItem.Progress;
        // F1 keeps one decimal, so 42.35 becomes "42.4 %", with the decimal separator taken from
        // the current culture.
        ProgressString = $"{Progress:F1} %";
        DetailedProgressString = FileSizeCalculator.GetDetailedFileSizeString(CurrentBytes, FileSizeUnit.Auto) +
                                 " von " +
                                 FileSizeCalculator.GetDetailedFileSizeString(TotalBytes, FileSizeUnit.Auto);

        // Requiring elapsed seconds above zero keeps the division below from dividing by zero on
        // the first event.
        if ((OperationQueueItem.FileOperation == FileOperation.CopyFromLocalToDevice ||
             OperationQueueItem.FileOperation == FileOperation.CopyFromDeviceToLocal) &&
            _stopwatch.Elapsed.TotalSeconds > 0)
        {
            if (CurrentBytes == TotalBytes)
            {
                // Once all bytes are written, only the average is shown. For example, 1,048,576
                // bytes over 8 s gives 1048576 × 8 / 1024 / 8 = 1024.00 KBit/s.
                DataTransferRateInfo = string.Format("Ø {0:F2} KBit/s", CurrentBytes * 8.0 /1024.0 / _stopwatch.Elapsed.TotalSeconds);
            }
            else
            {
                // While the copy is still running, the queue item's current rate is shown first,
                // followed by the running average.
                DataTransferRateInfo = string.Format("{0:F2} KBit/s / Ø {1:F2} KBit/s", OperationQueueItem.DataTransferRate, CurrentBytes * 8.0 /1024.0 / _stopwatch.Elapsed.TotalSeconds);
            }
        }
    }

    private void CancelOperation()
    {
        OperationQueueItem.CancelOperation();
    }

    /// <summary>
    /// Stopping the clock on Canceled or Error freezes the elapsed time that the rate calculation
    /// uses.
    /// </summary>
    private void FileOperationQueueItemOnStateChanged(object sender, FileOperationState e)
    {
        CurrentState = e;
        if (e == FileOperationState.Canceled || e == FileOperationState.Error)
        {
            _stopwatch.Stop();
        }
    }

    #endregion
}
