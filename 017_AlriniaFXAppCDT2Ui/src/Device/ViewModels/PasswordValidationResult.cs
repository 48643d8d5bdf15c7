/*
 * Holds one input field's validation messages in an observable collection and mirrors whether any
 * exist in HasError. The collection's change handler recomputes the flag after every Clear, Add or
 * ClearAndUpdate, so callers only edit the messages.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class PasswordValidationResult : ViewModelBase
    {
        private bool _hasError;

        public PasswordValidationResult()
        {
            ValidationErrors = new ObservableCollection<string>();
            ValidationErrors.CollectionChanged += ValidationErrorsOnCollectionChanged;
        }

        private void ValidationErrorsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The flag is recomputed from the whole collection rather than from the event
            // arguments, so the Reset raised by Clear is handled too.
            HasError = ValidationErrors.Any();
        }

        public ObservableCollection<string> ValidationErrors { get; }

        public bool HasError
        {
            get
            {
                return _hasError;
            }
            private set
            {
                // HasError notifies only on a real transition between false and true.
                if (value == _hasError)
                {
                    return;
                }

                _hasError = value;
                RaisePropertyChanged(nameof(HasError));
            }
        }

        public void Clear()
        {
            ValidationErrors.Clear();
        }

        public void Add(string validationError)
        {
            ValidationErrors.Add(validationError);
        }

        /// <summary>
        /// Clearing and then adding items one by one raises an event per step. With a non-empty
        /// list, HasError can briefly turn false and then true again; with an empty list, it ends
        /// false.
        /// </summary>
        public void ClearAndUpdate(ICollection<string> validationErrors)
        {
            ValidationErrors.Clear();
            foreach (var validationError in validationErrors)
            {
                ValidationErrors.Add(validationError);
            }
        }
    }
}
