/*
 * Builds a snapshot of a SevenActuator by reading all its data objects and then downloading each
 * file listed in the actuator's SNAPSHOT directory, packet by packet, through FTP request
 * messages. CreateSnapshotAsync runs these steps in order, and both steps report per-step progress
 * through OnProgressChanged into TotalSnapshotProgress, which folds them into one overall figure
 * across seven steps. Current action, progress, cancellation and in-progress flags are published
 * through behavior subjects, so late subscribers get the latest value. One cancellation token
 * source is shared by the running snapshot and Cancel, and it is replaced or renewed at the start
 * of each run.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;

using MoreLinq.Extensions;
using Newtonsoft.Json;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

// ReSharper disable CommentTypo

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Snapshot
{
    public class SnapshotService
    {
        private const string SnapshotDirectory = "SNAPSHOT";
        private readonly SevenActuator _actuator;
        /// <summary>
        /// Recreated for each run, so overall progress starts again from zero.
        /// </summary>
        private TotalSnapshotProgress _totalSnapshotProgress;

        /// <summary>
        /// Shared by the running snapshot and Cancel; ResetCancellationToken may swap it at the
        /// start of a run.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private readonly BehaviorSubject<SnapshotFile> _snapshotFileSubject = new BehaviorSubject<SnapshotFile>(null);
        private readonly BehaviorSubject<double> _progressSubject = new BehaviorSubject<double>(0);
        private readonly BehaviorSubject<double> _progressSubjectTotal = new BehaviorSubject<double>(0);
        private readonly BehaviorSubject<string> _currentAction = new BehaviorSubject<string>("");
        private readonly BehaviorSubject<bool> _isCancelling = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<bool> _isCancelled = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<bool> _isInProgress = new BehaviorSubject<bool>(false);

        public SnapshotService(SevenActuator actuator)
        {
            _actuator = actuator;
        }

        public IObservable<SnapshotFile> SnapshotFileObs => _snapshotFileSubject;
        public IObservable<double> Progress => _progressSubject;
        public IObservable<double> ProgressTotal => _progressSubjectTotal;
        public IObservable<string> CurrentAction => _currentAction;
        public IObservable<bool> IsCancelling => _isCancelling;
        public IObservable<bool> IsCancelled => _isCancelled;
        public IObservable<bool> IsInProgress => _isInProgress;

        /// <summary>
        /// Only one run may be active at a time; a second call while one is running throws. A
        /// cancel detected between steps ends the run with OperationCanceledException. Either way,
        /// the finally block resets the cancelling and in-progress flags. The built file is pushed
        /// to SnapshotFileObs only when both steps finish.
        /// </summary>
        public async Task<SnapshotFile> CreateSnapshotAsync(CancellationTokenSource cancellationToken = null)
        {
            if (_isInProgress.Value)
                throw new InvalidOperationException("creating snapshot is already in progress");

            // The flag is set before any await, so an overlapping call made after this point is
            // rejected by the check above.
            _isInProgress.OnNext(true);

            _totalSnapshotProgress = new TotalSnapshotProgress(numberOfActionsTotal: 7);
            // Forwards overall progress for this run only; the subscription is disposed in the
            // finally block.
            var totalProgressSub = _totalSnapshotProgress.ProgressSubject.Subscribe(x => _progressSubjectTotal.OnNext(x));

            var snapshotFile = new SnapshotFile();
            // The token must be settled before the cancel flags are cleared and before the first
            // step starts using it.
            ResetCancellationToken(cancellationToken);
            ResetCancelObservables();

            try
            {
                // The read is awaited to completion before the repository contents are taken.
                var dataObjects = await ReadAllDataObjectsAsync(_cancellationTokenSource);
                snapshotFile.UpdateActuatorProperties(_actuator);
                snapshotFile.DataObjects = dataObjects;

                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource.Token.ThrowIfCancellationRequested();

                // Returns null if the actuator has no communication manager, if no file names are
                // listed, or if cancelled mid-download.
                var snapshotDataFiles = await GetSnapShotData(_cancellationTokenSource);
                snapshotFile.SnapshotDataFiles = snapshotDataFiles;

                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource.Token.ThrowIfCancellationRequested();

                _currentAction.OnNext("snapshot file is being created...");
                _snapshotFileSubject.OnNext(snapshotFile);
                _currentAction.OnNext("");
            }
            finally
            {
                totalProgressSub.Dispose();
                _isCancelling.OnNext(false);
                _isInProgress.OnNext(false);
            }

            return snapshotFile;
        }

        /// <summary>
        /// First asks for the directory listing to learn its packet count, then fetches one listing
        /// entry per packet index to collect file names. For each name it requests file info, then
        /// pulls data packets until a status other than Ok or an empty response arrives. A cancel
        /// during a download discards every file and returns null.
        /// </summary>
        public async Task<IList<CharacteristicFile>> GetSnapShotData(CancellationTokenSource cancellationTokenSource)
        {
            var sevenActuatorCommunicationManager = _actuator.CommunicationManager;

            if (sevenActuatorCommunicationManager == null)
                return null;

            var fileNameList = new List<string>();
            IList<CharacteristicFile> snapshotCharacteristicFile = null;

            var getList = await sevenActuatorCommunicationManager.SendFtpRequest(new FTP_Message()
            {
                FilePath = SnapshotDirectory, NonStream = 1,
            });

            if (getList?.Ftp == null) return null;

            var packetCount = getList.Ftp.PacketCount;

            // Listing packets are numbered from 1 up to and including the reported packet count.
            for (uint packetCounter = 1; packetCounter <= packetCount; packetCounter++)
            {
                var response = await sevenActuatorCommunicationManager.SendFtpRequest(new FTP_Message()
                {
                    PacketIdx = packetCounter,
                    FilePath = SnapshotDirectory, NonStream = 1,
                });

                if (response != null)
                {
                    if (response.Ftp?.FileInfo?.Name != null)
                        fileNameList.Add(response.Ftp.FileInfo.Name);
                }
            }

            if (fileNameList.Count > 0)
            {
                snapshotCharacteristicFile = new List<CharacteristicFile>();
            }

            // Incremented before each file, so the first downloaded file is step 2, following the
            // data-object read as step 1.
            var montageActionNumber = 1;

            foreach (var fileName in fileNameList)
            {
                var packetIndex = (uint)1;
                double progress = 0;
                // Asks for 512-byte packets, but the packet size that comes back is the one used
                // for the data requests.
                var getFileInfo = await sevenActuatorCommunicationManager.SendFtpRequest(new FTP_Message()
                    { PacketSize = 512, FilePath = fileName, NonStream = 1, });

               if (getFileInfo?.Ftp?.FileInfo == null)
                        continue;

               var packetSize = getFileInfo.Ftp.PacketSize;
               var fileSize = getFileInfo.Ftp.FileInfo.Size;
               var characteristicFile = new CharacteristicFile
               {
                   FileName = fileName,
               };

               montageActionNumber++;

                do
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        ReportCancelled();
                        return null;
                    }

                    // Data requests carry only the packet index and size, with no file path.
                    var response = await sevenActuatorCommunicationManager.SendFtpRequest(new FTP_Message()
                    {
                        PacketIdx = packetIndex, PacketSize = packetSize, NonStream = 1,
                    });

                    if (response?.Ftp != null)
                    {
                        // Reports the fraction gathered before this packet's data is added.
                        OnProgressChanged(progress, montageActionNumber);

                        if (response.Ftp.Data != null && response.Ftp.Data.Length > 0)
                        {
                            // Fraction of the file received so far; for example, a 2048-byte file
                            // read in 512-byte packets adds 0.25 per packet.
                            progress += fileSize > 0 ? (double)response.Ftp.Data.Length / fileSize : 0;
                            characteristicFile.AddData(response.Ftp.Data.ToByteArray());
                        }

                        packetIndex++;

                        // In this do-while(true) loop, continue fetches the next packet. Any other
                        // status, or a missing response, ends this file and keeps the data already
                        // gathered.
                        if (response.Ftp.StatusCode == FtpTransferStatusCode.Ok)
                            continue;
                    }

                    // The null-conditional only matters when the list was never created, which
                    // cannot happen once a name is in the list.
                    snapshotCharacteristicFile?.Add(characteristicFile);
                    break;
                } while (true);
            }

            return snapshotCharacteristicFile;
        }

        public async Task<string> SaveSnapshotAsync(SnapshotFile snapshotFile, string path,
            SnapshotAppDescription description)
        {
            if (snapshotFile == null)
                throw new ArgumentNullException(nameof(snapshotFile));

            var snapshotFileCreator = new SnapshotFileWriter(description);
            return await snapshotFileCreator.WriteAsync(snapshotFile, path);
        }

        /// <summary>
        /// Progress from the actuator's read stream is reported as step 1. The result is taken
        /// afterwards from the data-object repository, not from the stream itself.
        /// </summary>
        private async Task<IReadOnlyList<DataObject>> ReadAllDataObjectsAsync(CancellationTokenSource cancellationTokenSource)
        {
            _currentAction.OnNext("Data objects are being read...");

            var readDataObjectObs = _actuator.ReadAllDataObjects(cancellationTokenSource.Token);

            if (readDataObjectObs != null)
                await readDataObjectObs.Do(x => { OnProgressChanged(x.Progress, actionNumber: 1); }).DefaultIfEmpty();

            return _actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAll();
        }

        private void OnProgressChanged(double progress, int actionNumber)
        {
            _progressSubject.OnNext(progress);
            // Each step's progress is expected to run from 0 to 1 and to be cumulative, not a
            // per-packet amount.
            _totalSnapshotProgress.UpdateProgress(progress, actionNumber);
        }

        private void ResetCancelObservables()
        {
            _isCancelling.OnNext(false);
            _isCancelled.OnNext(false);
        }

        /// <summary>
        /// A source supplied by the caller replaces the current one after that one is disposed, so
        /// Cancel acts on the caller's source. Without one, the existing source is reused unless it
        /// was already cancelled.
        /// </summary>
        private void ResetCancellationToken(CancellationTokenSource cancellationToken)
        {
            if (cancellationToken != null)
            {
                _cancellationTokenSource.Dispose();
                _cancellationTokenSource = cancellationToken;
            }
            else
            {
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    _cancellationTokenSource.Dispose();
                    _cancellationTokenSource = new CancellationTokenSource();
                }
            }
        }

        private void ReportCancelled()
        {
            _isCancelled.OnNext(true);
            _isCancelling.OnNext(false);
        }

        /// <summary>
        /// Only requests cancellation; the run stops at its next check and then updates the
        /// cancelled and cancelling flags.
        /// </summary>
        public void Cancel()
        {
            _isCancelling.OnNext(true);
            _cancellationTokenSource.Cancel(false);
        }
    }

    /// <summary>
    /// Combines per-step progress into one total, where each of the configured steps can add up to
    /// 1/N.
    /// </summary>
    internal class TotalSnapshotProgress
    {
        private readonly int _numberOfActionsTotal;
        private double _progressTotal;
        private double _lastProgressTotal;
        private int _currentActionNumber = 1;

        public TotalSnapshotProgress(int numberOfActionsTotal)
        {
            _numberOfActionsTotal = numberOfActionsTotal;
            ProgressSubject = new BehaviorSubject<double>(0);
        }

        public BehaviorSubject<double> ProgressSubject { get; }

        public void UpdateProgress(double value, int currentActionNumber)
        {
            // On a step change, the last reported total becomes the new base. For example, with N
            // = 7, after step 1 reports 1.0 the total is about 0.143. Step 2 reporting 0.5 then
            // gives about 0.143 + 0.071 = 0.214.
            if (_currentActionNumber != currentActionNumber)
            {
                _progressTotal = _lastProgressTotal;
            }

            // Steps beyond the configured count still add to the total, so more than six files can
            // push it above 1.
            var progressTransformed = value / _numberOfActionsTotal;
            var progressTotal = _progressTotal + progressTransformed;
            ProgressSubject.OnNext(progressTotal);
            _lastProgressTotal = progressTotal;
            _currentActionNumber = currentActionNumber;
        }
    }
}
