using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Automation: Automatic execution of commands. 
    /// Класс-опис відповіді від клієнта.
    /// Содержит статус, 
    /// объект,
    /// данные (несколько матриц объектов),
    /// информацию о блоке,
    /// информацию FTP.
    /// 
    public class ResponseInfo : Response
    {
        /// 
        /// Status
        /// 
        public byte Status { get; set; }
        
        /// 
        /// Informations about Dataobjects.
        /// 
        public ResponseReadDataObject dataObject { get; set; }
        
        /// 
        /// Gets or sets InfoMisc
        /// 
        public ResponseInfoMisc InfoMisc { get; set; }
        
        /// 
        /// Gets or sets InfoBlock
        /// 
        public ResponseInfoBlock InfoBlock { get; set; }

        /// 
        /// Gets or sets InfoFtp
        /// 
        public ResponseInfoFtp InfoFtp { get; set; }

        #region Values
        
        /// 
        /// Gets or sets Values
        /// 
        public List<byte[]> Values { get; set; }

        /// 
        /// Gets Value
        /// 
        public byte[] Value
        {
            get
            {
                if (Values == null) return null;
                // Throws ArgumentOutOfRangeException when Values is an empty list; check HasValues
                // first.
                return Values[0];
            }
        }

        /// 
        /// HasValues
        /// 
        public bool HasValues => Values != null && Values.Count > 0;
        
        /// 
        /// ValuesCount
        /// 
        public int ValuesCount => Values == null ? 0 : Values.Count;

        /// 
        /// Exists first Values and Values have valid value?
        /// 
        public bool HasFirstValue => HasValues && Values[0] != null && Values[0].Length != 0;
        #endregion

        /// 
        /// Constructor
        /// 
        public ResponseInfo()
        {
        }
    }
}
