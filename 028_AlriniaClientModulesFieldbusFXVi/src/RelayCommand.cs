using System;
using System.Windows.Input;

namespace Alrinia.Client.Modules.Fieldbus.FX.View {
    /// <summary>
    /// Definition of a command
    /// </summary>
    public class RelayCommand : ICommand {
        #region Fields
        /// <summary>
        /// Both delegates are replaced by no-ops in Destroy, so they cannot be readonly.
        /// </summary>
        private Action _execute;
        private Func<bool> _canExecute;
        private event EventHandler CanExecuteChangedInternal;
        
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="execute">Action function of command</param>
        public RelayCommand(Action execute)
            : this(execute, DefaultCanExecute) {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="execute">Action function of command</param>
        /// <param name="canExecute">Enabled (true) or disabled (false) function of action</param>
        public RelayCommand(Action execute, Func<bool> canExecute) {
            if(execute == null)
                throw new ArgumentNullException("execute");

            if(canExecute == null)
                throw new ArgumentNullException("canExecute");

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion Constructors
        
        #region ICommand Members

        /// <summary>
        /// ICommand interface function
        /// </summary>
        public event EventHandler CanExecuteChanged {
            // Subscribers are added both to the WPF requery event and to a private list, so that
            // OnCanExecuteChanged can raise the event for this command alone.
            add {
                CommandManager.RequerySuggested += value;
                CanExecuteChangedInternal += value;
            }

            // Remove from both lists, or a handler stays attached to the static CommandManager
            // event.
            remove {
                CommandManager.RequerySuggested -= value;
                CanExecuteChangedInternal -= value;
            }
        }

        /// <summary>
        /// Query whether command is executable
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <returns>true if executable else false</returns>
        public bool CanExecute(object parameter) {
            // The null check only matters if a subclass or reflection clears the field; the
            // constructor never lets it be null.
            return _canExecute != null && _canExecute();
        }

        /// <summary>
        /// Execute command assigned action
        /// </summary>
        /// <param name="parameter">parameter</param>
        public void Execute(object parameter) {
            _execute();
        }
        #endregion ICommand Members
        
        /// <summary>
        /// Raises CanExecuteChanged just for this command's handlers, without asking CommandManager
        /// to requery every command.
        /// </summary>
        public void OnCanExecuteChanged() {
            EventHandler handler = CanExecuteChangedInternal;
            if(handler != null) {
                handler.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// CanExecute returns always false. And the execute function is disabled.
        /// </summary>
        public void Destroy() {
            // After Destroy, the command stays bound but the UI shows it as disabled and running
            // it does nothing.
            _canExecute = () => false;
            _execute = () => { };
        }

        private static bool DefaultCanExecute() {
            return true;
        }
    }
}
