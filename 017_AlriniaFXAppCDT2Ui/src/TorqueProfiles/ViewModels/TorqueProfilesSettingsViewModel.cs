/*
 * Backs the torque-profile settings window, where edits go into the service's shared Settings
 * object. Those edits can be saved after a validity check or reset, and a reference recording run
 * can be started from here. The save and cancel commands are enabled only while Settings.IsChanged
 * is true, and the reference command only when the service allows it. Warnings are shown with the
 * given window as owner, and IsBusy and BusyMessage drive the busy layer during async work.
 */
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels
{
    public class TorqueProfilesSettingsViewModel : ViewModelBase, IBusy
    {
        #region Fields

        /// <summary>
        /// Used only as the owner window for warning message boxes.
        /// </summary>
        private readonly Window _view;
        private bool _isBusy;
        private string _busyMessage;

        #endregion

        #region Properties

        /// <summary>
        /// Public, so code outside this class can reach the same service instance and its Settings.
        /// </summary>
        public TorqueProfilesService TorqueProfilesService { get; }

        public bool IsBusy
        {
            get => _isBusy;
            set => Set(ref _isBusy, value);
        }

        public string BusyMessage
        {
            get => _busyMessage;
            set => Set(ref _busyMessage, value);
        }

        #endregion

        #region Commands

        private RelayCommand _saveSettingsCmd;
        public RelayCommand SaveSettingsCmd
        {
            get
            {
                // Save does nothing if the check fails. The early return sits inside the try, so
                // the finally still clears IsBusy. BusyMessage is not set here, so the busy layer
                // shows whatever message was set last.
                return _saveSettingsCmd ?? (_saveSettingsCmd = _saveSettingsCmd = new RelayCommand(
                           async () =>
                           {
                               IsBusy = true;
                               try
                               {
                                   // A false result means the tolerance areas cross; in that case
                                   // no write happens.
                                   var check = TorqueProfilesService.Settings.Check();
                                   if (!check)
                                   {
                                       MessageBoxEx.ShowWarning(_view, SoftwareTexts.T_TorqueProfilesSettingsViewModel_TheToleranceAreasmustNotCross);
                                       return;
                                   }

                                   // Runs only after a passing check.
                                   await TorqueProfilesService.Settings.Write();
                               }
                               finally
                               {
                                   IsBusy = false;
                               }
                           },
                           () => TorqueProfilesService.Settings.IsChanged));
            }
        }

        private RelayCommand _cancelSettingsCmd;
        public RelayCommand CancelSettingsCmd
        {
            get
            {
                // Cancel is synchronous and does not use the busy state; it hands the Reset call
                // to the settings object.
                return _cancelSettingsCmd ?? (_cancelSettingsCmd = _cancelSettingsCmd = new RelayCommand(
                           () =>
                           {
                               TorqueProfilesService.Settings.Reset();
                           },
                           () => TorqueProfilesService.Settings.IsChanged));
            }
        }

        private RelayCommand _recordProfileReferenceCmd;
        public RelayCommand RecordProfileReferenceCmd
        {
            get
            {
                return _recordProfileReferenceCmd ?? (_recordProfileReferenceCmd = _recordProfileReferenceCmd = new RelayCommand(
                           async () =>
                           {
                               // The switch must be in the Local position. The check runs before
                               // the busy state is set, so the warning appears without the busy
                               // layer.
                               if (TorqueProfilesService.SwitchPosition != SwitchPositionType.Local)
                               {
                                   MessageBoxEx.ShowWarning(_view, SoftwareTexts.T_TorqueProfiles_WrongSwitchPositionMessage);
                                   return;
                               }

                               // The message is set before IsBusy, so the busy layer shows the
                               // reference-run text as soon as it appears.
                               BusyMessage = SoftwareTexts.T_TorqueProfilesChartViewModel_TheReferenceRunWasStarted;
                               IsBusy = true;
                               // Waits for the reference run to finish before clearing IsBusy. An
                               // exception also clears IsBusy.
                               try
                               {
                                   await TorqueProfilesService.StartRecordProfileReferenceAndWait();
                               }
                               finally
                               {
                                   IsBusy = false;
                               }
                           },
                           () => TorqueProfilesService.CanRecordProfileReference));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The service passed in is shared with the other torque-profile view models, so changes to
        /// its Settings are seen by all of them.
        /// </summary>
        public TorqueProfilesSettingsViewModel(TorqueProfilesService torqueProfilesService, Window view)
        {
            _view = view;
            TorqueProfilesService = torqueProfilesService;
        }

        #endregion
    }
}
