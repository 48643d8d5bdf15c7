/*
 * Drives torque profile recording on a device through a RenlanixService. It checks whether a
 * reference or compare recording may start, sends the start command, and waits until the device
 * reports that the run has ended and its file is saved. Device state arrives as unrequested
 * protocol messages, which the handler turns into RunningState, FileSaveState and SwitchPosition
 * with change notifications; the recording waits poll these values. Init must run first to
 * subscribe, switch on monitoring and read the starting values, and Dispose undoes that.
 * ReadProfileFile copies a recorded profile file from the device into a local temp folder.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Services
{
    public partial class TorqueProfilesService : INotifyPropertyChanged, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Guards Init against running twice, and tells Dispose whether there is a subscription and
        /// monitoring to undo.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Fixed at construction: whether the device definition holds the start-reference and
        /// start-compare command parameters; false when there is no service.
        /// </summary>
        private readonly bool _paramStartReferenceDefined;
        private readonly bool _paramStartCompareDefined;

        private readonly RenlanixService _renlanixService;

        private TorqueProfilesRunningState _runningState;
        private TorqueProfilesRunningState _fileSaveState;

        private SwitchPositionType _switchPosition;

        #endregion

        #region EventHandler

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// True only with a service, a defined start-compare parameter, no run in progress and a
        /// moving type other than 0. If any link of the moving-type chain is null, the lifted
        /// comparison null != 0 is true, so an unread setting does not block recording.
        /// </summary>
        public bool CanRecordProfileCompare
        {
            get
            {
                return _renlanixService != null &&
                       _paramStartCompareDefined &&
                       RunningState == TorqueProfilesRunningState.None &&
                       Settings.MovingType?.ValueSettingEnum?.SelectedValue?.ValueListItem.Value != 0;
            }
        }

        /// <summary>
        /// Makes the same checks as CanRecordProfileCompare, with the start-reference parameter in
        /// place of start-compare.
        /// </summary>
        public bool CanRecordProfileReference
        {
            get
            {
                return _renlanixService != null &&
                       _paramStartReferenceDefined &&
                       RunningState == TorqueProfilesRunningState.None &&
                       Settings.MovingType?.ValueSettingEnum?.SelectedValue?.ValueListItem.Value != 0;
            }
        }

        public TorqueProfilesRunningState RunningState
        {
            get { return _runningState; }
            // Raises PropertyChanged only on an actual change; both the device message handler and
            // the start methods write here.
            set
            {
                if (value == _runningState)
                    return;

                _runningState = value;
                RaisePropertyChanged(nameof(RunningState));
            }
        }

        public TorqueProfilesRunningState FileSaveState
        {
            get { return _fileSaveState; }
            set
            {
                if (value == _fileSaveState)
                    return;

                _fileSaveState = value;
                RaisePropertyChanged(nameof(FileSaveState));
            }
        }

        public SwitchPositionType SwitchPosition
        {
            get { return _switchPosition; }
            set
            {
                if (value == _switchPosition)
                    return;

                _switchPosition = value;
                RaisePropertyChanged(nameof(SwitchPosition));
            }
        }

        public TorqueProfilesSettings Settings { get; }

        #endregion

        #region Constructor

        public TorqueProfilesService(
            RenlanixService renlanixService,
            RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            _renlanixService = renlanixService;

            // The && short-circuits, so renlanixDeviceInfoService is only touched when
            // renlanixService is not null.
            _paramStartReferenceDefined =
                renlanixService != null &&
                renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(TorqueProfilesObjectId.START_REFERENCE_CMDPRM_ID.GetObjectId()) != null;

            _paramStartCompareDefined =
                renlanixService != null &&
                renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(TorqueProfilesObjectId.START_COMPARE_CMDPRM_ID.GetObjectId()) != null;

            // Created even without a service, so Dispose can call Settings.Dispose
            // unconditionally.
            Settings = new TorqueProfilesSettings(renlanixService, renlanixDeviceInfoService);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts listening to the device's messages, switches on monitoring of the running state,
        /// the file saved state and the switch position, reads the current running state and switch
        /// position and then the settings. Runs once; without a service nothing is done.
        /// </summary>
        public async Task Init()
        {
            if (_renlanixService == null || _initialized)
                return;

            // Set before the first await, so a second Init call made while this one is still
            // awaiting returns at the guard.
            _initialized = true;
            // Subscribed before monitoring is switched on, so device messages triggered by
            // monitoring reach the handler.
            _renlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;

            foreach (var objectId in MonitoredObjectIds)
            {
                if (IsDefined(objectId))
                {
                    await _renlanixService.WriteMonitoringAsync(objectId, true);
                }
            }

            if (IsDefined(TorqueProfilesObjectId.RUNNING_STATE_PZD_ID.GetObjectId()))
            {
                var runningStateResponse = await _renlanixService.ReadDataObjectAsync(TorqueProfilesObjectId.RUNNING_STATE_PZD_ID.GetObjectId());
                // A read error, or a value that does not parse as an integer, leaves RunningState
                // unchanged.
                if (!runningStateResponse.Error && int.TryParse(runningStateResponse.Value, out var runningState))
                {
                    RunningState = (TorqueProfilesRunningState)runningState;
                }
            }

            if (IsDefined(TorqueProfilesObjectId.SWITCH_POSITION_ID.GetObjectId()))
            {
                var switchPositionResponse = await _renlanixService.ReadDataObjectAsync(TorqueProfilesObjectId.SWITCH_POSITION_ID.GetObjectId());
                if (!switchPositionResponse.Error && int.TryParse(switchPositionResponse.Value, out var switchPosition))
                {
                    SwitchPosition = (SwitchPositionType)switchPosition;
                }
            }

            await Settings.Read();
        }

        /// <summary>
        /// Stops listening and monitoring when Init ran, and disposes the settings.
        /// </summary>
        public void Dispose()
        {
            if (_initialized)
            {
                _initialized = false;
                // Unsubscribes before switching monitoring off, so messages that arrive meanwhile
                // no longer update the state.
                _renlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;

                foreach (var objectId in MonitoredObjectIds)
                {
                    if (IsDefined(objectId))
                    {
                        // Not awaited: Dispose is synchronous; the writes only switch monitoring off.
                        _ = _renlanixService.WriteMonitoringAsync(objectId, false);
                    }
                }
            }

            // Runs whether or not Init ran, because the settings exist from construction.
            Settings.Dispose();
        }

        public async Task<bool> StartRecordProfileReferenceAndWait()
        {
            if (!CanRecordProfileReference)
                return false;

            // Cleared before the command, so a file-saved value left over from an earlier run
            // cannot end the wait below at once.
            FileSaveState = TorqueProfilesRunningState.None;

            //
            // Set ParamStartReference to 1 and reset the variable immediately afterwards with 0.
            //
            var responseWriteStartReferenceCmd = await _renlanixService.WriteDataObjectAsync(TorqueProfilesObjectId.START_REFERENCE_CMDPRM_ID.GetObjectId(), "1", 0);
            if (responseWriteStartReferenceCmd.Error)
                return false;

            // Set locally once the command is accepted, so CanRecordProfileReference turns false
            // at once and the wait needs the device to report a different running state.
            RunningState = TorqueProfilesRunningState.Reference;

            // Spins on a thread-pool thread until FileSaveState has left None and RunningState has
            // left Reference; the message handler sets both from device messages. For example, if
            // the device first reports running state None, the loop keeps spinning; once the
            // file-saved value follows, the loop ends and true is returned.
            await Task.Run(() =>
            {
                while (FileSaveState == TorqueProfilesRunningState.None || RunningState == TorqueProfilesRunningState.Reference)
                {
                }
            });

            return true;
        }

        public async Task<bool> StartRecordProfileCompare()
        {
            if (!CanRecordProfileCompare)
                return false;

            FileSaveState = TorqueProfilesRunningState.None;

            //
            // Set ParamStartCompare to 1 and reset the variable immediately afterwards with 0.
            //
            var responseWriteStartReferenceCmd = await _renlanixService.WriteDataObjectAsync(TorqueProfilesObjectId.START_COMPARE_CMDPRM_ID.GetObjectId(), "1", 0);
            if (responseWriteStartReferenceCmd.Error)
                return false;

            // Works like the reference wait: the loop ends only when FileSaveState is not None and
            // RunningState is no longer Compare.
            RunningState = TorqueProfilesRunningState.Compare;

            await Task.Run(() =>
            {
                while (FileSaveState == TorqueProfilesRunningState.None || RunningState == TorqueProfilesRunningState.Compare)
                {
                }
            });

            return true;
        }

        /// <returns>LocalFilePath or null if an error occured</returns>
        public async Task<string> ReadProfileFile(TorqueProfilesFile fileType)
        {
            // Without a service an empty string is returned, which is neither a path nor null.
            if (_renlanixService == null)
                return "";

            // Error exceptions are switched off so that device failures come back as
            // response.Error and end in null. The finally block restores the earlier setting on
            // every exit, including the Undefined return and the thrown exception.
            bool enableErrorExceptionsValueBefore = _renlanixService.EnableErrorExceptions;
            _renlanixService.EnableErrorExceptions = false;

            try
            {
                AppResponseReadFile response;
                switch (fileType)
                {
                    // Each defined file type maps to one fixed log file path on the device;
                    // Undefined asks for no file.
                    case TorqueProfilesFile.Undefined:
                        return null;
                    case TorqueProfilesFile.ReferenceOpen:
                        response = await _renlanixService.ReadFileAsync(@"LOGFILES\\CCTOPOO6.bin");
                        break;
                    case TorqueProfilesFile.ReferenceClose:
                        response = await _renlanixService.ReadFileAsync(@"LOGFILES\\CCTOPOC6.bin");
                        break;
                    case TorqueProfilesFile.CompareOpen:
                        response = await _renlanixService.ReadFileAsync(@"LOGFILES\\CCTOPOO7.bin");
                        break;
                    case TorqueProfilesFile.CompareClose:
                        response = await _renlanixService.ReadFileAsync(@"LOGFILES\\CCTOPOC7.bin");
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(fileType), fileType, null);
                }

                // An empty or missing payload counts as a failure, so no zero-length file is
                // written.
                if (response.Error || response.Data == null || response.Data.Length == 0)
                    return null;

                // The local name is the file-name part of the path the device reports, placed in
                // the folder that CreateTempFolder returns; File.WriteAllBytes overwrites any file
                // of that name there.
                var filename = System.IO.Path.Combine(Common.Services.SpecialFolders.CreateTempFolder(), System.IO.Path.GetFileName(response.Path));

                System.IO.File.WriteAllBytes(filename, response.Data);

                return filename;
            }
            finally
            {
                _renlanixService.EnableErrorExceptions = enableErrorExceptionsValueBefore;
            }
        }

        #endregion

        #region Protected Methods

        [NotifyPropertyChangedInvocator]
        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The data objects whose device messages RenlanixServiceOnUnrequestedProtocolReceived
        /// handles.
        /// </summary>
        /// <summary>
        /// Data objects the device's definition lacks are neither monitored nor read.
        /// </summary>
        private bool IsDefined(string objectId)
        {
            // Looks the ID up in the service's own definition repository; callers reach it only
            // when _renlanixService is non-null.
            return _renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(objectId) != null;
        }

        /// <summary>
        /// Builds a new array on each access; Init and Dispose walk the same three IDs, so whatever
        /// one switches on, the other switches off.
        /// </summary>
        private static string[] MonitoredObjectIds => new[]
        {
            TorqueProfilesObjectId.RUNNING_STATE_PZD_ID.GetObjectId(),
            TorqueProfilesObjectId.FILE_SAVED_PZD_ID.GetObjectId(),
            TorqueProfilesObjectId.SWITCH_POSITION_ID.GetObjectId()
        };

        /// <summary>
        /// Runs for each unrequested device message; a message without a data object, or for any
        /// other ID, changes nothing. The value is cast to DataObjectValueEnum and its selected
        /// list item's integer becomes the enum, so a matching message carrying another value type
        /// throws an InvalidCastException.
        /// </summary>
        private void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            if (!e.Protocol.HasDataObject)
                return;

            if (e.Protocol.DataObject.ID == TorqueProfilesObjectId.RUNNING_STATE_PZD_ID.GetObjectId())
            {
                RunningState = (TorqueProfilesRunningState)((DataObjectValueEnum)e.Protocol.DataObject.ValueAbstract).SelectedValue.ValueListItem.Value;
                return;
            }

            if (e.Protocol.DataObject.ID == TorqueProfilesObjectId.FILE_SAVED_PZD_ID.GetObjectId())
            {
                FileSaveState = (TorqueProfilesRunningState)((DataObjectValueEnum)e.Protocol.DataObject.ValueAbstract).SelectedValue.ValueListItem.Value;
                return;
            }

            if (e.Protocol.DataObject.ID == TorqueProfilesObjectId.SWITCH_POSITION_ID.GetObjectId())
            {
                SwitchPosition = (SwitchPositionType)((DataObjectValueEnum)e.Protocol.DataObject.ValueAbstract).SelectedValue.ValueListItem.Value;
                return;
            }
        }

        #endregion
    }
}
