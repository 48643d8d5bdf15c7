/*
 * Tracks progress for a bindable progress display and reports changes through PropertyChanged and
 * ProgressChanged. Callers set TotalNumber, then move CurrentNumber through SetCurrentNumber or
 * IncCurrentNumber. UpdateProgress then turns the count into a local percentage and maps it into
 * the global Progress. SetPercentage opens a nested level that owns a slice of the global range
 * and stacks the previous slice. Finish pops that slice back, so each SetPercentage call needs one
 * matching Finish. Clear resets everything to a finished, unnested state. ProgressHistory records
 * every computed Progress, but only while a list exists, which ClearHistory creates and
 * DisposeHistory drops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ProgressHandler : INotifyPropertyChanged
    {
        #region Container Variables

        private double _progress = 0.0;

        private double _totalNumber = 0.0;
        private double _currentNumber = 0.0;

        private string _infoTitle;
        private string _infoDetail = string.Empty;

        private string _transferRate;
        private double _localProgress = 0.0;

        #endregion Container Variables

        #region Events

        public event EventHandler ProgressChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// UpdateProgress is what normally sets it.
        /// </summary>
        public virtual double Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                OnPropertyChanged("Progress");
            }
        }

        public virtual double TotalNumber
        {
            get { return _totalNumber; }
            // Changing the total raises only the TotalNumber notification and does not recompute
            // progress. The new ratio appears on the next CurrentNumber change.
            set { SetTotalNumber(value); }
        }

        public virtual double CurrentNumber
        {
            get { return _currentNumber; }
            set { SetCurrentNumber(value); }
        }

        public string InfoTitle
        {
            get { return _infoTitle; }
            set
            {
                if (value == _infoTitle)
                {
                    return;
                }

                _infoTitle = value;
                OnPropertyChanged("InfoTitle");
                // A real title change also recomputes progress, so it raises ProgressChanged and
                // adds an entry to ProgressHistory.
                UpdateProgress();
            }
        }

        public virtual string InfoDetail
        {
            get { return _infoDetail; }
            set
            {
                if (value == _infoDetail)
                {
                    return;
                }

                _infoDetail = value;
                OnPropertyChanged("InfoDetail");
            }
        }

        public string TransferRate
        {
            get { return _transferRate; }
            set
            {
                if (value == _transferRate)
                { return; }

                _transferRate = value;
                OnPropertyChanged("TransferRate");
            }
        }

        public virtual int InfoMax { get; set; }
        public virtual int InfoCount { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Example: CurrentNumber 20 of TotalNumber 100 gives a LocalProgress of 20. A zero or
        /// negative total gives 0 instead of dividing.
        /// </summary>
        protected void UpdateProgress()
        {
            LocalProgress = (TotalNumber > 0.0) ? ((CurrentNumber * 100.0) / TotalNumber) : 0.0;
            if (AllowOffsetUsage)
            {
                // Inside a nested level, local progress is scaled into the level's slice. With
                // offset 50 and factor 0.25, a local value of 100 gives 50 + 25 = 75.
                Progress = ProgressOffset + (LocalProgress * Factor);
            }
            else
            {
                Progress = LocalProgress;
            }

            // The history is recorded only while ClearHistory has created the list.
            ProgressHistory?.Add(Progress);

            ProgressChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion Methods

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged; the CallerMemberName attribute supplies the name of the calling property.
        /// </summary>
        /// <param name="propertyName">Our notifyable property is set automatically, if we are not inside a property add the name of it. </param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Notifications are raised synchronously on the caller's thread; handlers run before
            // the setter returns.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged

        #region NewStuff

        public double LocalProgress
        {
            get { return _localProgress; }
            set
            {
                _localProgress = value;
                OnPropertyChanged("LocalProgress");
            }
        }

        /// <summary>
        /// Factor is always Percentage / 100, the share of the global range the current level
        /// covers. For example, 25 % gives 0.25.
        /// </summary>
        public double Factor { get; private set; } = 1.0;

        /// <summary>
        /// aktuelle Globale Prozentzahl für eine Prozessschicht
        /// </summary>
        public double Percentage { get; private set; } = 100.0;

        /// <summary>
        /// Offset zwischen Lokalem- und GLobalem-Progress
        /// </summary>
        public double ProgressOffset { get; private set; }

        /// <summary>
        /// Progresstiefe
        /// </summary>
        public Stack<double> Percentages { get; private set; }

        /// <summary>
        /// neue Lokale Prozentzahl für erhöhung der Prozesstiefe
        /// </summary>
        public double LocalPercentage { get; private set; }

        public bool IsFinished { get; private set; } = true;

        /// <summary>
        /// SetPercentage switches this on, and only Clear switches it off; Finish leaves it on, so
        /// offset scaling continues after the last level closes.
        /// </summary>
        private bool AllowOffsetUsage { get; set; }

        public List<double> ProgressHistory { get; set; }

        /// <summary>
        /// setzt die Progressbar auf Default-Werte für den Start
        /// </summary>
        public void Clear()
        {
            // Clear writes the numeric backing fields directly, so progress and the counters
            // change without notifications. Only InfoTitle and InfoDetail notify. If the title
            // actually changes, the InfoTitle setter runs UpdateProgress with zero totals, which
            // publishes Progress 0. ProgressHistory is not touched.
            IsFinished = true;

            AllowOffsetUsage = false;
            Factor = 1.0;
            ProgressOffset = 0.0;
            Percentage = 100.0;

            if (Percentages != null)
            {
                Percentages.Clear();
            }

            LocalPercentage = 0.0;
            _localProgress = 0;
            _progress = 0;
            _totalNumber = 0.0;
            _currentNumber = 0.0;
            InfoTitle = string.Empty;
            InfoDetail = string.Empty;
            InfoMax = 0;
            InfoCount = 0;
        }

        public void ClearHistory()
        {
            // A missing list is created rather than cleared, which is how recording is switched
            // on.
            if (ProgressHistory == null)
            {
                ProgressHistory = new List<double>();
                return;
            }

            ProgressHistory.Clear();
        }

        public void DisposeHistory()
        {
            // Setting the list to null switches recording off until ClearHistory runs again.
            if (ProgressHistory != null)
            {
                ProgressHistory.Clear();
                ProgressHistory = null;
            }
        }


        public void SetInfoDetail(string infoDetail)
        {
            InfoDetail = infoDetail;
        }


        /// <summary>
        /// Setzt den nächsten "Globalen Prozentsatz" und erhöht die "Progresstiefe"
        /// </summary>
        public void SetPercentage(double percentage)
        {
            // Example: from Percentage 100, SetPercentage(50) pushes 100, sets Percentage 50 and
            // Factor 0.5, and starts at the current Progress. A further SetPercentage(50) pushes
            // 50 and gives Percentage 25 with Factor 0.25. The argument is a share of the
            // enclosing level, not of the whole range.
            AllowOffsetUsage = true;
            if (Percentages == null)
            {
                Percentages = new Stack<double>();
            }

            Percentages.Push(Percentage);
            LocalPercentage = percentage;
            Percentage = Percentage * percentage / 100;
            Factor = (Percentage / 100.0);
            // The new level starts where global progress currently stands, so its slice is
            // appended after the work already shown.
            ProgressOffset = Progress;
            IsFinished = false;
            // The counters are reset silently, and LocalProgress is not recomputed until the next
            // CurrentNumber change.
            _totalNumber = 0.0;
            _currentNumber = 0.0;
        }

        /// <summary>
        /// schließt die "Progresstiefe" und setzt den "Globalen Prozentsatz" auf den vormaligen Wert
        /// </summary>
        /// <remarks>
        /// muss einmal aufgerufen werden, wenn Vorgang beendet wird bzw wenn SetPercentage aufgerufen wird
        /// </remarks>
        public void Finish()
        {
            // Setting the count to the total runs one last update under the still-active factor,
            // so the level ends at its full slice. If the count already equals the total,
            // SetCurrentNumber returns early and nothing is raised. Popping an empty stack falls
            // back to 100. ProgressOffset is not restored, so a sibling level opened next starts
            // from the Progress reached here.
            CurrentNumber = TotalNumber;
            Percentage = Percentages != null && Percentages.Count > 0
                                        ? Percentages.Pop()
                                        : 100;
            Factor = (Percentage / 100.0);
            IsFinished = true;
        }

        /// <summary>
        /// The comparison against double.Epsilon amounts to an exact-equality check, so repeating a
        /// value raises nothing. A value above the total is stored but neither updates progress nor
        /// notifies.
        /// </summary>
        public void SetCurrentNumber(double value)
        {
            //----------------------------------------------------------------
            // Redundanten "NotifyPropertyChanged"-Aufwand vermeiden
            if (Math.Abs(_currentNumber - value) < double.Epsilon)
            {
                return;
            }
            _currentNumber = value;
            //----------------------------------------------------------------
            if (_currentNumber <= _totalNumber)
            {
                UpdateProgress();
                // The event is raised directly, so an override of OnPropertyChanged does not see
                // CurrentNumber changes.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CurrentNumber"));
            }
        }

        /// <param name="transferRateInkBitPerSec">Datentransferraten-Anzeige: kBit/s</param>
        public void SetTransferRate(double transferRateInkBitPerSec)
        {
            // Math.Round uses banker's rounding here: 12.6 becomes "13 kBit/s", while 0.4 and 0.5
            // both round to 0 and clear the display to an empty string.
            int rate = (int)Math.Round(transferRateInkBitPerSec);
            TransferRate = (rate == 0) ? string.Empty : $"{rate} kBit/s";
        }

        public void IncCurrentNumber(int incValue = 1)
        {
            // The result is clamped to the range 0 to TotalNumber. Example: current 98, total 100,
            // increment 5 gives 100. A negative increment stops at 0.
            double newValue = _currentNumber + incValue;
            if (newValue > _totalNumber) { newValue = _totalNumber; }
            else if (newValue < 0.0) { newValue = 0.0; }
            CurrentNumber = newValue;
        }

        public void SetTotalNumber(double value)
        {
            // Only a real change is stored and announced. Progress is not recalculated here.
            if (Math.Abs(_totalNumber - value) > double.Epsilon)
            {
                _totalNumber = value;
                OnPropertyChanged("TotalNumber");
            }
        }


        /// <summary>
        /// Zahlen für ZEITVORGAENG anzeigen (zu Begin)
        /// 
        /// </summary>
        public void SetupNumbers(double maxValue)
        {
            //----------------------------------------------------------------
            // ohne "NotifyPropertyChanged"-Auslösung, da direkt danmach neu gesetzt wird!
            _totalNumber = -1;
            // The -1 sentinels ensure both setters below see a change, so TotalNumber and
            // CurrentNumber are always announced and progress is recalculated. This holds even
            // when maxValue and 0 equal the previous values; for example, SetupNumbers(0) still
            // runs UpdateProgress and reports 0 %.
            _currentNumber = -1;
            //----------------------------------------------------------------
            SetTotalNumber(maxValue);
            SetCurrentNumber(0.0);
        }
        #endregion NewStuff
    }
}
