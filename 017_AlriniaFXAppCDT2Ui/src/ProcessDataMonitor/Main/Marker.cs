/*
 * Observable chart marker with a time position, a display number and a selection flag. Each setter
 * ignores unchanged values. X also raises PositionChanged after PropertyChanged, so listeners to
 * either event hear only of real moves.
 */
using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class Marker : ViewModelBase
    {
        private DateTime _x;

        private int _counter;

        private bool _isSelected;

        public event EventHandler PositionChanged;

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
                RaisePropertyChanged(() => X);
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
                RaisePropertyChanged(() => Counter);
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
                RaisePropertyChanged(() => IsSelected);
            }
        }

        protected virtual void InvokePositionChanged()
        {
            // With no subscribers this does nothing. It is virtual so a subclass can change how
            // the position notification is raised.
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
