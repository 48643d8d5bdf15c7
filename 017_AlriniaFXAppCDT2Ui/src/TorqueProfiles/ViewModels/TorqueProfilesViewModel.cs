/*
 * Acts as the top-level view model for the torque-profiles window. It creates one
 * TorqueProfilesService and shares it with the settings and chart child view models. When charts
 * are passed in, it opens them in the chart view model during construction. It starts compare
 * recording runs and ties the service's lifetime to the window: Init when the view loads and
 * Dispose when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels
{
    public class TorqueProfilesViewModel : BaseWindowViewModel
    {
        #region Fields

        private readonly List<Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.ChartFileTorquePosition> _chartFileTorquePositions;
        /// <summary>
        /// This single instance is created in the constructor, initialised in OnViewLoaded and
        /// disposed in OnViewClosed.
        /// </summary>
        private readonly TorqueProfilesService _torqueProfilesService;

        #endregion

        #region Properties

        public TorqueProfilesSettingsViewModel SettingsViewModel { get; }
        public TorqueProfilesChartViewModel ChartViewModel { get; }

        #endregion

        #region Commands

        private RelayCommand _recordProfileCompareCmd;
        public RelayCommand RecordProfileCompareCmd
        {
            get
            {
                // The compare command requires the Local switch position, like the reference
                // command. Unlike that command, it catches any exception and shows its message in
                // a warning instead of letting it leave the lambda.
                return _recordProfileCompareCmd ?? (_recordProfileCompareCmd = _recordProfileCompareCmd = new RelayCommand(
                           async () =>
                           {
                               if (_torqueProfilesService.SwitchPosition != SwitchPositionType.Local)
                               {
                                   MessageBoxEx.ShowWarning(View, SoftwareTexts.T_TorqueProfiles_WrongSwitchPositionMessage);
                                   return;
                               }

                               IsBusy = true;
                               // The text is set after IsBusy here, the reverse of the order used
                               // for the reference run.
                               BusyMessage = SoftwareTexts.T_TorqueProfilesChartViewModel_TheCompareRunWasStarted;
                               try
                               {
                                   await _torqueProfilesService.StartRecordProfileCompare();
                               }
                               catch (Exception ex)
                               {
                                   MessageBoxEx.ShowWarning(View, ex.Message);
                               }
                               finally
                               {
                                   IsBusy = false;
                               }
                           },
                           () => _torqueProfilesService.CanRecordProfileCompare));
            }
        }

        #endregion

        #region Constructor

        public TorqueProfilesViewModel(
            RenlanixService renlanixService,
            RenlanixDeviceInfoService renlanixDeviceInfoService,
            IReadOnlyCollection<Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.ChartFileTorquePosition> chartFileTorquePositions = null)
        {
            // Both child view models get this same instance, so recording state and settings are
            // shared across the window.
            _torqueProfilesService = new TorqueProfilesService(renlanixService, renlanixDeviceInfoService);
            SettingsViewModel = new TorqueProfilesSettingsViewModel(_torqueProfilesService, View);
            ChartViewModel = new TorqueProfilesChartViewModel(_torqueProfilesService);

            // The chart file names come from each file's header and are opened during
            // construction, before OnViewLoaded runs Init on the service; any warning from
            // OpenFiles appears at this point.
            if (chartFileTorquePositions != null)
            {
                ChartViewModel.OpenFiles(chartFileTorquePositions.Select(x => x.Header.FileName).ToArray());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// async void as an override of the base event hook; an exception from Init is shown and
        /// IsBusy is cleared.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            IsBusy = true;
            try
            {
                // Any failure from Init is shown as a warning, and the window stays open.
                await _torqueProfilesService.Init();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowWarning(View, ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override void OnViewClosed()
        {
            // Called when the window closes; the service is not used again by this view model
            // after this.
            _torqueProfilesService.Dispose();
        }

        #endregion
    }
}
