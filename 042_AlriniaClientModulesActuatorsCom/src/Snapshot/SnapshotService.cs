/*
 * Builds a snapshot of an actuator by reading three parts in a fixed order (data objects,
 * characteristics, then the event log) and assembling them into a SnapshotFile. The file is then
 * published and returned. Each run reports its state through behavior subjects: the current
 * phase's progress, the weighted overall progress, a text action, and in-progress, cancelling and
 * cancelled flags. Runs share one CancellationTokenSource, which Cancel trips and
 * CreateSnapshotAsync replaces when needed. TotalSnapshotProgress turns each phase's 0..1 progress
 * into an overall fraction by giving each phase an equal share.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotService : IDisposable
    {
        private readonly AlriniaActuatorBase _actuator;
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Starts as null, so subscribers see null until the first run completes.
        /// </summary>
        private readonly BehaviorSubjectEx<SnapshotFile> _snapshotFileSubject;
        private readonly BehaviorSubjectEx<double> _progressSubject;
        private readonly BehaviorSubjectEx<double> _progressSubjectTotal;
        private readonly BehaviorSubjectEx<string> _currentAction;
        private readonly BehaviorSubjectEx<bool> _isCancelling;
        private readonly BehaviorSubjectEx<bool> _isCancelled;
        private readonly BehaviorSubjectEx<bool> _isInProgress;

        private TotalSnapshotProgress _totalSnapshotProgress;


        public SnapshotService(AlriniaActuatorBase actuator)
        {
            _actuator = actuator ?? throw new ArgumentNullException(nameof(actuator));
            _snapshotFileSubject = new BehaviorSubjectEx<SnapshotFile>(null);
            _progressSubject = new BehaviorSubjectEx<double>(0);
            _progressSubjectTotal = new BehaviorSubjectEx<double>(0);
            _currentAction = new BehaviorSubjectEx<string>("");
            // Replaced per run by ResetCancellationToken, so Cancel always targets the source of
            // the current or next run.
            _cancellationTokenSource = new CancellationTokenSource();
            _isCancelling = new BehaviorSubjectEx<bool>(false);
            _isCancelled = new BehaviorSubjectEx<bool>(false);
            _isInProgress = new BehaviorSubjectEx<bool>(false);
        }

        public IObservable<SnapshotFile> SnapshotFileObs => _snapshotFileSubject.GetSubject(nameof(SnapshotFileObs));
        public IObservable<double> Progress => _progressSubject.GetSubject(nameof(Progress));

        /// <summary>
        /// Reports the total progress for the entire snapshot reading (data objects, characteristics, event log = 3)
        /// </summary>
        public IObservable<double> ProgressTotal => _progressSubjectTotal.GetSubject(nameof(ProgressTotal));

        public IObservable<string> CurrentAction => _currentAction.GetSubject(nameof(CurrentAction));
        public IObservable<bool> IsCancelling => _isCancelling.GetSubject(nameof(IsCancelling));
        public IObservable<bool> IsCancelled => _isCancelled.GetSubject(nameof(IsCancelled));
        public IObservable<bool> IsInProgress => _isInProgress.GetSubject(nameof(IsInProgress));

        /// <summary>
        /// The Rx cancellation token passed by FromAsync is ignored; the run uses the service's own
        /// token source.
        /// </summary>
        public IObservable<SnapshotFile> CreateSnapshotObs => Observable.FromAsync(x => CreateSnapshotAsync());

        public async Task<SnapshotFile> CreateSnapshotAsync(CancellationTokenSource cancellationToken = null)
        {
            // A second call while a run is active throws rather than starting an overlapping read.
            if (_isInProgress.GetSubject(nameof(CreateSnapshotAsync)).Value)
                throw new InvalidOperationException("creating snapshot is already in progress");

            _isInProgress.GetSubject(nameof(CreateSnapshotAsync)).OnNext(true);
            // Recreated for each run so that overall progress restarts at 0, with three equally
            // weighted phases.
            _totalSnapshotProgress = new TotalSnapshotProgress(3);
            var totalProgressSub =
                _totalSnapshotProgress.ProgressSubject.GetSubject(nameof(CreateSnapshotAsync))
                    .Subscribe(x => _progressSubjectTotal.GetSubject(nameof(CreateSnapshotAsync))
                        .OnNext(x));

            var snapshotFile = new SnapshotFile();
            // Must come before the first read, because the readers take the token from
            // _cancellationTokenSource.
            ResetCancellationToken(cancellationToken);
            ResetCancelObservables();

            try
            {
                // The phases run strictly one after another; cancellation is checked only between
                // them.
                var dataObjects = await ReadAllDataObjectsAsync(_cancellationTokenSource);

                // update actuator properties in snapshot file (from snapshot file we can then create the model)
                snapshotFile.UpdateActuatorProperties(_actuator);
                snapshotFile.DataObjects = dataObjects;

                // The characteristics and event log readers absorb cancellation and return null.
                // These checks turn that into an OperationCanceledException out of this method, so
                // a partial snapshot is never published.
                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource.Token
                        .ThrowIfCancellationRequested(); // will be catched in Try/Catch in parent method

                var characteristicFiles = await ReadCharacteristicsAsync(_cancellationTokenSource);
                snapshotFile.CharacteristicFiles = characteristicFiles;

                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource.Token
                        .ThrowIfCancellationRequested(); // will be catched in Try/Catch in parent method

                var eventLogFile = await ReadEventLogAsync(_cancellationTokenSource);
                snapshotFile.EventLogFile = eventLogFile;

                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource.Token
                        .ThrowIfCancellationRequested(); // will be catched in Try/Catch in parent method

                _currentAction.GetSubject(nameof(CreateSnapshotAsync)).OnNext("snapshot file is being created...");
                // Subscribers receive the file only once all three phases finish without
                // cancellation.
                _snapshotFileSubject.GetSubject(nameof(CreateSnapshotAsync)).OnNext(snapshotFile);
                _currentAction.GetSubject(nameof(CreateSnapshotAsync)).OnNext("");
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so a failed run never leaves
                // IsInProgress true and block the next call. IsCancelled is left as is, so a
                // cancelled run stays visible until the next run resets it.
                totalProgressSub.Dispose();
                _isCancelling.GetSubject(nameof(CreateSnapshotAsync)).OnNext(false);
                _isInProgress.GetSubject(nameof(CreateSnapshotAsync)).OnNext(false);
            }

            return snapshotFile;
        }

        private void ResetCancelObservables()
        {
            _isCancelling.GetSubject(nameof(ResetCancelObservables)).OnNext(false);
            _isCancelled.GetSubject(nameof(ResetCancelObservables)).OnNext(false);
        }

        /// <summary>
        /// A caller-supplied source replaces the current one, and Dispose later disposes it as
        /// well. Without one, the existing source is reused unless it was already cancelled; a
        /// cancelled source cannot be reset, so a new one is made. For example, Cancel called while
        /// idle is cleared by the next parameterless run.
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

        public async Task<string> SaveSnapshotAsync(SnapshotFile snapshotFile, string path,
            SnapshotAppDescription description)
        {
            if (snapshotFile == null)
                throw new ArgumentNullException(nameof(snapshotFile));

            // The description configures the writer; the returned string is whatever WriteAsync
            // produces for the given path.
            var writer = new SnapshotFileWriter(description);
            return await writer.WriteAsync(snapshotFile, path);
        }

        /* ReadDataObjects */
        private async Task<IReadOnlyList<DataObject>> ReadAllDataObjectsAsync(CancellationTokenSource cancellationTokenSource)
        {
            _currentAction.GetSubject(nameof(ReadAllDataObjectsAsync)).OnNext("Data objects are being read...");
            var readDataObjects =
                _actuator.ReadDataObjects(true, true, true,
                    cancellationTokenSource.Token);
            // Forwards each emission's progress as phase 1. Awaiting the observable on the next
            // line yields its last emitted value, whose successful data objects become the result.
            var readDataObjectsObservable = readDataObjects.Subscribe(
                x => OnProgressChanged(x.Progress, 1));
            var readDataObjectsTask = await readDataObjects;

            return readDataObjectsTask.DataObjectsSuccess;
        }

        private void ReportCancelled()
        {
            _isCancelled.GetSubject(nameof(ReportCancelled)).OnNext(true);
            _isCancelling.GetSubject(nameof(ReportCancelled)).OnNext(false);
        }

        private async Task<IReadOnlyList<CharacteristicFile>>
            ReadCharacteristicsAsync(CancellationTokenSource cancellationTokenSource)
        {
            // Progress is sampled every 500 ms to limit update traffic, so the final report of the
            // phase may be dropped.
            _currentAction.GetSubject(nameof(ReadCharacteristicsAsync)).OnNext("Characteristics are being read...");
            var reportProgress = _actuator.CharacteristicsService.ReadCharacteristics
                .Select(x => x.Progress)
                .Sample(TimeSpan.FromMilliseconds(500));
            
            var progressObservable = reportProgress
                .Subscribe(x => OnProgressChanged(x, 2));

            IReadOnlyList<CharacteristicFile> characteristicFilesTask = null;
            try
            {
                characteristicFilesTask =
                    await _actuator.CharacteristicsService.ReadCharacteristicsAsync(cancellationTokenSource.Token);
            }
            catch (TimeoutException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                ReportCancelled();
            }
            finally
            {
                progressObservable.Dispose();
                // Forces phase 2 to completion even if sampling dropped the last value or the read
                // was cancelled. The overall total thus reaches 2/3 and phase 3 starts from that
                // base.
                OnProgressChanged(1.0, 2);
            }

            return characteristicFilesTask;
        }

        private async Task<EventLogFile> ReadEventLogAsync(CancellationTokenSource cancellationTokenSource)
        {
            _currentAction.GetSubject(nameof(ReadEventLogAsync)).OnNext("Event log file is being read...");
            EventLogFile eventLogFile = null;
            try
            {
                // The token is handed to the service before awaiting, since the event log read is
                // driven through ObservableObject rather than a token parameter.
                _actuator.EventLogService.CancelToken = cancellationTokenSource.Token;
                // Do reports each emission as phase 3; awaiting returns the last emission, whose
                // EventLogFile is the result.
                var readEventLogTask = await _actuator.EventLogService.ObservableObject
                    .Do(x => OnProgressChanged(x.Progress, 3));
                eventLogFile = readEventLogTask.EventLogFile;
            }
            catch (TimeoutException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                ReportCancelled();
            }

            return eventLogFile;
        }

        public void Cancel()
        {
            // The cancelling flag is raised first so observers can react before the token trips.
            // ReportCancelled or the finally block in CreateSnapshotAsync clears it again.
            _isCancelling.GetSubject(nameof(Cancel)).OnNext(true);
            _cancellationTokenSource.Cancel();
        }

        private void OnProgressChanged(double progress, int actionNumber)
        {
            _progressSubject.GetSubject(nameof(OnProgressChanged)).OnNext(progress);
            // The null check covers calls made before the first CreateSnapshotAsync has created
            // the tracker.
            _totalSnapshotProgress?.UpdateProgress(progress, actionNumber);
        }

        public void Dispose()
        {
            _snapshotFileSubject.GetSubject(nameof(Dispose))?.Dispose();
            _progressSubject.GetSubject(nameof(Dispose))?.Dispose();
            _progressSubjectTotal.GetSubject(nameof(Dispose))?.Dispose();
            _currentAction.GetSubject(nameof(Dispose))?.Dispose();
            // This may be a source the caller passed to CreateSnapshotAsync, since
            // ResetCancellationToken adopts it.
            _cancellationTokenSource.Dispose();
            _isCancelling.GetSubject(nameof(Dispose))?.Dispose();
            _isCancelled.GetSubject(nameof(Dispose))?.Dispose();
        }
    }

    /// <summary>
    /// Maps per-phase progress onto one overall value by giving each of N phases a 1/N share, added
    /// to the total reached by the previous phase.
    /// </summary>
    internal class TotalSnapshotProgress
    {
        public BehaviorSubjectEx<double> ProgressSubject { get; }

        private readonly int _numberOfActionsTotal;

        private double _progressTotal;
        private double _lastProgressTotal;
        /// <summary>
        /// Starts at 1 so that reports from the first phase never trigger a base shift and its base
        /// stays 0.
        /// </summary>
        private int _currentActionNumber = 1;

        public TotalSnapshotProgress(int numberOfActionsTotal)
        {
            _numberOfActionsTotal = numberOfActionsTotal;
            ProgressSubject = new BehaviorSubjectEx<double>(0.0);
        }

        public void UpdateProgress(double value, int currentActionNumber)
        {
            // On the first report of a new phase, the last overall value becomes the new base. For
            // example, phase 1 ending at 1.0 gives 1/3; phase 2 reporting 0.5 then gives 1/3 +
            // 0.5/3 = 0.5. If phase 1 stopped at 0.9, the base would be only 0.3.
            if (_currentActionNumber != currentActionNumber)
            {
                _progressTotal = _lastProgressTotal;
            }

            // Assumes value is a 0..1 fraction of the current phase; dividing by the phase count
            // weights every phase equally.
            var progress = value / _numberOfActionsTotal;
            var calculatedProgress = _progressTotal + progress;
            ProgressSubject.GetSubject(nameof(UpdateProgress)).OnNext(calculatedProgress);
            _lastProgressTotal = calculatedProgress;
            _currentActionNumber = currentActionNumber;
        }
    }
}
