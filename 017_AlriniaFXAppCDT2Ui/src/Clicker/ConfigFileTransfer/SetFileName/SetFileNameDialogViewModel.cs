/*
 * View model for the file-name dialog: it holds the name, a maximum length and the pattern of
 * characters to strip, and reports validation errors through INotifyDataErrorInfo. Each change to
 * FileName reruns validation, which clears the name's errors and adds one when the name is null,
 * empty or white space. Errors are kept in a dictionary keyed by property name. Every add or clear
 * recomputes HasErrors from that dictionary and raises ErrorsChanged, and the OK command can run
 * only while HasErrors is false.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.Common.Ui.Window.Base;

using GalaSoft.MvvmLight;


namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer.SetFileName
{
    /// <summary>
    /// ViewModel for the dialog SetFileNameDialog.
    /// </summary>
    public class SetFileNameDialogViewModel 
        : BaseWindowViewModel,
            INotifyDataErrorInfo
	{
        private string _fileName;
        private int _maxLength;
        private string _regExPattern;
	    /// <summary>
	    /// Holds only properties with at least one error. ClearErrors removes the key entirely, so
	    /// no empty list remains and Any() on the dictionary means errors exist.
	    /// </summary>
	    private readonly Dictionary<string, List<string>>  _errorsByPropertyName = new Dictionary<string, List<string>>();
	    private bool _hasErrors;
        

        /// <summary>
		/// Can the "Ok" button be pressed?
		/// </summary>
		/// <returns>True if the button is enabled, false if it's disabled.</returns>
		protected override bool CloseOKCanExecute()
        {
            return !HasErrors;
        }
        

		/// <summary>
		/// The name of the file
		/// </summary>
		public string FileName
		{
			get {return _fileName;}
			set
			{
                if (value == _fileName)
                {
                    return;
                }

                _fileName = value;
                // Validation runs before PropertyChanged, so error state is already updated when
                // bindings react to the new value.
                ValidateFileName(_fileName);

                RaisePropertyChanged (() => FileName);
			}
		}

        /// <summary>
        /// The maximum length of the file name.
        /// </summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                if (value == _maxLength)
                {
                    return;
                }

                _maxLength = value;
                RaisePropertyChanged (() => MaxLength);
            }
        }

        /// <summary>
        /// Pattern of the characters that are removed from the file name.
        /// </summary>
        public string RegExPattern
        {
            get { return _regExPattern; }
            set
            {
                if (value == _regExPattern)
                {
                    return;
                }

                _regExPattern = value;
                RaisePropertyChanged (() => RegExPattern);
            }
        }

        #region Validation

        public event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
	    public bool HasErrors
	    {
	        get 
                { return _hasErrors; }
	        private set
	        {
	            if (value == _hasErrors)
	            {
	                return;
	            }

	            _hasErrors = value;
                RaisePropertyChanged (() => HasErrors);
	        }
	    }


        public IEnumerable GetErrors(string propertyName)
        {
	        if (!_errorsByPropertyName.ContainsKey(propertyName))
	        {
	            // Returns null rather than an empty sequence for a property with no errors, for
	            // example FileName once it is valid.
	            return null;
	        }

	        return _errorsByPropertyName[propertyName];
        }
	    
        private void OnErrorsChanged(string propertyName)
        {
            // Recomputed before the event is raised, so handlers reading HasErrors see the new
            // state.
            HasErrors = _errorsByPropertyName.Any();
	        var handler = this.ErrorsChanged;
            if (handler != null)
	        {
                handler (this, new DataErrorsChangedEventArgs (propertyName));
	        }
        }

	    private void ValidateFileName(string fileName)
	    {
            // Clearing first lets an error vanish once the name is fixed: " " adds the message,
            // then "a" clears it and adds nothing.
            ClearErrors(nameof(FileName));
	        if (string.IsNullOrWhiteSpace(fileName) )
	        {
	            AddError(nameof(FileName), SoftwareTexts.T_RSTX_ErrorNoFilenameGiven);
            }
	    }

        private void AddError(string propertyName, string error)
	    {
	        if (!_errorsByPropertyName.ContainsKey(propertyName))
	        {
	            _errorsByPropertyName[propertyName] = new List<string>();
	        }

	        // A message is stored only once per property, and a repeated add raises no event.
	        if (!_errorsByPropertyName[propertyName].Contains(error))
	        {
                _errorsByPropertyName[propertyName].Add(error);
	            this.OnErrorsChanged(propertyName);
	        }
	    }

        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                // ErrorsChanged fires only when errors existed, so clearing an error-free property
                // is silent.
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }
        #endregion
	}
}
