using System.ComponentModel;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Event argument class used when the GetData methods finishes.
    /// </summary>
    public class ObjectEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Stays null when the error constructor is used, so callers should check Error and
        /// Cancelled before reading Data.
        /// </summary>
        private readonly object _mData;

        /// <summary>
        ///     Creates an instance.
        /// </summary>
        /// <param name="data">The received file</param>
        public ObjectEventArgs(object data)
            : base(null, false, null)
        {
            // Success path: the base receives no error, not cancelled and no user state.
            _mData = data;
        }

        /// <summary>
        ///     Creates an instance.
        /// </summary>
        /// <param name="ex">An exception was thrown</param>
        /// <param name="cancelled">The request was cancelled</param>
        /// <param name="state">User state</param>
        public ObjectEventArgs(System.Exception ex, bool cancelled, object state)
            : base(ex, cancelled, state)
        {
        }

        /// <summary>
        ///     Gets the received file.
        /// </summary>
        public object Data
        {
            get { return _mData; }
        }
    }
}
