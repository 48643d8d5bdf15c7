/*
 * Holds one chart marker's time, number and selection state as bindable properties. Each setter
 * returns early on an equal value and otherwise raises PropertyChanged. A change of time also
 * raises PositionChanged afterwards, so listeners on either event see the new X.
 */
using System;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public class Marker : ViewModelBase
    {
        public event EventHandler? PositionChanged;

        public DateTime X
        {
            get => _x;
            set
            {
                if (value == _x)
                {
                    return;
                }

                _x = value;
                RaisePropertyChanged();
                // PositionChanged fires only for a real change of X, never for Counter or
                // IsSelected, and only after PropertyChanged has gone out.
                InvokePositionChanged();
            }
        }

        public int Counter
        {
            get => _counter;
            set
            {
                if (value == _counter)
                {
                    return;
                }

                _counter = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Being protected and virtual, this lets a derived marker change how or whether
        /// PositionChanged is raised.
        /// </summary>
        protected virtual void InvokePositionChanged()
        {
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }

        private DateTime _x;

        private int _counter;

        private bool _isSelected;
    }
}
