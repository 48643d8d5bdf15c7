using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Event-Infos für 'ValuesReadNotRequesedEvent'
    /// </summary>
    #region Documentation

    #endregion
    public class CommandoParameterEventArgs : DataObjectServiceEventArgs
    {
        #region Public-Properties
        /// <summary>
        /// Falls der Datenabruf zu einem Fehler führte, ist er Error=true und der Grund in Message gespeichert
        /// </summary>
        #region Documentation

        #endregion
        public bool IsError { get; set; }

        #endregion
    }
}
