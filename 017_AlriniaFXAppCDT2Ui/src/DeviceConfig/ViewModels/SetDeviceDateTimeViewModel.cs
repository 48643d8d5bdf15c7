/*
 * Shows the device's current real-time clock and lets the user pick a new date and time to write
 * to it. When the view loads, the clock is read through the service and shown as short date and
 * time text. On OK, the picked date and time are combined and written, and the window closes, with
 * a warning first if the device reports an error. OK is enabled only for users at level 4 or
 * above.
 */
using System;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class SetDeviceDateTimeViewModel : BaseWindowViewModel
    {
        private readonly RenlanixService _renlanixService;

        private string _currentDeviceDateTime;
        private DateTime _selectedTime;
        private DateTime _selectedDate;

        public string CurrentDeviceDateTime
        {
            get => _currentDeviceDateTime;
            set => Set(ref _currentDeviceDateTime, value);
        }

        public DateTime SelectedTime
        {
            get => _selectedTime;
            set => Set(ref _selectedTime, value);
        }

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set => Set(ref _selectedDate, value);
        }

        public SetDeviceDateTimeViewModel(RenlanixService renlanixService)
        {
            _renlanixService = renlanixService;

            // Both pickers start at the current local time. Only the date part of SelectedDate and
            // the time part of SelectedTime are used later.
            SelectedTime = DateTime.Now;
            SelectedDate = DateTime.Now;
        }

        protected override async void OnViewLoaded()
        {
            // Without a service the clock is not read, CurrentDeviceDateTime stays null and IsBusy
            // is not changed.
            if (_renlanixService == null)
            {
                return;
            }

            IsBusy = true;
            var responseReadRtc = await _renlanixService.ReadRealTimeClockAsync();
            CurrentDeviceDateTime = responseReadRtc.RtcValue.ToShortDateString() + " " + responseReadRtc.RtcValue.ToShortTimeString();
            IsBusy = false;
        }

        protected override async void CloseOK()
        {
            // Takes the date from SelectedDate and the hours, minutes and seconds from
            // SelectedTime. Sub-second parts are dropped, and the new value has unspecified kind.
            DateTime realTimeClockValue = new DateTime(SelectedDate.Year, SelectedDate.Month, SelectedDate.Day, SelectedTime.Hour, SelectedTime.Minute, SelectedTime.Second);

            var responseWriteRtc = await _renlanixService.WriteRealTimeClockAsync(realTimeClockValue);

            // The window closes even when the write fails; the warning is shown before it closes.
            if (responseWriteRtc.Error)
            {
                MessageBoxEx.Show(SoftwareTexts.T_SetDeviceDateTimeViewModel_TheDateTimeCouldntBeWritten, SoftwareTexts.T_Warning,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            base.CloseOK();
        }

        protected override bool CloseOKCanExecute()
        {
            // A null service yields level 0, so OK stays disabled.
            return (int?)(_renlanixService?.UserInfoManager.UserLevelSubject.GetSubject().Value.Level ?? 0) >= 4;
        }
    }
}
