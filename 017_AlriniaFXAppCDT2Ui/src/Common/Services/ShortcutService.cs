namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// a service to manage shortcuts
    /// </summary>
    public class ShortcutService
    {
        #region ** private fields **

        /// <summary>
        /// the instance of the <see cref="ShortcutService" />
        /// </summary>
        private static ShortcutService _instance;

        /// <summary>
        /// the static lock object to ensure only one instance exists
        /// </summary>
        private static readonly object LockObject = new object();

        #endregion

        #region ** public methods **

        /// <summary>
        /// get the <see cref="ShortcutService" />
        /// </summary>
        public static ShortcutService Instance
        {
            get {
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ShortcutService();
                        }
                    }
                }

                return _instance;
            }
        }

        #endregion

        #region ** events **

        // raised when Ctrl+F is pressed
        public event EventHandler CtrlFPressed;

        #endregion

        #region ** methods **

        public virtual void InvokeCtrlFPressed()
        {
            CtrlFPressed?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
