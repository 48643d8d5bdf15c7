using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.Ui.Window.Base
{
    /// <summary>
    /// View model of an editor dialog: OK first checks the input, then saves, and saving closes
    /// the dialog with DialogResult true.
    /// </summary>
    public abstract class BaseEditorWindowViewModel : BaseWindowViewModel
    {
        protected BaseEditorWindowViewModel()
        {
            SaveCommand = new RelayCommand(CloseOK, () => CloseOKCanExecute());
        }

        /// <summary>
        /// Saves and closes; derived view models may replace it with their own command.
        /// </summary>
        public RelayCommand SaveCommand { get; protected set; }

        /// <summary>
        /// Checks the entered values; false keeps the dialog open. The check shows its own
        /// message.
        /// </summary>
        protected virtual bool CheckInput() => true;

        /// <summary>
        /// Closes the dialog with DialogResult true; derived view models store their values
        /// first.
        /// </summary>
        protected virtual void Save()
        {
            base.CloseOK();
        }

        /// <summary>
        /// OK saves only valid input.
        /// </summary>
        protected override void CloseOK()
        {
            if (CheckInput())
            {
                Save();
            }
        }
    }
}
