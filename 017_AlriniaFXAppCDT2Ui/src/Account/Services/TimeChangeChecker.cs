/*
 * Guards a time-limited validity window against the system clock being set back. A caller passes a
 * reference timestamp to UpdateTimeStampToCheck, and the result is valid only while the time
 * stored in a protected file is earlier than now and now is still within that timestamp plus the
 * span given to the constructor. While valid, a five-minute timer re-checks and, if still valid,
 * rewrites the file with the current UTC time, so the stored time keeps moving forward and a clock
 * set back behind it fails the check. Each change of IsValid raises both PropertyChanged and
 * IsValidChanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Timers;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Common.Services;

namespace Alrinia.FX.App.CDT2.Ui.Account.Services
{
    public class TimeChangeChecker : INotifyPropertyChanged, IDisposable
    {
        private DateTime _timeStamp;
        private const double TimeCheckIntervalInMinutes = 5;
        private const string TimeChangeFileNameWithoutExt = "tmchng";
        /// <summary>
        /// The file has no extension, and its path is rebuilt from the special folder on every
        /// access.
        /// </summary>
        private string TimeChangeFileName => Path.Combine(SpecialFolders.AppDocumentsPathTimeChange, TimeChangeFileNameWithoutExt);

        public event EventHandler<bool> IsValidChanged;

        private readonly TimeSpan _validSpan;
        private readonly object _saveTimeLockObj = new object();

        private readonly Timer _checkTimer;

        private bool _isValid;

        public bool IsValid
        {
            get => _isValid;
            set
            {
                // Returning early on an equal value means listeners are notified only on a real
                // change.
                if (value == _isValid)
                    return;

                _isValid = value;
                RaisePropertyChanged();

                IsValidChanged?.Invoke(this, value);
            }
        }

        private DateTime? _validUntil;
        public DateTime? ValidUntil
        {
            get => _validUntil;
            set
            {
                if (value == _validUntil)
                    return;

                _validUntil = value;
                RaisePropertyChanged();
            }
        }

        public string ValidUntilAsLocalTime => ValidUntil == null 
            ? @"-" 
            : ValidUntil.Value.ToString("g") + @" " + SoftwareTexts.T_TimeChangeChecker_OClock;


        public TimeChangeChecker(TimeSpan validSpan)
        {
            _validSpan = validSpan;
            // 5 * 60 * 1000 gives 300000 ms; with AutoReset the timer repeats, but it only starts
            // after the first successful UpdateTimeStampToCheck.
            _checkTimer = new Timer(TimeCheckIntervalInMinutes * 60 * 1000){AutoReset = true};
            _checkTimer.Elapsed += _checkTimer_Elapsed;
        }

        public bool UpdateTimeStampToCheck(DateTime timeStamp)
        {
            _timeStamp = timeStamp;

            IsValid = CheckTimestamp();

            if (IsValid)
            {
                // The sum is done in UTC ticks and then converted back to local time; for example,
                // a timestamp of 10:00 local with a 7-day span gives 10:00 local seven days later.
                ValidUntil = new DateTime(timeStamp.ToUniversalTime().Ticks + _validSpan.Ticks, DateTimeKind.Utc).ToLocalTime();
                // Stopping before starting restarts the five-minute interval from this update
                // instead of keeping the old schedule.
                _checkTimer.Stop();
                _checkTimer.Start();
            }

            return IsValid;
        }

        public bool CheckTimestamp()
        {
            // If the file is missing, LoadTimeFromFile first writes the current time, so a first
            // check normally passes the first condition.
            return LoadTimeFromFile().ToUniversalTime() < DateTime.UtcNow
                   && _timeStamp.ToUniversalTime() + _validSpan >= DateTime.UtcNow;
        }

        private void SaveTimeInFile()
        {
            var timeChangeTimeCheck = OfflinePermissionService.Protect(DateTime.UtcNow.ToString("R"));
            // Protected text that contains a null character is not written, and any existing file
            // is left unchanged.
            if (timeChangeTimeCheck.Any(x => x == '\0'))
            {
                Log.Warning("Null values in {0} file detected", TimeChangeFileNameWithoutExt);
                return;
            }

            File.WriteAllText(TimeChangeFileName, timeChangeTimeCheck);
        }

        private DateTime LoadTimeFromFile()
        {
            if (!File.Exists(TimeChangeFileName))
                SaveTimeInFile();

            var timeText = File.ReadAllText(TimeChangeFileName);
            // A corrupt file is deleted and the current time is returned, so the next load writes
            // a fresh file.
            if (timeText.Any(x => x == '\0'))
            {
                Log.Warning("Null values in {0} file detected", TimeChangeFileNameWithoutExt);
                File.Delete(TimeChangeFileName);
                return DateTime.UtcNow;
            }

            if (!DateTime.TryParse(OfflinePermissionService.Unprotect(timeText), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date))
            {
                Log.Warning("Unprotect of {0} failed", TimeChangeFileNameWithoutExt);
                File.Delete(TimeChangeFileName);
                return DateTime.UtcNow;
            }

            return date;
        }

        private void _checkTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a timer thread, so IsValid listeners are notified off the UI thread.
            IsValid = CheckTimestamp();

            if (!IsValid)
                return;

            // The lock keeps overlapping timer callbacks from writing the file at the same time.
            lock (_saveTimeLockObj)
            {
                SaveTimeInFile();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [Alrinia.Client.Modules.Utils.Common.Logic.Attributes.NotifyPropertyChangedInvocator]
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // The handler is detached before disposal so no pending elapse calls back into this
            // instance.
            _checkTimer.Elapsed -= _checkTimer_Elapsed;
            _checkTimer.Dispose();
        }
    }
}
