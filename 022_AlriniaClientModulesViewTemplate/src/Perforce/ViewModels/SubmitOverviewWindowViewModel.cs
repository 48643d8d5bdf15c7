/*
 * Backs a dialog that lists the files to be submitted and records the user's decision. The
 * constructor stores the given list and wires both commands. Submit sets IsSubmitEnabled to true
 * and Cancel sets it to false, and each then raises QuitApplicationEvent, so whoever shows the
 * dialog reads the flag as the result. The flag starts false, so a window closed without either
 * command counts as a cancel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.ViewModels
{
    public class SubmitOverviewWindowViewModel : ViewModelBase
    {
        #region Property

        private bool isSubmitEnabled;

        /// <summary>
        /// The IsSubmitEnabled parameter.
        /// </summary>
        public bool IsSubmitEnabled
        {
            get
            {
                return this.isSubmitEnabled;
            }

            set
            {
                if (this.isSubmitEnabled == value)
                {
                    return;
                }

                this.isSubmitEnabled = value;
                this.RaisePropertyChanged(nameof(this.IsSubmitEnabled));
            }
        }

        /// <summary>
        /// Stored by reference. List&lt;T&gt; raises no collection notifications, so items added or
        /// removed later do not refresh a binding to this property.
        /// </summary>
        private List<string> filesForSubmit;

        /// <summary>
        /// The FilesForSubmit parameter.
        /// </summary>
        public List<string> FilesForSubmit
        {
            get
            {
                return this.filesForSubmit;
            }

            set
            {
                if (object.Equals(this.filesForSubmit, value))
                {
                    return;
                }

                this.filesForSubmit = value;
                this.RaisePropertyChanged(nameof(this.FilesForSubmit));
            }
        }


        #endregion

        #region Commands

        /// <summary>
        /// The CancelCommand parameter.
        /// </summary>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// The SubmitCommand parameter.
        /// </summary>
        public RelayCommand SubmitCommand { get; }

        #endregion

        #region Events

        public event EventHandler QuitApplicationEvent;

        #endregion
        public SubmitOverviewWindowViewModel(List<string> filesForSubmit)
        {

            // Stored as given, including null; nothing here checks it.
            this.FilesForSubmit = filesForSubmit;
            this.CancelCommand = new RelayCommand(this.Cancel);
            this.SubmitCommand = new RelayCommand(this.Submit);
        }

        #region Helpers

        private void Submit()
        {
            // The flag is set before the event, so handlers of QuitApplicationEvent see the final
            // choice.
            this.IsSubmitEnabled = true;
            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);
        }

        private void Cancel()
        {
            // Sets false explicitly, so a Submit followed by a Cancel still ends as a cancel.
            this.IsSubmitEnabled = false;
            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
