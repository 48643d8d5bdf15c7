using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Event-Infos für 'ValuesReadNotRequesedEvent'
    /// </summary>
    #region Documentation

    #endregion
    public class FolderListinigEventArgs : EventArgs
    {
        #region Public-Properties
        /// <summary>
        /// DirectoryInfo des Abrufs
        /// </summary>
        #region Documentation

        #endregion
        public DirectoryInfo DirectoryInfo { get; set; }

        /// <summary>
        /// Falls ein Fehler vorliegt, ist dieses Feld gesetzt
        /// </summary>
        #region Documentation

        #endregion
        public bool IsError { get; set; }
        #endregion
    }
}
