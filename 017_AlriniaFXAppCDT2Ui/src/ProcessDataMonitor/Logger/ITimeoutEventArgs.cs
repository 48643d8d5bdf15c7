using System;



namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger
{   
    /// <summary>
    /// Interface definition for the timeout event arguments.
    /// </summary>
    public interface ITimeoutEventArgs
    {
        #region Representation

        #region · Properties ·

        /// <summary>
        /// Gets the timeout.
        /// </summary>
        Int32 Timeout
        {
            // Timeout is an Int32 with no unit stated here.
            get;
            set;
        }

        #endregion

        #endregion
    }
}
