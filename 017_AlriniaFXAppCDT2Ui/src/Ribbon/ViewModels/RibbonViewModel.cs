using System;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.DataObjectMonitor;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.FX.App.CDT2.Ui.LiveView;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;
using DevExpress.Mvvm;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;

namespace Alrinia.FX.App.CDT2.Ui.Ribbon.ViewModels
{
	public class RibbonViewModel : GalaSoft.MvvmLight.ViewModelBase
	{
		private MainViewModel _mainViewModel;
		private DeviceLayoutViewModel _currentDeviceLayoutVm;
		private DeviceDocumentPanelViewModel _currentPanelVm;

		public MainViewModel MainViewModel
		{
			get => _mainViewModel;
			private set => Set(() => MainViewModel, ref _mainViewModel, value);
		}
		
		public DeviceLayoutViewModel CurrentDeviceLayoutVm
		{
			get => _currentDeviceLayoutVm;
			set
			{
				if (Set(() => CurrentDeviceLayoutVm, ref _currentDeviceLayoutVm, value))
				{
					// The new device tab shows the category of the panel that is active within it.
					CurrentPanelVm = value?.Children.OfType<DeviceDocumentPanelViewModel>().FirstOrDefault(x => x.IsActive);
				}
			}
		}

		/// <summary>
		/// The active panel of the current device tab; the ribbon shows the category of its module.
		/// </summary>
		public DeviceDocumentPanelViewModel CurrentPanelVm
		{
			get => _currentPanelVm;
			set
			{
				if (Set(() => CurrentPanelVm, ref _currentPanelVm, value))
				{
					RaisePropertyChanged(nameof(CurrentLiveViewVm));
					RaisePropertyChanged(nameof(CurrentProcessDataMonitorVm));
					RaisePropertyChanged(nameof(CurrentEventLogViewerVm));
					RaisePropertyChanged(nameof(CurrentMaintenanceVm));
					RaisePropertyChanged(nameof(CurrentLongTermRecordingVm));
					RaisePropertyChanged(nameof(CurrentSpecialMotorsOverviewVm));
					RaisePropertyChanged(nameof(CurrentDataObjectMonitorVm));
				}
			}
		}

		public LiveViewViewModel CurrentLiveViewVm => CurrentPanelVm as LiveViewViewModel;

		public ProcessDataMonitorViewModel CurrentProcessDataMonitorVm => CurrentPanelVm as ProcessDataMonitorViewModel;

		public EventLogViewerViewModel CurrentEventLogViewerVm => CurrentPanelVm as EventLogViewerViewModel;

		public MaintenanceViewModel CurrentMaintenanceVm => CurrentPanelVm as MaintenanceViewModel;

		public LongTermRecordingViewModel CurrentLongTermRecordingVm => CurrentPanelVm as LongTermRecordingViewModel;

		public SpecialMotorsOverviewViewModel CurrentSpecialMotorsOverviewVm => CurrentPanelVm as SpecialMotorsOverviewViewModel;

		public DataObjectMonitorViewModel CurrentDataObjectMonitorVm => CurrentPanelVm as DataObjectMonitorViewModel;

		public RibbonViewModel()
		{
			if (!IsInDesignMode)
			{
				// The parameterless constructor exists only for the XAML designer. At runtime the
				// container must use the constructor marked PreferredConstructor.
				throw new InvalidOperationException("Constructor is for design time only");
			}
		}

		[PreferredConstructor]
		public RibbonViewModel(MainViewModel mainViewModel)
		{
			MainViewModel = mainViewModel;
			// Register for the IsActiveChangedMessage to update the current device layout view model
			Messenger.Default.Register<IsActiveChangedMessage>(this, IsActiveChanged);
			// A closed tab or panel no longer feeds its ribbon categories.
			Messenger.Default.Register<IsOpenedChangedMessage>(this, IsOpenedChanged);
		}

		private void IsOpenedChanged(IsOpenedChangedMessage obj)
		{
			if (obj.ViewModel.IsOpened)
			{
				return;
			}

			if (ReferenceEquals(CurrentDeviceLayoutVm, obj.ViewModel))
			{
				CurrentDeviceLayoutVm = null;
			}
			else if (ReferenceEquals(CurrentPanelVm, obj.ViewModel))
			{
				CurrentPanelVm = null;
			}
		}
		
		private void IsActiveChanged(IsActiveChangedMessage obj)
		{
			// If the view model is a device layout view model, update the current device layout view model
			if (obj.ViewModel is DeviceLayoutViewModel vm)
			{
				// Deactivation clears the current layout only when the message's own layout is the
				// one deactivating.
				if (vm.IsActive)
				{
					CurrentDeviceLayoutVm = vm;
				}
				else if (ReferenceEquals(CurrentDeviceLayoutVm, vm))
				{
					CurrentDeviceLayoutVm = null;
				}
			}
			// A module panel of the current device tab makes its ribbon category current the same way.
			else if (obj.ViewModel is DeviceDocumentPanelViewModel panel)
			{
				if (panel.IsActive && ReferenceEquals(panel.Parent, CurrentDeviceLayoutVm))
				{
					CurrentPanelVm = panel;
				}
				else if (!panel.IsActive && ReferenceEquals(CurrentPanelVm, panel))
				{
					CurrentPanelVm = null;
				}
			}
		}
	}
}
