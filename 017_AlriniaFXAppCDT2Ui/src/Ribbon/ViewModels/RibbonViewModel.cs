using System;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using DevExpress.Mvvm;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;

namespace Alrinia.FX.App.CDT2.Ui.Ribbon.ViewModels
{
	public class RibbonViewModel : GalaSoft.MvvmLight.ViewModelBase
	{
		private MainViewModel _mainViewModel;
		private DeviceLayoutViewModel _currentDeviceLayoutVm;

		public MainViewModel MainViewModel
		{
			get => _mainViewModel;
			private set => Set(() => MainViewModel, ref _mainViewModel, value);
		}
		
		public DeviceLayoutViewModel CurrentDeviceLayoutVm
		{
			get => _currentDeviceLayoutVm;
			set => Set(() => CurrentDeviceLayoutVm, ref _currentDeviceLayoutVm, value);
		}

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
		}
		
		private void IsActiveChanged(IsActiveChangedMessage obj)
		{
			// If the view model is a device layout view model, update the current device layout view model
			if (obj.ViewModel is DeviceLayoutViewModel vm)
			{
				// Deactivation clears the current layout only when the message's own layout is the
				// one deactivating, and non-layout view models are ignored.
				CurrentDeviceLayoutVm = vm.IsActive ? vm : null;
			}
		}
	}
}
