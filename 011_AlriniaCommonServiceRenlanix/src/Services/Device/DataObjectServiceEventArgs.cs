using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Event-Infos für 'ValuesReadEvent'
    /// </summary>
    #region Documentation

    #endregion
    public class DataObjectServiceEventArgs : EventArgs
    {
        #region Public-Properties
        /// <summary>
        /// Das DataObject des Abrufs
        /// </summary>
        #region Documentation

        #endregion
        public DataObject DataObject { get; set; }

        #endregion
    }
}
