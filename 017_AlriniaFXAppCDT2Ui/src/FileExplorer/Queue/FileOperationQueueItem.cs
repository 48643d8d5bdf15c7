/*
 * Wraps one deferred asynchronous file operation together with its state and its progress data.
 * Every state assignment raises StateChanged, and progress updates raise ProgressChanged. An item
 * starts as Waiting with indeterminate progress. Run moves it to InProgress, then to Completed on
 * success, or to Error on an exception unless it was already Canceled. CancelOperation, Delete and
 * SetError change the state from outside, and Run does nothing for a Deleted item. Copies between
 * device and local report numeric progress through SetProgress, while other operations only get
 * one indeterminate notification when they start.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue
{
    public class FileOperationQueueItem
    {
        public FileOperationQueueItem(Func<Task<bool>> operation, FileOperation fileOperation)
        {
            Operation = operation;
            FileOperation = fileOperation;
            FileOperationState = FileOperationState.Waiting;
            IsIndeterminate = true;
        }

        /// <summary>
        /// Keeps a CancellationTokenSource so CancelOperation can signal the running operation; the
        /// other constructor leaves Cts null, so canceling that item only changes its state.
        /// </summary>
        public FileOperationQueueItem(Func<Task<bool>> operation, FileOperation fileOperation, CancellationTokenSource cts)
        {
            Operation = operation;
            FileOperation = fileOperation;
            FileOperationState = FileOperationState.Waiting;
            Cts = cts;
            IsIndeterminate = true;
        }

        /// <summary>
        /// Only a Waiting or InProgress item can be canceled; Completed, Error, Canceled and
        /// Deleted items are left unchanged.
        /// </summary>
        public void CancelOperation()
        {
            if (FileOperationState == FileOperationState.Waiting || FileOperationState == FileOperationState.InProgress)
            {
                Cts?.Cancel();
                FileOperationState = FileOperationState.Canceled;
            }
        }

        public FileOperation FileOperation { get; }

        public Func<Task<bool>> Operation { get; }

        private FileOperationState _fileOperationState;
        public FileOperationState FileOperationState
        {
            get => _fileOperationState;
            // Private, so state changes only through the methods of this class; every assignment
            // raises StateChanged, even when the value is the same.
            private set
            {
                _fileOperationState = value;
                InvokeStateChanged();
            }
        }

        public virtual void InvokeStateChanged()
        {
            StateChanged?.Invoke(this, FileOperationState);
        }

        public event EventHandler<FileOperationState> StateChanged;
        public event EventHandler ProgressChanged;

        public string SourceFullName { get; set; }
        public string TargetFullName { get; set; }

        public CancellationTokenSource Cts { get; }

        public async Task<bool> Run()
        {
            if (FileOperationState == FileOperationState.Deleted)
            {
                return false;
            }
            FileOperationState = FileOperationState.InProgress;
            // Device-to-local and local-to-device copies skip this start notification because
            // their progress arrives through SetProgress.
            if (FileOperation != FileOperation.CopyFromDeviceToLocal && FileOperation != FileOperation.CopyFromLocalToDevice)
            {
                InvokeProgressChanged(); 
            }

            try
            {
                var operationResult = await Operation();
                // Only a true result moves the item to Completed with Progress 100; a false result
                // leaves the state at InProgress and raises no progress event.
                if (operationResult)
                {
                    FileOperationState = FileOperationState.Completed;
                    Progress = 100;
                    IsIndeterminate = false;
                    InvokeProgressChanged();
                }
                return operationResult;
            }
            catch (Exception)
            {
                // When a cancellation surfaces as an exception, the Canceled state set by
                // CancelOperation is kept instead of being overwritten with Error.
                if (FileOperationState != FileOperationState.Canceled)
                    FileOperationState = FileOperationState.Error;
                return false;
            }
        }

        /// <summary>
        /// Stores all values before raising a single ProgressChanged, so handlers see a matching
        /// set of progress, byte counts and rate with indeterminate mode off.
        /// </summary>
        public void SetProgress(double progress, uint totalBytes, uint writtenBytes, double dataTransferRate)
        {
            IsIndeterminate = false;
            Progress = progress;
            TotalBytes = totalBytes;
            WrittenBytes = writtenBytes;
            DataTransferRate = dataTransferRate;
            InvokeProgressChanged();
        }

        public bool IsIndeterminate { get; set; }
        public double Progress { get; set; }
        public uint WrittenBytes { get; set; }
        public uint TotalBytes { get; set; }
        public double DataTransferRate { get; set; }

        protected virtual void InvokeProgressChanged()
        {
            ProgressChanged?.Invoke(this, System.EventArgs.Empty);
        }

        public void Delete()
        {
            FileOperationState = FileOperationState.Deleted;
        }

        public void SetError()
        {
            FileOperationState = FileOperationState.Error;
        }
    }
}
