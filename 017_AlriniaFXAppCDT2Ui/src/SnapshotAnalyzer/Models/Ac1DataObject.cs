/*
 * Bindable model for one parameter entry, built on the MVVM Light base class. Each setter compares
 * the new value with the stored one before assigning, so writing the same value raises no change
 * notification. NameIdRangeUnit is built on demand from three other properties and raises no
 * notification of its own. Bindings to it therefore do not refresh when NameRangeUnit, Identifier
 * or Comment change.
 */
using GalaSoft.MvvmLight;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{
    public class Ac1DataObject : ViewModelBase, IDataObject
    {
        private string _identifier;
        private string _nameRangeUnit;
        private bool _added;
        private string _minValueString;
        private string _maxValueString;
        private string _comment;
        private int _dataType;

        public string Identifier
        {
            get => _identifier;
            set
            {
                if (value == _identifier) return;
                _identifier = value;
                RaisePropertyChanged();
            }
        }

        public string NameRangeUnit
        {
            get => _nameRangeUnit;
            set
            {
                if (value == _nameRangeUnit) return;
                _nameRangeUnit = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Joins the name, the identifier in square brackets and the comment in parentheses. For
        /// example "Pump", "P1" and "main" give "Pump [P1] (main)". A null part becomes empty text,
        /// so a null comment gives "Pump [P1] ()".
        /// </summary>
        public string NameIdRangeUnit
        {
            get => NameRangeUnit + " [" + Identifier + "] (" + Comment + ")";
        }

        public bool Added
        {
            get => _added;
            set
            {
                if (value == _added) return;
                _added = value;
                RaisePropertyChanged();
            }
        }

        public string MinValueString
        {
            get => _minValueString;
            set
            {
                if (value == _minValueString) return;
                _minValueString = value;
                RaisePropertyChanged();
            }
        }

        public string MaxValueString
        {
            get => _maxValueString;
            set
            {
                if (value == _maxValueString) return;
                _maxValueString = value;
                RaisePropertyChanged();
            }
        }

        public string Comment
        {
            get => _comment;
            set
            {
                if (value == _comment) return;
                _comment = value;
                RaisePropertyChanged();
            }
        }

        public int DataType
        {
            get => _dataType;
            set
            {
                if (value == _dataType) return;
                _dataType = value;
                RaisePropertyChanged();
            }
        }
    }
}
